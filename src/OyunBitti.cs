/*
 * Button handlers for the end-of-round screen: one reloads the current scene and the other returns
 * to Menu, and both set Time.timeScale back to 1.
 */
using UnityEngine;

public class OyunBitti : MonoBehaviour
{
	public GameObject oldunBTN;
	public GameObject basardinBTN;
	
	int toplamZombie;
	int yuklenenSahne;
	int enSonAcilan;
	
	// Use this for initialization
	void Start ()
	{
		yuklenenSahne=PlayerPrefs.GetInt("yuklenenSahne");
	}
	
	public void OldunBTNAction()
	{
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale=1;
	}
	public void BasardinBTNAction()
	{
		Application.LoadLevel("Menu");
		Time.timeScale=1;
	
	}
}
