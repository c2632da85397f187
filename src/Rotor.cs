/*
 * Each physics step turns onRot 10 degrees about y and arkaRot -10 degrees about x.
 */
using UnityEngine;

public class Rotor : MonoBehaviour {
	
	public Transform arkaRot,onRot;



	void FixedUpdate () {
		onRot.transform.Rotate(0,10,0);
		arkaRot.transform.Rotate(-10,0,0);
		
	}
}
