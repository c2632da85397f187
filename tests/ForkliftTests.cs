/*
 * Checks the level menu, the lock and done marks, the pedal and camera buttons, the steering
 * wheel, the goal trigger and the end-of-game buttons. Each test builds only the objects a script
 * reads, using the Sahne helpers. It then sends messages the way the UI would, runs frames, and
 * reads PlayerPrefs, the loaded level name and object state. Sahne clears the save before every
 * test, so each test sets the PlayerPrefs it relies on, mostly enSonAcilan, itself.
 */
using UnityEngine;
using Xunit;

public class ForkliftTests : Sahne
{
	/// <summary>
	/// Builds the menu with enSonAcilan at 3 and runs one frame before any button message. The
	/// level rules below are all traced against that 3.
	/// </summary>
	static SahneAc Menu ()
	{
		PlayerPrefs.SetInt("enSonAcilan", 3);
		SahneAc menu = Parca<SahneAc>("SahneAc");
		menu.settingIcon = Nesne("settingIcon");
		menu.gameObject.AddComponent<AnaScr>();
		Kare();
		return menu;
	}

	/// <summary>
	/// Stands in for a level button: a fresh ButonNo carries the wanted number, and its GameObject
	/// goes to the menu's SahneyiAc handler through SendMessage.
	/// </summary>
	static void Ac (SahneAc menu, int no)
	{
		ButonNo buton = Parca<ButonNo>("buton");
		buton.ButonNokac = no;
		menu.gameObject.SendMessage("SahneyiAc", buton.gameObject);
	}

	[Fact]
	public void MenuAcikYaDaSiradakiBolumuAcar ()
	{
		SahneAc menu = Menu();
		// With enSonAcilan at 3, levels 5 and 25 lie more than one past it, so neither loads and
		// the scene stays Bos. Level 4 is exactly the next one: it opens Seh_04, stores 4 as
		// yuklenenSahne and keeps 3 as acilanSahne.
		Ac(menu, 5);
		Ac(menu, 25);
		Assert.Equal(("Bos", false), (Application.loadedLevelName, menu.settingIcon.activeSelf));
		Ac(menu, 4);
		Assert.Equal(("Seh_04", 4, 3, true), (Application.loadedLevelName, PlayerPrefs.GetInt("yuklenenSahne"), PlayerPrefs.GetInt("acilanSahne"), menu.settingIcon.activeSelf));
		// The menu is built again before Escape is pressed; one frame lets it see the key and ask
		// the application to quit.
		Menu();
		Input.PressKey(KeyCode.Escape);
		Kare();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void KilitVeBittiIsaretleri ()
	{
		PlayerPrefs.SetInt("enSonAcilan", 3);
		// Each entry holds a level code, a mark type and whether its sprite must end up shown,
		// traced against enSonAcilan 3. The h mark shows for level 2 but not for 4. The s mark
		// shows for 4 but not for 3.
		var isaretler = new (int kod, string tip, bool gorunur)[] { (2, "h", true), (4, "h", false), (4, "s", true), (3, "s", false) };
		var sprites = new UISprite[4];
		for (int i = 0; i < 4; i++)
		{
			KilitAc k = Parca<KilitAc>("kilit");
			(k.SahneKod, k.tip) = (isaretler[i].kod, isaretler[i].tip);
			sprites[i] = k.gameObject.AddComponent<UISprite>();
			// Every sprite starts in the opposite state, so a pass proves that the single frame
			// set each one.
			sprites[i].enabled = !isaretler[i].gorunur;
		}
		Kare();
		for (int i = 0; i < 4; i++)
			Assert.Equal(isaretler[i].gorunur, sprites[i].enabled);
	}

	[Fact]
	public void GazFrenVeKameraDegisimi ()
	{
		GameObject on = Nesne("camOn", "camOn"), arka = Nesne("camArka", "camArka");
		on.AddComponent<Camera>();
		arka.AddComponent<Camera>();
		GazFren g = Parca<GazFren>("GazFren");
		// After the first frame only the rear camera is on. Each CamBasti swaps the two, so two
		// presses bring back the start.
		Kare();
		Assert.Equal((false, true), (on.activeSelf, arka.activeSelf));
		g.CamBasti();
		Assert.Equal((true, false), (on.activeSelf, arka.activeSelf));
		g.CamBasti();
		Assert.Equal((false, true), (on.activeSelf, arka.activeSelf));
		// The press handlers set the gas and brake flags and the release handlers clear them, each
		// flag independently of the other.
		g.GazaBasti();
		g.FreneBasti();
		Assert.True(g.gazaBasti && g.freneBasti);
		g.GaziBirakti();
		g.FreniBirakti();
		Assert.False(g.gazaBasti || g.freneBasti);
	}

	[Fact]
	public void DireksiyonDonerSinirlanirVeGeriGelir ()
	{
		CarSteeringWheel d = Parca<CarSteeringWheel>("direksiyon");
		d.gameObject.AddComponent<UIWidget>();
		d.camera = Parca<Camera>("kamera");
		// The clamp and the scaled value below are both checked against this limit of 120.
		d.wheelAngleMax = 120;
		Kare();
		// Press then drag turns the wheel to -90. eulerAngles reports the same turn as 270,
		// counted from 0 to 360. Since 90 of the 120 limit is used, the scaled value is 0.75.
		UICamera.lastTouchPosition = new Vector2(640, 460);
		d.gameObject.SendMessage("OnPress", true);
		UICamera.lastTouchPosition = new Vector2(740, 360);
		d.gameObject.SendMessage("OnDrag", Vector2.zero);
		Kare();
		Yakin(-90, d.CurrentAngle);
		Yakin(270, d.transform.eulerAngles.z);
		Yakin(0.75f, d.wheelAngleScaledToOne);
		// This drag asks for more than the limit, so CurrentAngle stops at -120.
		UICamera.lastTouchPosition = new Vector2(641, 200);
		d.gameObject.SendMessage("OnDrag", Vector2.zero);
		Kare();
		Assert.Equal(-120, d.CurrentAngle);
		// After release the wheel eases back and is at 0 within seven frames.
		d.gameObject.SendMessage("OnPress", false);
		Kare(7);
		Assert.Equal(0, d.CurrentAngle);
		Yakin(0, d.transform.eulerAngles.z);
		d.gameObject.SendMessage("OnPress", true);
		UICamera.lastTouchPosition = new Vector2(740, 360);
		d.gameObject.SendMessage("OnDrag", Vector2.zero);
		// reset during a drag zeroes both the angle and the scaled value, and the next frame does
		// not bring the drag back.
		d.reset();
		Kare();
		Assert.Equal((0f, 0f), (d.CurrentAngle, d.wheelAngleScaledToOne));
	}

	/// <summary>
	/// Builds a level that is ready to be won: the car's sound and the goal's own sound are both
	/// playing, an ad object exists, and yuklenenSahne gives this level's number against
	/// enSonAcilan 3.
	/// </summary>
	static HaritayiBuldu Bolum (int yuklenen)
	{
		PlayerPrefs.SetInt("enSonAcilan", 3);
		PlayerPrefs.SetInt("yuklenenSahne", yuklenen);
		Nesne("araba", "Araba").AddComponent<AudioSource>().Play();
		Nesne("reklam", "ReklamTAG").AddComponent<ReklamIsleri>();
		HaritayiBuldu h = Parca<HaritayiBuldu>("hedef");
		h.gameObject.AddComponent<AudioSource>().Play();
		h.ControlsPNL = Nesne("ControlsPNL");
		h.BasardinPNL = Nesne("BasardinPNL");
		h.victory = new AudioClip();
		Kare();
		return h;
	}

	[Fact]
	public void HedefeVarincaKazanirVeSonrakiniAcar ()
	{
		HaritayiBuldu h = Bolum(4);
		// A collider without the Chasis tag changes nothing: the controls stay shown, no ad
		// appears and enSonAcilan stays 3.
		h.gameObject.SendMessage("OnTriggerEnter", Carp("Untagged"));
		Assert.Equal((true, 0, 3), (h.ControlsPNL.activeSelf, ReklamIsleri.shown, PlayerPrefs.GetInt("enSonAcilan")));
		// The Chasis hit ends the level. The car sound stops, one ad shows and time stops. The
		// success panel replaces the controls, the goal's sound stops and the victory clip plays
		// once. enSonAcilan rises to 4 because level 4 is the one after 3.
		h.gameObject.SendMessage("OnTriggerEnter", Carp("Chasis"));
		AudioSource ses = h.GetComponent<AudioSource>();
		Assert.Equal((false, 1, 0f, false, true), (GameObject.FindGameObjectWithTag("Araba").GetComponent<AudioSource>().isPlaying, ReklamIsleri.shown, Time.timeScale, h.ControlsPNL.activeSelf, h.BasardinPNL.activeSelf));
		Assert.Equal((false, h.victory, 4), (ses.isPlaying, ses.oneShots[0].clip, PlayerPrefs.GetInt("enSonAcilan")));
		Application.LoadLevel("Bos");
		// Finishing level 2 in a fresh scene does not lower enSonAcilan, which stays 3.
		Bolum(2).gameObject.SendMessage("OnTriggerEnter", Carp("Chasis"));
		Assert.Equal(3, PlayerPrefs.GetInt("enSonAcilan"));
	}

	[Fact]
	public void OyunSonuVePaylasimDugmeleri ()
	{
		// From Seh_02 with time stopped, the fail button reloads the same level and the success
		// button goes to Menu; each sets timeScale back to 1. The two share buttons open one URL
		// each.
		Application.LoadLevel("Seh_02");
		OyunBitti o = Parca<OyunBitti>("OyunBitti");
		FaceTwit f = Parca<FaceTwit>("FaceTwit");
		Time.timeScale = 0;
		o.OldunBTNAction();
		Assert.Equal(("Seh_02", 1f), (Application.loadedLevelName, Time.timeScale));
		Time.timeScale = 0;
		o.BasardinBTNAction();
		Assert.Equal(("Menu", 1f), (Application.loadedLevelName, Time.timeScale));
		f.FaceAc();
		f.TwitAc();
		Assert.Equal(2, Application.openedURLs.Count);
	}
}
