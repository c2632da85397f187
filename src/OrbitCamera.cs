/*
 * Orbits the camera with touch drags in the upper half of the screen. Horizontal movement turns
 * yaw and vertical movement changes pitch, with roll forced to zero. LateUpdate then pulls pitch
 * back inside 5..85 degrees.
 */
using UnityEngine;

public class OrbitCamera : MonoBehaviour 
{
	float _x = 0.0f;
	float _y = 15.0f;
	
	private float _distance = 20.0f;
	private Vector3 _distanceVector;
	
	public float _xSpeed = 1.0f;
	public float _ySpeed = 1.0f;
	
	private int minX = 5;	
	private int maxX = 85;

	bool mouseButton;
	bool mouseButtonDown;
	bool mouseButtonUp;
	float heightRatio;
	Vector2 mousePosition;

	void Start() 
	{
		transform.rotation = Quaternion.Euler(10,0,0);
	}

	void Update() 
	{
		foreach(Touch touch in Input.touches)
		{

		if(touch.phase==TouchPhase.Moved)
		{
			// Touch y is measured from the bottom, so a ratio above 0.5 means the upper half of
			// the screen.
			heightRatio =  touch.position.y/Screen.height;
			if(heightRatio>0.5f)
			{	
				Debug.Log(transform.rotation.eulerAngles.x);
				// Each moving touch rotates the camera by its own delta; _x and _y hold only the
				// latest touch.
				_x  = touch.deltaPosition.x * _xSpeed;
				_y =  touch.deltaPosition.y * _ySpeed;
				Rotate(_x,_y);
			}
		}
		} 
	}
	
	void Rotate(float x, float y) 
	{
		float tempY, tempX;

		// Unity reports Euler angles in 0..360. Lowering the pitch below zero therefore reads as
		// values near 360, which the >270 test in LateUpdate catches.
		tempY=transform.rotation.eulerAngles.x;
		tempX =transform.rotation.eulerAngles.y;

		tempY-=y;
		tempX+=x;

		transform.rotation = Quaternion.Euler(tempY,tempX,0);
	}
	
	void LateUpdate() 
	{
		// Runs after Update's rotation and keeps pitch inside 5..85 degrees, placing it one degree
		// inside the limit it crossed; a pitch below zero reads as more than 270.
		if (transform.rotation.eulerAngles.x < minX || transform.rotation.eulerAngles.x > 270)
			transform.rotation = Quaternion.Euler(minX+1,transform.eulerAngles.y,transform.rotation.eulerAngles.z);
		if (transform.rotation.eulerAngles.x > maxX)
			transform.rotation = Quaternion.Euler(maxX -1,transform.eulerAngles.y,transform.rotation.eulerAngles.z);
	}
}
