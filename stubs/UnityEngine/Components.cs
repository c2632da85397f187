// Stand-in for the Unity engine (UnityEngine): Rigidbody, Collider, Renderer, AudioSource,
// AudioClip, Camera, textures, skins and the editor attributes. Plain replacement; no collision
// detection (the host sends OnTriggerEnter) and no drawing (what is played is recorded).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public bool useGravity = true;
		public bool freezeRotation;
		Vector3 force;

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		public void AddForce (float x, float y, float z)
		{
			force = force + new Vector3(x, y, z);
		}

		public void AddRelativeForce (float x, float y, float z)
		{
			force = force + rotation * new Vector3(x, y, z);
		}

		internal void Simulate (float step)
		{
			Vector3 acceleration = force / mass;
			if (useGravity)
				acceleration.y -= 9.81f;
			velocity = velocity + acceleration * step;
			transform.position = transform.position + velocity * step;
			force = new Vector3(0, 0, 0);
		}
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		// host side: the clips played once, with their volume
		public readonly List<(AudioClip clip, float volume)> oneShots = new List<(AudioClip, float)>();

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip, float volumeScale = 1) { oneShots.Add((clip, volumeScale)); }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float orthographicSize = 1;

		public Vector3 ScreenToViewportPoint (Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 d = position - transform.position;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((d.x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (d.y / orthographicSize + 1) / 2 * Screen.height, d.z);
		}
	}

	public class Texture2D : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public sealed class HideInInspectorAttribute : Attribute
	{
	}

	public sealed class ExecuteInEditModeAttribute : Attribute
	{
	}

	public sealed class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute (string menuName)
		{
		}
	}
}
