/*
 * Two button handlers that each open a prebuilt social share link in the browser through
 * Application.OpenURL.
 */
using UnityEngine;

public class FaceTwit : MonoBehaviour
{
	public void FaceAc()
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=http://play.google.com/store/apps/details?id=com.pellador.forkliftbridgeparking");
	}
	
	public void TwitAc()
	{
		Application.OpenURL("http://twitter.com/home?status=http://play.google.com/store/apps/details?id=com.pellador.forkliftbridgeparking");
	}
	
}
