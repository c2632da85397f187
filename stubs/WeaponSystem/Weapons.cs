// Stand-in for the weapon system package (WeaponController, WeaponLauncher, DamageManager,
// BuyMenu). Plain replacement: a launcher only counts the shots it fired.
using UnityEngine;

public class WeaponController : MonoBehaviour
{
	public int CurrentWeapon;
	public WeaponLauncher[] WeaponLists;

	public void LaunchWeapon ()
	{
		WeaponLists[CurrentWeapon].Shoot();
	}
}

public class WeaponLauncher : MonoBehaviour
{
	public bool ShowCrosshair = true;
	// host side: the shots fired
	public int shotsFired;

	internal void Shoot ()
	{
		shotsFired++;
	}
}

public class DamageManager : MonoBehaviour
{
	public int HP = 100;
}

public class BuyMenu : MonoBehaviour
{
	public int Money;
	public int Score;
}
