/*
 * Runs the helicopter mission scene and checks spawn, flight, turning, firing, zoom, hits and XP,
 * win and loss, and pause. Gorev registers Kur as the builder of scene seh_0 and then loads it, so
 * every load or reload rebuilds the scene through Kur. Kur also stores each new HeliKayma in son,
 * and tests compare son before and after a step to tell whether a reload happened. Kur first makes
 * sure a helicopter prefab exists for the secilenSilah value in PlayerPrefs. Tests reach the
 * helicopter by its Dost tag and its launchers by the GunHandle tag.
 */
using UnityEngine;
using Xunit;

public class GorevTests : Sahne
{
	/// <summary>
	/// Kur sets this each time seh_0 is built, so a new instance here means the scene was reloaded.
	/// </summary>
	static HeliKayma son;

	/// <summary>
	/// Registers the prefab only once for each weapon number; a later call returns early and the
	/// first object stays. The prefab holds two launchers, index 0 fired by AtesEt and index 1 by
	/// AtesEt2. It also holds front and rear camera targets at fixed local offsets, which the zoom
	/// test checks the camera against.
	/// </summary>
	static void HeliKaydet (int silah)
	{
		if (Resources.Load("Heli_" + silah) != null)
			return;
		GameObject heli = Nesne("Heli_" + silah, "Dost");
		heli.AddComponent<Rigidbody>().mass = 1370.34f / 9.81f;
		heli.AddComponent<DamageManager>();
		heli.AddComponent<Hareket>();
		Rotor rotor = heli.AddComponent<Rotor>();
		rotor.onRot = Parca<Transform>("onRot", heli.transform);
		rotor.arkaRot = Parca<Transform>("arkaRot", heli.transform);
		GameObject gun = Nesne("GunHandle", "GunHandle", heli.transform);
		gun.AddComponent<GunHanddle>();
		gun.AddComponent<WeaponController>().WeaponLists = new[] { Parca<WeaponLauncher>("top", gun.transform), Parca<WeaponLauncher>("roket", gun.transform) };
		Nesne("camTarOn", "camTarOn", heli.transform).transform.localPosition = new Vector3(0, 2, 5);
		Nesne("camTarArka", "camTarArka", heli.transform).transform.localPosition = new Vector3(0, 5, -15);
		Resources.Register("Heli_" + silah, heli);
	}

	/// <summary>
	/// Calls Magaza.ReklamKaydet before anything else. It then creates HeliKayma with every label,
	/// panel and sprite it reads and hides the XP label that ArtixKay drives. The main camera goes
	/// under a parent object kol, so the zoom test can watch it leave that parent.
	/// </summary>
	static void Kur ()
	{
		Magaza.ReklamKaydet();
		HeliKaydet(PlayerPrefs.GetInt("secilenSilah"));
		HeliKayma h = son = Parca<HeliKayma>("HeliKayma");
		h.ANA = Nesne("ANA");
		h.canLBL = Parca<UILabel>("canLBL");
		h.hedefLBL = Parca<UILabel>("hedefLBL");
		h.roketLBL = Parca<UILabel>("roketLBL");
		h.basardinPNL = Nesne("basardinPNL");
		h.oldunPNL = Nesne("oldunPNL");
		h.pausePNL = Nesne("pausePNL");
		h._hedefSiyah = Parca<UISprite>("_hedefSiyah");
		h.artiXPLBL0 = Parca<UILabel>("artiXPLBL0");
		h.artiXPLBL0.gameObject.AddComponent<ArtixKay>()._HeliKayma = h;
		h.artiXPLBL0.gameObject.SetActive(false);
		Nesne("kanSPR", "KanSPR").AddComponent<UISprite>();
		GameObject kamera = Nesne("MainCamera", "MainCamera", Nesne("kol").transform);
		kamera.AddComponent<Camera>();
		kamera.AddComponent<PlayerCamera>();
		Nesne("zoomSPR").AddComponent<UISprite>().gameObject.AddComponent<ZoomSPR>();
	}

	/// <summary>
	/// Registering must come before loading, since the load is what runs Kur. The single frame
	/// after it lets the mission set itself up before son is returned.
	/// </summary>
	static HeliKayma Gorev ()
	{
		Application.RegisterScene("seh_0", Kur);
		Application.LoadLevel("seh_0");
		Kare();
		return son;
	}

	static GameObject Heli { get { return GameObject.FindGameObjectWithTag("Dost"); } }
	static WeaponLauncher[] Silahlar { get { return GameObject.FindGameObjectWithTag("GunHandle").GetComponent<WeaponController>().WeaponLists; } }

	/// <summary>
	/// Gives the horizontal distance from the origin, ignoring height. For (-600, 0, -150) it is
	/// the square root of 382500, about 618.5, so a spawn check using it passes anywhere on that
	/// circle.
	/// </summary>
	static float Yatay (Vector3 v)
	{
		return (float)System.Math.Sqrt(v.x * v.x + v.z * v.z);
	}

	/// <summary>
	/// Projects the offset to the target onto forward. The result equals the full distance, within
	/// 0.1, only when forward points straight at the target.
	/// </summary>
	static void YuzuBakar (Transform t, Vector3 hedef)
	{
		Vector3 d = hedef - t.position;
		Vector3 f = t.forward;
		Yakin(Vector3.Distance(t.position, hedef), d.x * f.x + d.y * f.y + d.z * f.z, 0.1f);
	}

	[Fact]
	public void BaslangicHeliyiKurarVeGostergeleriYazar ()
	{
		PlayerPrefs.SetInt("secilenSilah", 1);
		PlayerPrefs.SetInt("secilenMekan", 2);
		PlayerPrefs.SetInt("secilenDurbun", 3);
		HeliKayma h = Gorev();
		Assert.Equal("Heli_1", Heli.name);
		// Spawn height is not checked, only the horizontal distance.
		Yakin(Yatay(new Vector3(-600, 0, -150)), Yatay(Heli.transform.position), 0.1f);
		YuzuBakar(Heli.transform, h.ANA.transform.position);
		Assert.Equal(("100", "12", "31"), (h.canLBL.text, h.hedefLBL.text, h.roketLBL.text));
		Assert.NotNull(GameObject.FindGameObjectWithTag("ReklamTAG"));
	}

	[Fact]
	public void UcusItmeKaldirmaVeDokunmaylaYonlenir ()
	{
		HeliKayma h = Gorev();
		Transform t = Heli.transform;
		Vector3 p = t.position, ileri = t.forward;
		// Ten idle frames must not move the helicopter at all.
		Kare(10);
		Yakin(0, Vector3.Distance(p, t.position));
		// Ten frames of forward input must move it between 0.2 and 1 unit along its starting
		// facing.
		h.IlerGitBas();
		Kare(10);
		Vector3 d = t.position - p;
		Assert.InRange(d.x * ileri.x + d.y * ileri.y + d.z * ileri.z, 0.2f, 1f);
		Rigidbody govde = Heli.GetComponent<Rigidbody>();
		// Releasing the control keeps the z speed, within 0.001, over five frames.
		h.IleriGeriBirak();
		Vector3 hiz = govde.velocity;
		Kare(5);
		Yakin(hiz.z, govde.velocity.z, 0.001f);
		// Twenty frames of backward input make the horizontal velocity point against the starting
		// facing.
		h.GeriGitBas();
		Kare(20);
		Assert.True(govde.velocity.x * ileri.x + govde.velocity.z * ileri.z < 0);
		Vector3 aci = t.eulerAngles;
		// A touch at x 1000 leaves yaw unchanged to two decimals. A touch at x 100 with a move of
		// (50, 50) raises yaw by 1 degree and lowers the x angle by 1. Adding 360 before % 360
		// keeps the yaw difference right across the wrap, so going from 359.5 to 0.5 still gives
		// 1.
		Input.SetTouches(Dokun(TouchPhase.Moved, 1000, 100, 50, 50));
		Kare();
		Assert.Equal(aci.y, t.eulerAngles.y, 2);
		Input.SetTouches(Dokun(TouchPhase.Moved, 100, 100, 50, 50));
		Kare();
		Yakin(1, (t.eulerAngles.y - aci.y + 360) % 360);
		Yakin(aci.x - 1, t.eulerAngles.x);
		// With no touches, a 30-degree roll falls to 28.5 in one frame. The front rotor advances
		// 10 degrees per frame, compared modulo 360.
		Input.SetTouches();
		t.eulerAngles = new Vector3(0, 0, 30);
		Transform rotor = Heli.GetComponent<Rotor>().onRot;
		float donus = rotor.localEulerAngles.y;
		Kare();
		Yakin(28.5f, t.eulerAngles.z, 0.1f);
		Yakin((donus + 10) % 360, rotor.localEulerAngles.y, 0.1f);
	}

	/// <summary>
	/// HeliIlkDonus is added after the scene loads. Within 30 frames it has moved the helicopter to
	/// the horizontal distance of (-700, 0, -150) and turned it to face the donus object.
	/// </summary>
	[Fact]
	public void IlkDonusHeliyiYerineKoyar ()
	{
		Gorev();
		Transform donus = Parca<HeliIlkDonus>("donus").transform;
		Kare(30);
		Yakin(Yatay(new Vector3(-700, 0, -150)), Yatay(Heli.transform.position), 0.1f);
		YuzuBakar(Heli.transform, donus.position);
	}

	[Fact]
	public void AtesTopVeRoketleSurer ()
	{
		// Each frame with fire held fires one shot: 3 frames of AtesEt and 2 of AtesEt2 give 3 and
		// 2 shots. Nothing fires during the two frames in between, while fire is released.
		HeliKayma h = Gorev();
		h.AtesEt();
		Kare(3);
		h.AtesKes();
		Kare(2);
		h.AtesEt2();
		Kare(2);
		h.AtesKes();
		Assert.Equal((3, 2), (Silahlar[0].shotsFired, Silahlar[1].shotsFired));
		// After 26 RoketAzalt calls the rocket label reads 0, and AtesEt2 no longer fires, so the
		// second launcher stays at 2 shots.
		for (int i = 0; i < 26; i++)
			h.RoketAzalt();
		Assert.Equal("0", h.roketLBL.text);
		h.AtesEt2();
		Kare(2);
		Assert.Equal(2, Silahlar[1].shotsFired);
	}

	[Fact]
	public void ZoomGorunumuDegistirir ()
	{
		// secilenDurbun 4 is what makes the zoom sprite read scope4 at the end.
		PlayerPrefs.SetInt("secilenDurbun", 4);
		HeliKayma h = Gorev();
		Transform kamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		Transform on = GameObject.FindGameObjectWithTag("camTarOn").transform;
		// ZoomYap toggles between two settings: the front target with view 20 and harCrp 0.5, and
		// the rear target with view 60 and harCrp 2. The first call puts the camera onto the front
		// target within the same call.
		h.ZoomYap();
		Yakin(0, Vector3.Distance(on.position, kamera.position));
		Assert.Equal((on, 20f, 0.5f, true), (kamera.GetComponent<PlayerCamera>().target, kamera.GetComponent<Camera>().fieldOfView, Heli.GetComponent<Hareket>().harCrp, h._hedefSiyah.enabled));
		Yakin(29, GameObject.FindGameObjectWithTag("GunHandle").transform.localEulerAngles.x);
		h.ZoomYap();
		Transform arka = GameObject.FindGameObjectWithTag("camTarArka").transform;
		Assert.Equal((arka, 60f, 2f, false), (kamera.GetComponent<PlayerCamera>().target, kamera.GetComponent<Camera>().fieldOfView, Heli.GetComponent<Hareket>().harCrp, h._hedefSiyah.enabled));
		Yakin(32, GameObject.FindGameObjectWithTag("GunHandle").transform.localEulerAngles.x);
		// When the rear target moves 10 units along x, the camera follows by about 0.5 in the next
		// frame, a partial step rather than a jump. The camera is still under its parent after
		// that frame and has left it within 100 more.
		arka.position = arka.position + new Vector3(10, 0, 0);
		Vector3 once = kamera.position;
		Kare();
		Yakin(0.5f, kamera.position.x - once.x, 0.05f);
		Assert.NotNull(kamera.parent);
		Kare(100);
		Assert.Null(kamera.parent);
		Assert.Equal("scope4", GameObject.Find("zoomSPR").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void VurusHedefXpVeKanGosterir ()
	{
		// The hits worth 50 and 20 add up in totalXP, from 100 to 170, after one frame. The first
		// hit shows the KanSPR sprite, and after the second the target label reads 9.
		PlayerPrefs.SetInt("totalXP", 100);
		HeliKayma h = Gorev();
		UISprite kan = GameObject.FindGameObjectWithTag("KanSPR").GetComponent<UISprite>();
		h.HedefVuruldu(50, false);
		Assert.True(kan.enabled);
		h.HedefVuruldu(20, true);
		Assert.Equal("9", h.hedefLBL.text);
		Kare();
		Assert.Equal(170, PlayerPrefs.GetInt("totalXP"));
		UILabel arti = GameObject.Find("artiXPLBL0").GetComponent<UILabel>();
		// The +50 label stays hidden at first and shows +50 within 26 more frames, by which time
		// KanSPR is off. It is destroyed within 100 frames after that. Assert.False on the label
		// itself relies on UnityEngine.Object turning false once the object is destroyed.
		Assert.False(arti.enabled);
		Kare(26);
		Assert.Equal((true, "+50"), (arti.enabled, arti.text));
		Assert.False(kan.enabled);
		Kare(100);
		Assert.False(arti);
	}

	[Fact]
	public void CanBitinceKaybederHedefBitinceKazanir ()
	{
		PlayerPrefs.SetInt("totalXP", 100);
		HeliKayma h = Gorev();
		// With one target left, a hit ends the mission at the next GostergeTazele: the success
		// panel shows, totalXP goes from 100 to 600 and two ads have shown. Health 0 then shows
		// the fail panel and brings the ad count to 4.
		h.kalanHedef = 1;
		h.HedefVuruldu(0, false);
		h.GostergeTazele();
		Assert.Equal((true, 600, 2), (h.basardinPNL.activeSelf, PlayerPrefs.GetInt("totalXP"), ReklamIsleri.shown));
		Heli.GetComponent<DamageManager>().HP = 0;
		h.GostergeTazele();
		Assert.True(h.oldunPNL.activeSelf);
		Assert.Equal(4, ReklamIsleri.shown);
		// After the loss, the scene reloads by itself between frame 146 and frame 155, seen as a
		// new instance in son.
		Kare(145);
		Assert.Same(h, son);
		Kare(10);
		Assert.NotSame(h, son);
	}

	[Fact]
	public void DuraklatDevamMenuVeYenidenYukle ()
	{
		HeliKayma h = Gorev();
		Transform rotor = Heli.GetComponent<Rotor>().onRot;
		// Pause hides the first launcher's crosshair, shows the pause panel and stops time, so the
		// rotor angle stays put for five frames. Resume undoes all three, and the rotor turns
		// again.
		h.PauseV();
		float aci = rotor.localEulerAngles.y;
		Kare(5);
		Assert.Equal((false, true, 0f, aci), (Silahlar[0].ShowCrosshair, h.pausePNL.activeSelf, Time.timeScale, rotor.localEulerAngles.y));
		h.ResumeV();
		Kare();
		Assert.Equal((true, false, 1f), (Silahlar[0].ShowCrosshair, h.pausePNL.activeSelf, Time.timeScale));
		Assert.NotEqual(aci, rotor.localEulerAngles.y);
		// ReloadScene rebuilds seh_0 through Kur at once, without a frame, and MenuV on the new
		// instance loads Magaza.
		h.ReloadScene();
		Assert.NotSame(h, son);
		son.MenuV();
		Assert.Equal("Magaza", Application.loadedLevelName);
	}
}
