/*
 * Spins its object every physics step: the object named loadSPR turns -0.2 degrees about z, any
 * other 0.2 degrees about y.
 */
using UnityEngine;

public class SilahDondur : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void FixedUpdate () {
		if(name=="loadSPR")
			transform.Rotate(0,0,-.2f);
		else transform.Rotate(0,.2f,0);
	}
}
