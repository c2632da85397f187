/*
 * Rotates an object from mouse movement every frame while keeping the cursor hidden and locked.
 * The static MouseLock stores the flag and pushes it to Cursor. MouseLook sets that flag on each
 * Update, then applies yaw, pitch or both depending on axes, adding up pitch in rotationY and
 * clamping it between minimumY and maximumY.
 */
using UnityEngine;

public static class MouseLock
{
	private static bool mouseLocked = false;

	public static bool MouseLocked
	{
		get { return mouseLocked; }
		set
		{
			mouseLocked = value;

			Cursor.visible = !value;

			if (Cursor.visible)
				Cursor.lockState = CursorLockMode.None;
			else
				Cursor.lockState = CursorLockMode.Locked;
		}
	}
}

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
  public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }

  public RotationAxes axes = RotationAxes.MouseXAndY;
  public float sensitivityX = 15F;
  public float sensitivityY = 15F;

  public float minimumX = -360F;
  public float maximumX = 360F;

  public float minimumY = -60F;
  public float maximumY = 60F;

  /// <summary>
  /// Pitch is accumulated here rather than read back from localEulerAngles, which Unity reports in
  /// 0 to 360, so a pitch of -10 would read back as 350 and break the clamp.
  /// </summary>
  float rotationY = 0F;

  void Update ()
  {
    MouseLock.MouseLocked = true;

    if (axes == RotationAxes.MouseXAndY)
    {
			float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
      
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);

			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
    }
    else if (axes == RotationAxes.MouseX)
		{
			transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
    }
    else
    {
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);

			transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
    }
  }
	
  void Start ()
  {
	 
    // Frozen rotation keeps physics from turning the body against the mouse-driven rotation.
    if (GetComponent<Rigidbody>())
    {
      GetComponent<Rigidbody>().freezeRotation = true;
	 	
	}
  }
}
