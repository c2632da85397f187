/*
 * Runs in the editor as well as in play mode, writing the object's position and rotation angles
 * into posRot every frame, each truncated to a whole number.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AracPos : MonoBehaviour
{
	public string posRot;
	private void Update ()
	{
		posRot = "Vector3(" + ((int)transform.position.x).ToString () + "," + ((int)transform.position.y).ToString () + "," + ((int)transform.position.z).ToString () + ")     Vector3(" + ((int)transform.rotation.eulerAngles.x).ToString () + "," + ((int)transform.rotation.eulerAngles.y).ToString () + "," + ((int)transform.rotation.eulerAngles.z).ToString () + ")";	 
	}
}
