/*
 * Sets this UISprite's name from the saved scope index once at start, so index 2 selects scope2.
 */
using UnityEngine;

public class ZoomSPR : MonoBehaviour
{
	int secilenDurbun;
	void Start ()
	{
		secilenDurbun=PlayerPrefs.GetInt("secilenDurbun");
		GetComponent<UISprite>().spriteName="scope"+secilenDurbun.ToString();
	}
	
	void Update ()
	{

	}
}
