/*
 * Each physics step, this pushes the rigidbody up by a constant force and eases its roll toward
 * zero. Touch drags on the left half of the screen pitch it about its own X axis and yaw it about
 * world Y.
 */
using UnityEngine;

public class Hareket : MonoBehaviour 
{
	Vector2 JoyVec;
	public int hiz = 4000;
	Vector3 mevRot;
	float joyEkX, joyEkY, dengeDeg,mevRotX;
	float a,b;

	public float harCrp ;

	void Start () 
	{
		JoyVec = Vector2.zero;
		
		dengeDeg = 1370.34f;
		
		b =transform.localEulerAngles.y;

		harCrp = 4;
	}
	
	void FixedUpdate ()
	{
		GetComponent<Rigidbody>().AddForce(0, dengeDeg, 0);
		
		mevRot =transform.localEulerAngles;
		mevRotX = mevRot.x;
		
		GetComponent<Rigidbody>().rotation = Quaternion.Lerp(Quaternion.Euler(mevRot), Quaternion.Euler(mevRot.x,mevRot.y,0), 0.05f);
	}
	

	Vector2 t;
	float fX,fY;
	void Update()
	{
		if(Input.touchCount > 0)
		{

			foreach(Touch tx in Input.touches)
			{

				t = tx.deltaPosition;
				
		
				
				if(tx.position.x < Screen.width/2)
				{
					// The touch delta is scaled by harCrp/10, then clamped to ±1 degree per touch
					// per frame. For example, a 5 px drag with harCrp 4 gives 2, which is clamped
					// to 1.
					fX = (t.x/10)*harCrp;
					fY = (t.y/-10)*harCrp;

					if(fX>1)
						fX = 1;
					if(fX<-1)
						fX = -1;

					if(fY>1)
						fY = 1;
					if(fY<-1)
						fY = -1;

					transform.Rotate(fY,0,0,Space.Self);
					transform.Rotate(0,fX,0,Space.World);
				}
			}
		}
	}
}
