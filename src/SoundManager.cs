using UnityEngine;

/// <summary>
/// Plays the alert clip through its AudioSource at the saved audio setting.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public AudioClip unlemSes;
	static SoundManager aktif;

	void Awake ()
	{
		aktif = this;
	}

	public static void PlayOneShotUnlem ()
	{
		aktif.GetComponent<AudioSource>().PlayOneShot(aktif.unlemSes, PlayerPrefs.GetFloat("_audioAyar"));
	}
}
