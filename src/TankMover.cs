using UnityEngine; 


// Bu oyununda mantıgı tank savas oynanıs.
public class TankMover : MonoBehaviour 
{     // tanka atılacak mermi
    public WeaponController weapon;
	public float Speed = 20f;
	public float TurnSpeed = 100f;
	
	void Start () {
		// A WeaponController must exist on this object or a child, or this line throws. It
		// replaces any weapon set in the Inspector.
		weapon = transform.GetComponentInChildren (typeof(WeaponController)).GetComponent <WeaponController>();
	
	} 
    
    
	
    
	// Update is called once per frame
	void Update ()
	{ 
		
        // While the button is held, LaunchWeapon is called every frame.
        if (Input.GetButton ("Fire1")) 
		{ // eger ateş edilince ve weapon varsa
			if (weapon)
			{// ateş eden weapon controller scriptinden ulaşıyoruz.
				weapon.LaunchWeapon(); // fire1 butonuna basıldıgında ateş edecek olan methodumuz
			}
		}
		
		transform.Rotate (new Vector3 (0, Input.GetAxis ("Horizontal") * TurnSpeed * Time.deltaTime, 0)); // sol sag ok tusları b (geri ileri) wasd tusları

		
		// Moves the transform directly, bypassing physics. With Speed 20 and the axis at 1, that
		// is 20 units per second.
		transform.position = transform.position + transform.forward * Input.GetAxis ("Vertical") * Speed * Time.deltaTime;
	}
}
