/*
 * Keeps gas and brake flags that button handlers set and clear. It also switches between two
 * cameras found by tag, with the camOn camera disabled at start.
 */
using UnityEngine;

public class GazFren : MonoBehaviour 
{
	public bool gazaBasti;
	public bool freneBasti;

	public UISprite onKonsol;
	public GameObject frenBTN;
	
	public  UnityEngine.Camera[] _camList = new Camera[2];
	int hangiCam;
	int a;

	void Start () 
	{
		a = 1;
		_camList[1] = GameObject.FindGameObjectWithTag("camOn").GetComponent<Camera>();
		_camList[0] = GameObject.FindGameObjectWithTag("camArka").GetComponent<Camera>();
		_camList[1].gameObject.SetActive(false);
	}

	void Update ()
	{
	}

	 public void GazaBasti()
	{
		gazaBasti = true;
	}
	 public void GaziBirakti()
	{
		gazaBasti = false;
	}

	 public void FreneBasti()
	{
		freneBasti = true;
	}
	public void FreniBirakti()
	{
		freneBasti = false;
	}

	public void CamBasti()	
	{
		// hangiCam starts at 0, so the first press shows index 1 (camOn) and the second press
		// wraps back to 0.
		hangiCam++;

		if(hangiCam>=2)		hangiCam= 0;

		for(int i=0;i<2;i++)
		{
			if(i==hangiCam)
				_camList[i].gameObject.SetActive(true);
			else
				_camList[i].gameObject.SetActive(false);
		}
	}
}
