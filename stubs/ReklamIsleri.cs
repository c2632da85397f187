// Stand-in for the ad service (ReklamIsleri): shows no ad, counts the ads asked for and logs it.
using UnityEngine;

public class ReklamIsleri : MonoBehaviour
{
	// host side: the ads shown
	public static int shown;

	public void ReklamGoster ()
	{
		shown++;
		Debug.Log("Ad shown: " + shown);
	}
}
