/*
 * Spins about y every physics step at a fixed random rate from -2.0 to 1.9 degrees.
 */
using UnityEngine;

public class SabitDonus : MonoBehaviour {
	private float sagaDon;
	// Use this for initialization
	void Start () {
		sagaDon = Random.Range (-20, 20);
		sagaDon /= 10;
	}

	void FixedUpdate () {
		transform.Rotate (0,sagaDon,0);
	}
}
