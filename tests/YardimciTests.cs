using UnityEngine;
using Xunit;

public class YardimciTests : Sahne
{
	static WeaponLauncher Silah (Transform tank)
	{
		WeaponController w = P<WeaponController>("silah", tank);
		w.WeaponLists = new[] { w.gameObject.AddComponent<WeaponLauncher>() };
		return w.WeaponLists[0];
	}

	[Fact]
	public void TanklarSurulurVeAtesEder ()
	{
		Transform tank = P<TankMover>("tank").transform, tank2D = P<TankMover2D>("tank2D").transform;
		WeaponLauncher s = Silah(tank), s2D = Silah(tank2D);
		tank2D.eulerAngles = new Vector3(0, 90, 0);
		Input.SetAxis("Horizontal", 1);
		Input.SetButton("Fire1", true);
		F(50);
		Yakin(100, tank.eulerAngles.y, 0.1f);
		Yakin(20, tank2D.position.x);
		Assert.Equal((0f, 50, 50), (tank2D.position.z, s.shotsFired, s2D.shotsFired));
		Input.Clear();
		Input.SetAxis("Vertical", 1);
		F(50);
		Yakin(20, Vector3.Distance(tank.position, new Vector3(0, 0, 0)));
		Yakin(20 * 0.985f, tank.position.x, 0.1f);
		P<EnemyDead>("dusman").OnDead();
		BuyMenu menu = P<BuyMenu>("BuyMenu");
		P<EnemyDead>("dusman").OnDead();
		Assert.Equal((20, 1), (menu.Money, menu.Score));
	}

	[Fact]
	public void KameraKaydirirEgerVeYakinlastirir ()
	{
		KameraScript k = P<KameraScript>("kamera");
		k.camMain = k.gameObject.AddComponent<Camera>();
		k.zoomTransform = P<Transform>("zoom", k.transform);
		Transform t = k.transform;
		F();
		Yakin(20, t.eulerAngles.x);
		Assert.Equal((10f, 2f), (t.position.x, t.position.y));
		Input.SetTouches(Dokun(TouchPhase.Began, 640, 360));
		F();
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 180));
		F();
		Yakin(35, t.eulerAngles.x);
		Assert.Equal(10f, t.position.x);
		Input.SetTouches(Dokun(TouchPhase.Began, 540, 360), Dokun(TouchPhase.Began, 740, 360));
		F();
		Input.SetTouches(Dokun(TouchPhase.Moved, 140, 360), Dokun(TouchPhase.Moved, 1140, 360));
		F();
		Yakin(5.625f, k.zoomTransform.localPosition.z);
		Yakin(1.25f, t.position.y);
		Input.SetTouches(Dokun(TouchPhase.Began, 640, 360));
		F();
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, -360));
		F();
		Yakin(15, t.position.x);
		Yakin(80, t.eulerAngles.x);
		k.KameraKilit();
		Input.SetTouches();
		F();
		Yakin(0, k.zoomTransform.localPosition.z);
		Input.SetTouches(Dokun(TouchPhase.Began, 640, 360));
		F();
		Input.SetTouches(Dokun(TouchPhase.Moved, 640, 700));
		F();
		Yakin(80, t.eulerAngles.x);
		k.KameraKilitAc();
		F();
		Yakin(51.67f, t.eulerAngles.x);
	}

	[Fact]
	public void YorungeFareVeTakipKameralari ()
	{
		Transform yorunge = P<OrbitCamera>("yorunge").transform;
		F();
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 100, 10, -20));
		F();
		Assert.Equal(10, yorunge.eulerAngles.x, 2);
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 600, 10, -20));
		F();
		Yakin(30, yorunge.eulerAngles.x);
		Yakin(10, yorunge.eulerAngles.y);
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 600, 0, 27));
		F();
		Yakin(6, yorunge.eulerAngles.x);
		Input.SetTouches(Dokun(TouchPhase.Moved, 0, 600, 0, 11));
		F();
		Yakin(6, yorunge.eulerAngles.x);
		Input.Clear();
		Rigidbody govde = P<Rigidbody>("fare");
		MouseLook fare = govde.gameObject.AddComponent<MouseLook>();
		fare.axes = MouseLook.RotationAxes.MouseX;
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", 10);
		F();
		Assert.Equal((false, CursorLockMode.Locked, true), (Cursor.visible, Cursor.lockState, govde.freezeRotation));
		Yakin(0, govde.transform.localEulerAngles.x);
		Yakin(15, govde.transform.localEulerAngles.y);
		fare.axes = MouseLook.RotationAxes.MouseXAndY;
		F();
		Yakin(300, govde.transform.localEulerAngles.x);
		Yakin(30, govde.transform.localEulerAngles.y);
		CameraFollower takip = P<CameraFollower>("takip");
		F();
		Assert.Equal(0f, takip.transform.position.x);
		takip.Target = O("hedef");
		takip.Target.transform.position = new Vector3(10, 0, 0);
		takip.Offset = new Vector3(0, 5, 0);
		F();
		Yakin(2, takip.transform.position.x);
		Yakin(1, takip.transform.position.y);
	}

	[Fact]
	public void YardimciBetikler ()
	{
		AracPos arac = P<AracPos>("arac");
		arac.transform.position = new Vector3(1.7f, 2.2f, -3.9f);
		arac.transform.eulerAngles = new Vector3(0, 45.6f, 0);
		Transform yukleme = P<SilahDondur>("loadSPR").transform, silah = P<SilahDondur>("silah").transform;
		Transform ayar = P<settinDondur>("ayar").transform, sabit = P<SabitDonus>("sabit").transform;
		Renderer r = P<Renderer>("yol");
		r.gameObject.AddComponent<Waypoint>();
		DeneGUI gui = P<DeneGUI>("gui");
		P<DeneGUI>("bos");
		gui.Icon_HP = new Texture2D();
		P<SilPos>("silPos");
		F(2);
		Assert.Equal("Vector3(1,2,-3)     Vector3(0,45,0)", arac.posRot);
		Yakin(359.6f, yukleme.eulerAngles.z);
		Yakin(0.4f, silah.eulerAngles.y);
		Yakin(359, ayar.eulerAngles.z);
		float y = sabit.eulerAngles.y > 180 ? sabit.eulerAngles.y - 360 : sabit.eulerAngles.y;
		Assert.InRange(y, -4.01f, 3.81f);
		Yakin((float)System.Math.Round(y * 5) / 5, y);
		Assert.False(r.enabled);
		Assert.Equal(2, GUI.drawn.Count);
		Assert.Equal((new Rect(100, 10, 50, 50), gui.Icon_HP), GUI.drawn[0]);
	}
}
