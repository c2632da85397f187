/*
 * Ends a level as won when an object tagged Chasis enters this trigger. It stops the Araba-tagged
 * object's audio, calls ReklamGoster on the ReklamIsleri found through ReklamTAG, sets timeScale
 * to 0, swaps the controls panel for the success panel and plays the victory clip.
 */
using UnityEngine;
using System.Collections;

public class HaritayiBuldu : MonoBehaviour {
	public GameObject ControlsPNL, BasardinPNL;
	public AudioClip victory;
	private GameObject Araba;
	private int  enSonAcilan, yuklenenSahne;
	void Awake () {

		enSonAcilan = PlayerPrefs.GetInt ("enSonAcilan");

	}
	
	// Use this for initialization
	void Start () {
		BasardinPNL.gameObject.SetActive (false);
		yuklenenSahne = PlayerPrefs.GetInt ("yuklenenSahne");
		Araba = GameObject.FindGameObjectWithTag("Araba");
	}


	void OnTriggerEnter (Collider carpan) {
		if (carpan.tag == "Chasis") {
			Araba.GetComponent<AudioSource>().Stop();
			GameObject.FindGameObjectWithTag ("ReklamTAG").GetComponent<ReklamIsleri>().ReklamGoster();
			Time.timeScale = 0;
			ControlsPNL.gameObject.SetActive (false);
			BasardinPNL.gameObject.SetActive (true);
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(victory);
			enSonAcilan = PlayerPrefs.GetInt ("enSonAcilan");
			yuklenenSahne = PlayerPrefs.GetInt ("yuklenenSahne");
			// Raises enSonAcilan by one only when it is exactly one below the finished scene, so
			// replaying an earlier scene changes nothing. For example, enSonAcilan 3 with
			// yuklenenSahne 4 saves 4, while yuklenenSahne 2 saves nothing.
			if (enSonAcilan == yuklenenSahne-1) {
				PlayerPrefs.SetInt ("enSonAcilan", enSonAcilan+1);
			}
			Debug.Log (PlayerPrefs.GetInt ("enSonAcilan"));
		}
	}

	IEnumerator HaritaPanelGoster () {
		yield return new WaitForSeconds (1);
	
	}

}
