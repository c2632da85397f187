/*
 * Zeroes a private joystick vector at start and otherwise does nothing.
 */
using UnityEngine;

public class HeliGui : MonoBehaviour 
{
	Vector2 JoyVec;

	void Start () 
	{
		JoyVec = Vector2.zero;

	}
	
	void FixedUpdate ()
	{
	}
}
