/*
 * While a fire button is held, this calls LaunchWeapon on the child WeaponController every frame.
 * The two fire handlers first pick weapon slot 0 or 1.
 */
using UnityEngine;

public class GunHanddle: MonoBehaviour 
{
	private bool atesBL;
	public WeaponController weapon;

	void Start () 
	{
		weapon = transform.GetComponentInChildren(typeof(WeaponController)).GetComponent<WeaponController>();
	}

	void Update () 
	{
		if (atesBL && weapon)
		{
			weapon.LaunchWeapon();
		}
	}

	public void AtesEt()
	{
		weapon.CurrentWeapon = 0;
		atesBL = true;
	}
	public void AtesEt2()
	{
		weapon.CurrentWeapon = 1;
		atesBL = true;
	}
	public void AtesKes()
	{
		atesBL = false;
	}
}
