using UnityEngine;

/// <summary>
/// An empty component, left with no behaviour of its own.
/// </summary>
public class Gostergeler : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
