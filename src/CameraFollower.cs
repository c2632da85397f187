using UnityEngine;

public class CameraFollower : MonoBehaviour {

	public GameObject Target;
	public Vector3 Offset;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Target) {
			// Moves 10 * deltaTime of the remaining gap each frame, which is about one sixth at 60
			// fps. A null Target leaves the camera where it is.
			transform.position = Vector3.Lerp (
				transform.position,
				Target.transform.position + Offset,
 	            Time.deltaTime * 10f);

			
		}
	}
}
