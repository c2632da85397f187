using UnityEngine;

public class Waypoint : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{ 
		// Only the mesh is hidden, so the object and its position stay usable.
		if (GetComponent<Renderer>()) {
			GetComponent<Renderer>().enabled = false;
		} 
	}
}
