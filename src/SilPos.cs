using UnityEngine;
public class SilPos : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// This copies the touch delta of UICamera's current touch into a local when the object
		// starts.
		var delta = UICamera.currentTouch.delta;
	}
	void FixedUpdate () {

	}
}
