/*
 * Plays an ambient clip for the chosen location: six clips load from Resources into static fields,
 * the saved secilenMekan index picks one from a ten-slot table, and the saved music volume is
 * applied.
 */
using UnityEngine;

public class OrtamSes : MonoBehaviour
{
	public static AudioClip gunduz01,gunduz02,gunduz03,kar,yagmur,gece;
	float _musicAyar;
	void Start ()
	{
		gunduz01=Resources.Load("ortam/gunduz01") as AudioClip;
		gunduz02=Resources.Load("ortam/gunduz02") as AudioClip;
		gunduz03=Resources.Load("ortam/gunduz03") as AudioClip;
		kar=Resources.Load("ortam/kar") as AudioClip;
		yagmur=Resources.Load("ortam/yagmur") as AudioClip;
		gece=Resources.Load("ortam/gece") as AudioClip;
		// One slot per location index 0 to 9, so secilenMekan 4 plays yagmur and 1 plays kar.
		AudioClip[] ortamArr=new AudioClip[]{gunduz01,kar,gunduz02,gunduz03,yagmur,gunduz01,kar,gunduz02,kar,gunduz03};
		
		int secSeh=PlayerPrefs.GetInt("secilenMekan");
		GetComponent<AudioSource>().clip=ortamArr[secSeh];
		GetComponent<AudioSource>().Play();
		
		// A missing key reads as 0 and mutes the source; the store's first-run setup writes 1.
		_musicAyar=PlayerPrefs.GetFloat("_musicAyar");
		GetComponent<AudioSource>().volume=_musicAyar;
	}
}
