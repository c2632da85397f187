/*
 * Shows or hides this object's UISprite once at start by comparing SahneKod with the saved
 * enSonAcilan value; tip picks which side of that value shows the sprite.
 */
using UnityEngine;

public class KilitAc : MonoBehaviour
{
	int enSonAcilan;
	public int SahneKod;
	public string tip;
	
	void Start ()
	{
		enSonAcilan=PlayerPrefs.GetInt("enSonAcilan");
		
		// Example with enSonAcilan 3: SahneKod 2 shows the sprite for "h" and hides it for "s";
		// any other tip value leaves the sprite as it was.
		if(SahneKod<enSonAcilan&&tip=="h")
		{
			GetComponent<UISprite>().enabled=true;
		}
		else if(SahneKod>=enSonAcilan&&tip=="h")
		{
			GetComponent<UISprite>().enabled=false;
		}
		
		else if(SahneKod>enSonAcilan&&tip=="s")
		{
			GetComponent<UISprite>().enabled=true;
		}
		else if(SahneKod<=enSonAcilan&&tip=="s")
		{
			GetComponent<UISprite>().enabled=false;
		}
	}

	void Update ()
	{
		
	}
}
