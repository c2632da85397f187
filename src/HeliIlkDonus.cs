/*
 * Half a second after start, this finds the Dost-tagged object and moves it to a fixed point. It
 * parents the object here so that a random Y rotation of this transform swings it around this
 * pivot, then unparents it and faces it toward this position.
 */
using UnityEngine;
using System.Collections;

public class HeliIlkDonus : MonoBehaviour 
{
	GameObject Heli;
	void Start () 
	{
		StartCoroutine("DondurIE");
	}
	
	void Update () 
	{
	
	}

	IEnumerator DondurIE()
	{
		yield return new WaitForSeconds(0.5F);
		Heli = GameObject.FindGameObjectWithTag("Dost");
		Heli.transform.position = new Vector3(-700,50,-150);
		Heli.transform.parent = transform;
		int rastRot = Random.Range(0,360);
		transform.rotation = Quaternion.Euler(0,rastRot,0);
		Heli.transform.parent = null;
		Heli.transform.LookAt(transform.position);
		yield return null;
	}
}
