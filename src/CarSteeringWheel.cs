/*
 * Turns drags on a UI widget into a steering angle. It takes the unsigned angle between screen-up
 * and the vector from the wheel's screen centre to the touch, and turns the wheel by how much that
 * angle changes between drag events. The sign comes from the side of the centre the touch is on,
 * and the result is clamped to ±wheelAngleMax and applied as the widget's Z rotation.
 * wheelAngleScaledToOne gives the angle as -1..1 with the sign flipped. After release, Update
 * spins the wheel back to zero at speedRotateBack degrees per second until isReset is set.
 */
using UnityEngine;

public class CarSteeringWheel : MonoBehaviour 
{
	public Camera camera;
	public  float wheelAngleScaledToOne = 0f;
	public  float wheelAngleMax = 500f;
	public  float speedRotateBack = 1000f;
	
	private UIWidget uiWidget;
	
	private Vector3 wheelCenter;
	
	private float wheelAngle = 0f;
	private float wheelOldAngle = 0f;
	
	private bool isReset = false;
	
	public float CurrentAngle;
	private bool isPressed;
	
	void Start () 
	{
		uiWidget = GetComponent<UIWidget>();
		// The centre is computed once here, so angles are measured from where the widget sat at
		// startup.
		wheelCenter = camera.WorldToScreenPoint(uiWidget.worldCenter);
		log("Widget Center: " + wheelCenter.ToString());
		
	}
	
	void Update () 
	{
		if(!isPressed && !isReset)
		{
			resetWheel();
		}
		CurrentAngle=wheelAngle;
	}

	void OnPress (bool isPressed) 
	{
		this.isPressed = isPressed;
		
		// This seeds the reference angle at touch-down, so the first drag measures change from the
		// press point.
		wheelOldAngle = Vector2.Angle(Vector2.up, new Vector3(
			UICamera.lastTouchPosition.x - wheelCenter.x, 
			UICamera.lastTouchPosition.y - wheelCenter.y, 
			0));
		
		isReset = false;
	}
	
	void OnDrag (Vector2 delta) 
	{
		if(isPressed == true)
		{
			doSteeringCalculations();
			doSteeringWidgetRotation();
		}
	}
	//Steering calculations
	void doSteeringCalculations()
	{
		float wheelNewAngle = Vector2.Angle(Vector2.up, new Vector3(
			UICamera.lastTouchPosition.x - wheelCenter.x, 
			UICamera.lastTouchPosition.y - wheelCenter.y, 
			0));
		
		// Touches within 10 pixels of the centre leave wheelAngle unchanged but still update
		// wheelOldAngle.
		if(Vector2.Distance(
			new Vector2(UICamera.lastTouchPosition.x, UICamera.lastTouchPosition.y), 
			new Vector2(wheelCenter.x, wheelCenter.y)) > 10)
		{
			// Vector2.Angle is 0..180 and unsigned, so the side decides the direction. On the
			// right half, moving from 30° to 50° off up lowers wheelAngle by 20.
			if(UICamera.lastTouchPosition.x > wheelCenter.x)
			{
				wheelAngle = wheelAngle - (wheelNewAngle - wheelOldAngle);
			}
			else
			{
				wheelAngle = wheelAngle + (wheelNewAngle - wheelOldAngle);
			}
		}
		
		if(wheelAngle > wheelAngleMax)
		{
			wheelAngle = wheelAngleMax;
		}
		else if(wheelAngle < -wheelAngleMax)
		{
			wheelAngle = -wheelAngleMax;
		}
		
		wheelOldAngle = wheelNewAngle;
		
		log("Wheel Angle: " + wheelAngle);
	}
	//UIWidget steering wheel rotation
	void doSteeringWidgetRotation()
	{
		transform.rotation = Quaternion.Euler (0f, 0f, wheelAngle);
		
		if(wheelAngle != 0)
		{
			// For example, wheelAngle 250 with a maximum of 500 gives -0.5.
			wheelAngleScaledToOne = -wheelAngle / wheelAngleMax;
		}
		else
		{
			wheelAngleScaledToOne = 0;
		}
		log("Wheel Angle Scale To One: " + wheelAngleScaledToOne);
	}
	//Wheel reset to zero angle
	void resetWheel()
	{
		if(!Mathf.Approximately(0, wheelAngle))
		{
			log("Resetting wheel angle: " + wheelAngle);
			doSteeringWidgetRotation();
			
			float rotatebackSpd = speedRotateBack * Time.deltaTime;
			
			// This snaps to zero instead of overshooting. At 1000 deg/s and 0.016 s the step is
			// 16, so an angle of 10 becomes 0. The next frame then takes the else branch and sets
			// isReset.
			if(Mathf.Abs(rotatebackSpd) > Mathf.Abs(wheelAngle))
			{
				wheelAngle = 0;
				return;
			}
			
			if(wheelAngle > 0)
			{ 
			wheelAngle -= rotatebackSpd;
			}
			else
			{
			wheelAngle += rotatebackSpd;
			}
		}
		else
		{
			wheelAngle = 0f;
			wheelAngleScaledToOne  = 0;

			doSteeringWidgetRotation();
			
			isReset = true;
		}
	}
	
	/// <summary>
	/// This clears the state without rotating the widget. The next Update runs resetWheel, which
	/// sees zero, redraws the rotation and sets isReset.
	/// </summary>
	public void reset()
	{
		wheelAngleScaledToOne = 0;
		wheelAngle = 0;
		wheelOldAngle = 0;
		isReset = false;
		isPressed = false;
	}
	
	void log(string info)
	{
	}
}
