using UnityEngine;

/// <summary>
/// Turns -0.5 degrees about Z every frame. There is no deltaTime, so the spin speed follows the
/// frame rate.
/// </summary>
public class settinDondur : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// kendi ekseni etrafnda döner
		transform.Rotate (0, 0, -0.5f);
	}
}
