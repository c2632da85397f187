/*
 * Exercises the helper gameplay scripts: tank driving and firing, the touch camera, the orbit,
 * mouse-look and follow cameras, and small display scripts. Each test builds objects through the
 * Sahne base class and sets simulated Input axes, buttons or touches. It then calls Kare and
 * asserts on transforms and counters. Input persists between phases of a test, so each phase
 * clears or replaces it, and expected values accumulate over every earlier Kare call.
 */
using UnityEngine;
using Xunit;

public class YardimciTests : Sahne
{
	/// <summary>
	/// Makes a fresh WeaponLauncher the only entry in the controller's WeaponLists and returns it,
	/// so the test can read that launcher's shotsFired.
	/// </summary>
	static WeaponLauncher Silah (Transform tank)
	{
		WeaponController w = Parca<WeaponController>("silah", tank);
		w.WeaponLists = new[] { w.gameObject.AddComponent<WeaponLauncher>() };
		return w.WeaponLists[0];
	}

	[Fact]
	public void TanklarSurulurVeAtesEder ()
	{
		Transform tank = Parca<TankMover>("tank").transform, tank2D = Parca<TankMover2D>("tank2D").transform;
		WeaponLauncher s = Silah(tank), s2D = Silah(tank2D);
		// Turning the 2D tank 90 degrees about y checks that its movement stays along x; z is
		// asserted to remain 0 below.
		tank2D.eulerAngles = new Vector3(0, 90, 0);
		Input.SetAxis("Horizontal", 1);
		Input.SetButton("Fire1", true);
		Kare(50);
		Yakin(100, tank.eulerAngles.y, 0.1f);
		Yakin(20, tank2D.position.x);
		// Holding Fire1 for 50 calls of Kare is expected to give exactly 50 shots from each
		// launcher.
		Assert.Equal((0f, 50, 50), (tank2D.position.z, s.shotsFired, s2D.shotsFired));
		Input.Clear();
		Input.SetAxis("Vertical", 1);
		Kare(50);
		Yakin(20, Vector3.Distance(tank.position, new Vector3(0, 0, 0)));
		// Expected x is 20 * 0.985 = 19.7, slightly less than the 20-unit distance from the origin
		// asserted just above.
		Yakin(20 * 0.985f, tank.position.x, 0.1f);
		Parca<EnemyDead>("dusman").OnDead();
		// The first OnDead runs before any BuyMenu exists, so the assertion expects only one
		// kill's reward: Money 20 and Score 1.
		BuyMenu menu = Parca<BuyMenu>("BuyMenu");
		Parca<EnemyDead>("dusman").OnDead();
		Assert.Equal((20, 1), (menu.Money, menu.Score));
	}

	[Fact]
	public void KameraKaydirirEgerVeYakinlastirir ()
	{
		KameraScript k = Parca<KameraScript>("kamera");
		k.camMain = k.gameObject.AddComponent<Camera>();
		k.zoomTransform = Parca<Transform>("zoom", k.transform);
		Transform t = k.transform;
		Kare();
		Yakin(20, t.eulerAngles.x);
		Assert.Equal((10f, 2f), (t.position.x, t.position.y));
		// A single touch that begins and then moves drags the camera's pitch; two simultaneous
		// touches further down form a pinch.
		Input.SetTouches(Dokun(TouchPhase.Began, 640, 360));
		Kare();
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 180));
		Kare();
		Yakin(35, t.eulerAngles.x);
		Assert.Equal(10f, t.position.x);
		Input.SetTouches(Dokun(TouchPhase.Began, 540, 360), Dokun(TouchPhase.Began, 740, 360));
		Kare();
		// The fingers spread from 200 apart to 1000 apart, which is expected to move the zoom
		// transform to z 5.625 and lower the camera to y 1.25.
		Input.SetTouches(Dokun(TouchPhase.Moved, 140, 360), Dokun(TouchPhase.Moved, 1140, 360));
		Kare();
		Yakin(5.625f, k.zoomTransform.localPosition.z);
		Yakin(1.25f, t.position.y);
		Input.SetTouches(Dokun(TouchPhase.Began, 640, 360));
		Kare();
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, -360));
		Kare();
		Yakin(15, t.position.x);
		Yakin(80, t.eulerAngles.x);
		// While locked, clearing the touches returns zoom to 0 and a vertical drag leaves the
		// pitch at 80; unlocking then lets pitch ease to about 51.67 after one Kare.
		k.KameraKilit();
		Input.SetTouches();
		Kare();
		Yakin(0, k.zoomTransform.localPosition.z);
		Input.SetTouches(Dokun(TouchPhase.Began, 640, 360));
		Kare();
		Input.SetTouches(Dokun(TouchPhase.Moved, 640, 700));
		Kare();
		Yakin(80, t.eulerAngles.x);
		k.KameraKilitAc();
		Kare();
		Yakin(51.67f, t.eulerAngles.x);
	}

	[Fact]
	public void YorungeFareVeTakipKameralari ()
	{
		Transform yorunge = Parca<OrbitCamera>("yorunge").transform;
		Kare();
		// The last two Dokun arguments act as the touch delta; a vertical delta of -20 tilts the
		// orbit by 10 degrees, and larger deltas further down stop at 30 and 6.
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 100, 10, -20));
		Kare();
		Assert.Equal(10, yorunge.eulerAngles.x, 2);
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 600, 10, -20));
		Kare();
		Yakin(30, yorunge.eulerAngles.x);
		Yakin(10, yorunge.eulerAngles.y);
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 600, 0, 27));
		Kare();
		Yakin(6, yorunge.eulerAngles.x);
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 600, 0, 11));
		Kare();
		Yakin(6, yorunge.eulerAngles.x);
		Input.Clear();
		Rigidbody govde = Parca<Rigidbody>("fare");
		MouseLook fare = govde.gameObject.AddComponent<MouseLook>();
		fare.axes = MouseLook.RotationAxes.MouseX;
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", 10);
		Kare();
		// Mouse look is expected to hide and lock the cursor and to freeze the Rigidbody's
		// rotation.
		Assert.Equal((false, CursorLockMode.Locked, true), (Cursor.visible, Cursor.lockState, govde.freezeRotation));
		Yakin(0, govde.transform.localEulerAngles.x);
		// With only MouseX enabled, Mouse Y input is ignored, so x stays 0 while y turns 15 per
		// Kare.
		Yakin(15, govde.transform.localEulerAngles.y);
		fare.axes = MouseLook.RotationAxes.MouseXAndY;
		Kare();
		// Mouse Y of 10 pitches the body to -60, which reads as 300 in Euler angles.
		Yakin(300, govde.transform.localEulerAngles.x);
		Yakin(30, govde.transform.localEulerAngles.y);
		CameraFollower takip = Parca<CameraFollower>("takip");
		Kare();
		Assert.Equal(0f, takip.transform.position.x);
		takip.Target = Nesne("hedef");
		takip.Target.transform.position = new Vector3(10, 0, 0);
		takip.Offset = new Vector3(0, 5, 0);
		Kare();
		// From x 0 toward the target at 10 and y 0 toward the offset 5, one Kare is expected to
		// cover 20% of each gap: 2 and 1.
		Yakin(2, takip.transform.position.x);
		Yakin(1, takip.transform.position.y);
	}

	[Fact]
	public void YardimciBetikler ()
	{
		AracPos arac = Parca<AracPos>("arac");
		arac.transform.position = new Vector3(1.7f, 2.2f, -3.9f);
		arac.transform.eulerAngles = new Vector3(0, 45.6f, 0);
		Transform yukleme = Parca<SilahDondur>("loadSPR").transform, silah = Parca<SilahDondur>("silah").transform;
		Transform ayar = Parca<settinDondur>("ayar").transform, sabit = Parca<SabitDonus>("sabit").transform;
		Renderer r = Parca<Renderer>("yol");
		r.gameObject.AddComponent<Waypoint>();
		DeneGUI gui = Parca<DeneGUI>("gui");
		Parca<DeneGUI>("bos");
		gui.Icon_HP = new Texture2D();
		Parca<SilPos>("silPos");
		Kare(2);
		// The expected text truncates each component toward zero: (1.7, 2.2, -3.9) becomes
		// (1,2,-3), and 45.6 becomes 45.
		Assert.Equal("Vector3(1,2,-3)     Vector3(0,45,0)", arac.posRot);
		Yakin(359.6f, yukleme.eulerAngles.z);
		Yakin(0.4f, silah.eulerAngles.y);
		Yakin(359, ayar.eulerAngles.z);
		// Maps angles above 180 to negative values, so 356 becomes -4, before checking the range.
		float y = sabit.eulerAngles.y > 180 ? sabit.eulerAngles.y - 360 : sabit.eulerAngles.y;
		Assert.InRange(y, -4.01f, 3.81f);
		// Requires y to lie on a 0.2 grid; for y = 1.4, Round(7) / 5 gives 1.4 back.
		Yakin((float)System.Math.Round(y * 5) / 5, y);
		Assert.False(r.enabled);
		// Only one of the two DeneGUI objects has an icon, and two draws are expected, the first
		// being that icon at (100,10,50,50).
		Assert.Equal(2, GUI.drawn.Count);
		Assert.Equal((new Rect(100, 10, 50, 50), gui.Icon_HP), GUI.drawn[0]);
	}
}
