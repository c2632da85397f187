using UnityEngine;
public class SilPos : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		var star = UICamera.currentTouch.delta;
	}
	void FixedUpdate () {

	}
}
