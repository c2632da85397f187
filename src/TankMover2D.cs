using UnityEngine; 


// tank savas oynanısımız
public class TankMover2D : MonoBehaviour
{ 
    
    public WeaponController weapon;
	public float Speed = 20f;
	public float TurnSpeed = 100f;

	void Start () {
		// A WeaponController must exist on this object or a child, or this line throws.
		weapon = transform.GetComponentInChildren (typeof(WeaponController)).GetComponent <WeaponController>();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetButton ("Fire1"))  
		{ // eger ateş edilince ve weapon varsa
			if (weapon)
			{// ateş eden weapon controller scriptinden ulaşıyoruz.
				weapon.LaunchWeapon(); // fire1 butonuna basıldıgında ateş edecek olan methodumuz
			}
		}
		
		

		
		// Moves along world X, not local X, so the tank's rotation never changes the direction it
		// slides.
		transform.position += Vector3.right * Input.GetAxis ("Horizontal") * Speed * Time.deltaTime;
	}
}
