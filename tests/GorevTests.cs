using UnityEngine;
using Xunit;

public class GorevTests : Sahne
{
	static HeliKayma son;

	static void HeliKaydet (int silah)
	{
		if (Resources.Load("Heli_" + silah) != null)
			return;
		GameObject heli = O("Heli_" + silah, "Dost");
		heli.AddComponent<Rigidbody>().mass = 1370.34f / 9.81f;
		heli.AddComponent<DamageManager>();
		heli.AddComponent<Hareket>();
		Rotor rotor = heli.AddComponent<Rotor>();
		rotor.onRot = P<Transform>("onRot", heli.transform);
		rotor.arkaRot = P<Transform>("arkaRot", heli.transform);
		GameObject gun = O("GunHandle", "GunHandle", heli.transform);
		gun.AddComponent<GunHanddle>();
		gun.AddComponent<WeaponController>().WeaponLists = new[] { P<WeaponLauncher>("top", gun.transform), P<WeaponLauncher>("roket", gun.transform) };
		O("camTarOn", "camTarOn", heli.transform).transform.localPosition = new Vector3(0, 2, 5);
		O("camTarArka", "camTarArka", heli.transform).transform.localPosition = new Vector3(0, 5, -15);
		Resources.Register("Heli_" + silah, heli);
	}

	static void Kur ()
	{
		Magaza.ReklamKaydet();
		HeliKaydet(PlayerPrefs.GetInt("secilenSilah"));
		HeliKayma h = son = P<HeliKayma>("HeliKayma");
		h.ANA = O("ANA");
		h.canLBL = P<UILabel>("canLBL");
		h.hedefLBL = P<UILabel>("hedefLBL");
		h.roketLBL = P<UILabel>("roketLBL");
		h.basardinPNL = O("basardinPNL");
		h.oldunPNL = O("oldunPNL");
		h.pausePNL = O("pausePNL");
		h._hedefSiyah = P<UISprite>("_hedefSiyah");
		h.artiXPLBL0 = P<UILabel>("artiXPLBL0");
		h.artiXPLBL0.gameObject.AddComponent<ArtixKay>()._HeliKayma = h;
		h.artiXPLBL0.gameObject.SetActive(false);
		O("kanSPR", "KanSPR").AddComponent<UISprite>();
		GameObject kamera = O("MainCamera", "MainCamera", O("kol").transform);
		kamera.AddComponent<Camera>();
		kamera.AddComponent<PlayerCamera>();
		O("zoomSPR").AddComponent<UISprite>().gameObject.AddComponent<ZoomSPR>();
	}

	static HeliKayma Gorev ()
	{
		Application.RegisterScene("seh_0", Kur);
		Application.LoadLevel("seh_0");
		F();
		return son;
	}

	static GameObject Heli { get { return GameObject.FindGameObjectWithTag("Dost"); } }
	static WeaponLauncher[] Silahlar { get { return GameObject.FindGameObjectWithTag("GunHandle").GetComponent<WeaponController>().WeaponLists; } }

	static float Yatay (Vector3 v)
	{
		return (float)System.Math.Sqrt(v.x * v.x + v.z * v.z);
	}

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
		F(10);
		Yakin(0, Vector3.Distance(p, t.position));
		h.IlerGitBas();
		F(10);
		Vector3 d = t.position - p;
		Assert.InRange(d.x * ileri.x + d.y * ileri.y + d.z * ileri.z, 0.2f, 1f);
		Rigidbody govde = Heli.GetComponent<Rigidbody>();
		h.IleriGeriBirak();
		Vector3 hiz = govde.velocity;
		F(5);
		Yakin(hiz.z, govde.velocity.z, 0.001f);
		h.GeriGitBas();
		F(20);
		Assert.True(govde.velocity.x * ileri.x + govde.velocity.z * ileri.z < 0);
		Vector3 aci = t.eulerAngles;
		Input.SetTouches(Dokun(TouchPhase.Moved, 1000, 100, 50, 50));
		F();
		Assert.Equal(aci.y, t.eulerAngles.y, 2);
		Input.SetTouches(Dokun(TouchPhase.Moved, 100, 100, 50, 50));
		F();
		Yakin(1, (t.eulerAngles.y - aci.y + 360) % 360);
		Yakin(aci.x - 1, t.eulerAngles.x);
		Input.SetTouches();
		t.eulerAngles = new Vector3(0, 0, 30);
		Transform rotor = Heli.GetComponent<Rotor>().onRot;
		float donus = rotor.localEulerAngles.y;
		F();
		Yakin(28.5f, t.eulerAngles.z, 0.1f);
		Yakin((donus + 10) % 360, rotor.localEulerAngles.y, 0.1f);
	}

	[Fact]
	public void IlkDonusHeliyiYerineKoyar ()
	{
		Gorev();
		Transform donus = P<HeliIlkDonus>("donus").transform;
		F(30);
		Yakin(Yatay(new Vector3(-700, 0, -150)), Yatay(Heli.transform.position), 0.1f);
		YuzuBakar(Heli.transform, donus.position);
	}

	[Fact]
	public void AtesTopVeRoketleSurer ()
	{
		HeliKayma h = Gorev();
		h.AtesEt();
		F(3);
		h.AtesKes();
		F(2);
		h.AtesEt2();
		F(2);
		h.AtesKes();
		Assert.Equal((3, 2), (Silahlar[0].shotsFired, Silahlar[1].shotsFired));
		for (int i = 0; i < 26; i++)
			h.RoketAzalt();
		Assert.Equal("0", h.roketLBL.text);
		h.AtesEt2();
		F(2);
		Assert.Equal(2, Silahlar[1].shotsFired);
	}

	[Fact]
	public void ZoomGorunumuDegistirir ()
	{
		PlayerPrefs.SetInt("secilenDurbun", 4);
		HeliKayma h = Gorev();
		Transform kamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		Transform on = GameObject.FindGameObjectWithTag("camTarOn").transform;
		h.ZoomYap();
		Yakin(0, Vector3.Distance(on.position, kamera.position));
		Assert.Equal((on, 20f, 0.5f, true), (kamera.GetComponent<PlayerCamera>().target, kamera.GetComponent<Camera>().fieldOfView, Heli.GetComponent<Hareket>().harCrp, h._hedefSiyah.enabled));
		Yakin(29, GameObject.FindGameObjectWithTag("GunHandle").transform.localEulerAngles.x);
		h.ZoomYap();
		Transform arka = GameObject.FindGameObjectWithTag("camTarArka").transform;
		Assert.Equal((arka, 60f, 2f, false), (kamera.GetComponent<PlayerCamera>().target, kamera.GetComponent<Camera>().fieldOfView, Heli.GetComponent<Hareket>().harCrp, h._hedefSiyah.enabled));
		Yakin(32, GameObject.FindGameObjectWithTag("GunHandle").transform.localEulerAngles.x);
		arka.position = arka.position + new Vector3(10, 0, 0);
		Vector3 once = kamera.position;
		F();
		Yakin(0.5f, kamera.position.x - once.x, 0.05f);
		Assert.NotNull(kamera.parent);
		F(100);
		Assert.Null(kamera.parent);
		Assert.Equal("scope4", GameObject.Find("zoomSPR").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void VurusHedefXpVeKanGosterir ()
	{
		PlayerPrefs.SetInt("totalXP", 100);
		HeliKayma h = Gorev();
		UISprite kan = GameObject.FindGameObjectWithTag("KanSPR").GetComponent<UISprite>();
		h.HedefVuruldu(50, false);
		Assert.True(kan.enabled);
		h.HedefVuruldu(20, true);
		Assert.Equal("9", h.hedefLBL.text);
		F();
		Assert.Equal(170, PlayerPrefs.GetInt("totalXP"));
		UILabel arti = GameObject.Find("artiXPLBL0").GetComponent<UILabel>();
		Assert.False(arti.enabled);
		F(26);
		Assert.Equal((true, "+50"), (arti.enabled, arti.text));
		Assert.False(kan.enabled);
		F(100);
		Assert.False(arti);
	}

	[Fact]
	public void CanBitinceKaybederHedefBitinceKazanir ()
	{
		PlayerPrefs.SetInt("totalXP", 100);
		HeliKayma h = Gorev();
		h.kalanHedef = 1;
		h.HedefVuruldu(0, false);
		h.GostergeTazele();
		Assert.Equal((true, 600, 2), (h.basardinPNL.activeSelf, PlayerPrefs.GetInt("totalXP"), ReklamIsleri.shown));
		Heli.GetComponent<DamageManager>().HP = 0;
		h.GostergeTazele();
		Assert.True(h.oldunPNL.activeSelf);
		Assert.Equal(4, ReklamIsleri.shown);
		F(145);
		Assert.Same(h, son);
		F(10);
		Assert.NotSame(h, son);
	}

	[Fact]
	public void DuraklatDevamMenuVeYenidenYukle ()
	{
		HeliKayma h = Gorev();
		Transform rotor = Heli.GetComponent<Rotor>().onRot;
		h.PauseV();
		float aci = rotor.localEulerAngles.y;
		F(5);
		Assert.Equal((false, true, 0f, aci), (Silahlar[0].ShowCrosshair, h.pausePNL.activeSelf, Time.timeScale, rotor.localEulerAngles.y));
		h.ResumeV();
		F();
		Assert.Equal((true, false, 1f), (Silahlar[0].ShowCrosshair, h.pausePNL.activeSelf, Time.timeScale));
		Assert.NotEqual(aci, rotor.localEulerAngles.y);
		h.ReloadScene();
		Assert.NotSame(h, son);
		son.MenuV();
		Assert.Equal("Magaza", Application.loadedLevelName);
	}
}
