/*
 * On start, plays one of the five MetalSesler clips on this object's AudioSource, picking the
 * index 0 to 4 with Random.Range(0, 5).
 */
using UnityEngine;

public class HeliMetal : MonoBehaviour {
	public AudioClip[] MetalSesler = new AudioClip[5];
	private int sesNo;
	void  Start (){
		
		sesNo = Random.Range (0, 5);
		GetComponent<AudioSource>().clip = MetalSesler[sesNo];
		GetComponent<AudioSource>().Play();
		
	}
	void  Update (){
		
	}
}
