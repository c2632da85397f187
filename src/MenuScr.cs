/*
 * Plays the assigned genelMusic clip once through the attached AudioSource when the object starts.
 */
using UnityEngine;

public class MenuScr : MonoBehaviour
{
	public AudioClip genelMusic;
	void Start ()
	{
		GetComponent<AudioSource>().PlayOneShot(genelMusic);
	}
	
	void Update ()
	{
		
	}
}
