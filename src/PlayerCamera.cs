/*
 * Follows a target transform by easing position and rotation toward it each physics step, with
 * fixed factors 0.05 and 0.1. The camera starts under its parent and is detached after two
 * seconds. TargetAta switches the target and jumps straight to its position.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Camera/3RDPerson Camera")]
public class PlayerCamera : MonoBehaviour {

	public Transform target;
	private Transform heli;
	public float distance = 15.0f;
	public float height = 5.0f;
	public float heightDamping = 3.0f;
	public float rotationDamping = 3.0f;

	void Start () {
		heli = transform.parent;
		StartCoroutine ("BekletIE");
	}

	IEnumerator BekletIE () {
		yield return new WaitForSeconds (2);
		transform.parent = null;
	}

	public void TargetAta (Transform t) {
		target = t;
		transform.position = t.position;
	}

	void FixedUpdate () {
		if (target) {
			Vector3 hedefPoz = target.position;
			transform.position = Vector3.Slerp (transform.position, hedefPoz, 0.05f);
			Vector3 hedefAci;
			hedefAci.x = target.rotation.eulerAngles.x;
			hedefAci.y = target.rotation.eulerAngles.y;
			hedefAci.z = target.rotation.eulerAngles.z;
			transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.Euler (hedefAci.x, hedefAci.y, hedefAci.z), 0.1f);
		}
	}
}
