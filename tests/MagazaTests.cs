/*
 * Drives the shop scene, the Satinalma screen and the slider screen by sending UI button messages
 * to the scripts. It checks labels, colours, PlayerPrefs and the loaded level. Dukkan loads scene
 * Magaza with Magaza.Kur as its builder and returns the weapon screen from Magaza.son. Each call
 * therefore gives a fresh shop that reads PlayerPrefs again. Magaza.son.mesaj is the message box
 * the purchase prompts appear in.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class MagazaTests : Sahne
{
	static SilahCamKay Dukkan ()
	{
		Application.RegisterScene("Magaza", () => Magaza.Kur());
		Application.LoadLevel("Magaza");
		Kare();
		return Magaza.son.magaza;
	}

	/// <summary>
	/// Messages go out one after another with no frame between them. The two frames at the end let
	/// any handler that waits a frame finish before the asserts.
	/// </summary>
	static void Bas (MonoBehaviour script, params string[] buttons)
	{
		foreach (string button in buttons)
			script.gameObject.SendMessage(button);
		Kare(2);
	}

	[Fact]
	public void IlkAcilisKaydiKurarVeBirKezKurar ()
	{
		// DeleteAll also removes the ilkV that Sahne set, so this first load runs the first-run
		// setup. The second load with 900 XP shows 900, so that setup was not repeated; otherwise
		// totalXP would be back at 200.
		PlayerPrefs.DeleteAll();
		Dukkan();
		Assert.Equal(200, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal(new[] { 1f, 1f, 0.5f }, new[] { PlayerPrefs.GetFloat("_audioAyar"), PlayerPrefs.GetFloat("_musicAyar"), PlayerPrefs.GetFloat("_sensAyar") });
		Assert.Equal(1, PlayerPrefs.GetInt("silahGucu"));
		PlayerPrefs.SetInt("totalXP", 900);
		Dukkan();
		Assert.Equal("900 xP", Magaza.son.magaza.totalXPLBL.text);
	}

	[Fact]
	public void BaslangicDugmeleriBasarVeDukkaniYazar ()
	{
		PlayerPrefs.DeleteAll();
		// Program.Main acts on the button names given as arguments and writes to the console. Its
		// output is captured in a StringWriter, and standard output is restored afterwards with
		// AutoFlush for whatever writes to it later.
		var cikti = new System.IO.StringWriter();
		System.Console.SetOut(cikti);
		Program.Main(new[] { "SagaKay", "SatinAlBTN", "OkBTN", "Yok" });
		System.Console.SetOut(new System.IO.StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
		foreach (string satir in new[] { "Picked: weapon 1", "200 xP | Price: 750 xP | SELECTED", "Price: 800 xP | Locked", "Power: 20", "Message: You do not have enough xP.", "holds Yok" })
			Assert.Contains(satir, cikti.ToString());
	}

	[Fact]
	public void GezinmeFiyatDurumVeOzellikleriGosterir ()
	{
		// Items are numbered from 1 in the slhNN keys, and SolaKay does not move off item 1, so
		// SolaKay then SagaKay lands on item 2 (800, BUY, white). Owning slh03 makes item 3 show
		// SELECT, item 4 shows the lock sprite, and seven more steps reach item 11 at 4340.
		PlayerPrefs.SetInt("totalXP", 1500);
		PlayerPrefs.SetInt("slh03", 1);
		SilahCamKay m = Dukkan();
		Assert.Equal(("750 xP", "SELECTED", Color.yellow), (m.fiyatLBL.text, m.buyLBL.text, m.buyLBL.color));
		Bas(m, "SolaKay", "SagaKay");
		Assert.Equal(("800 xP", "BUY", Color.white, "20", "Power"), (m.fiyatLBL.text, m.buyLBL.text, m.buyLBL.color, m.PowerL.text, m.PRP_01_LBL.text));
		Bas(m, "SagaKay");
		Assert.Equal("SELECT", m.buyLBL.text);
		Bas(m, "SagaKay");
		Assert.True(m.buyKilitSPR.enabled && !m.buyLBL.enabled);
		Bas(m, "SagaKay", "SagaKay", "SagaKay", "SagaKay", "SagaKay", "SagaKay", "SagaKay");
		Assert.Equal("4340 xP", m.fiyatLBL.text);
		// The scope tab opens on its selected first entry at 580. The place tab at 600 hides the
		// property panel. The weapon tab reopens on secilenSilah 2. That key counts from 0, so 2
		// is item 3, owned through slh03, hence SELECTED at 1500.
		Bas(m, "DurbunAcBTN");
		Assert.Equal(("580 xP", "SELECTED", "Max Zoom", "4X"), (m.fiyatLBL.text, m.buyLBL.text, m.PRP_01_LBL.text, m.PowerL.text));
		Bas(m, "MekanAcBTN");
		Assert.Equal("600 xP", m.fiyatLBL.text);
		Assert.False(m.PrpsAna.gameObject.activeSelf);
		PlayerPrefs.SetInt("secilenSilah", 2);
		Bas(m, "SilahAcBTN");
		Assert.Equal(("1500 xP", "SELECTED"), (m.fiyatLBL.text, m.buyLBL.text));
	}

	[Fact]
	public void SatinAlmaMesajKutusuylaOnaylanirYaDaBirakilir ()
	{
		PlayerPrefs.SetInt("totalXP", 2000);
		SilahCamKay m = Dukkan();
		MessageBox kutu = Magaza.son.mesaj;
		// Four steps right reach item 5. Cancel closes the box with nothing spent. OK spends 1700
		// of the 2000 XP, marks slh05 owned, sets secilenSilah to 4 because that key counts from
		// 0, and sets silahGucu to 2.
		Bas(m, "SagaKay", "SagaKay", "SagaKay", "SagaKay", "SatinAlBTN");
		Assert.Equal(("Do you want to buy this item?", "Unlem", true, true), (kutu.mesajLBL.text, kutu.uyariSPR.spriteName, kutu.okBTN.activeSelf, kutu.cancelBTN.activeSelf));
		Bas(kutu, "CancelBTN");
		Assert.Equal((2000, 0, false), (PlayerPrefs.GetInt("totalXP"), PlayerPrefs.GetInt("slh05"), kutu.gameObject.activeSelf));
		Bas(m, "SatinAlBTN");
		Bas(kutu, "OkBTN");
		Assert.Equal((300, 1, 4, 2), (PlayerPrefs.GetInt("totalXP"), PlayerPrefs.GetInt("slh05"), PlayerPrefs.GetInt("secilenSilah"), PlayerPrefs.GetInt("silahGucu")));
		Assert.Equal("SELECTED", m.buyLBL.text);
		// Five more steps reach item 10, which costs more than the 300 left, so the box offers
		// only OK and nothing is bought. Nine steps back reach item 1, already in use: it sets
		// secilenSilah to 0 at once, and power returns to 1 after OK.
		Bas(m, "SagaKay", "SagaKay", "SagaKay", "SagaKay", "SagaKay", "SatinAlBTN");
		Assert.Equal(("You do not have enough xP.", true, false), (kutu.mesajLBL.text, kutu.okBTN.activeSelf, kutu.cancelBTN.activeSelf));
		Bas(kutu, "OkBTN");
		Assert.Equal((300, 0, 2), (PlayerPrefs.GetInt("totalXP"), PlayerPrefs.GetInt("slh10"), PlayerPrefs.GetInt("silahGucu")));
		for (int i = 0; i < 9; i++)
			Bas(m, "SolaKay");
		Bas(m, "SatinAlBTN");
		Assert.Equal(("This item is now in use.", 0), (kutu.mesajLBL.text, PlayerPrefs.GetInt("secilenSilah")));
		Bas(kutu, "OkBTN");
		Assert.Equal(1, PlayerPrefs.GetInt("silahGucu"));
	}

	[Fact]
	public void OncekiKutununIsleyicileriSonrakindeCalismaz ()
	{
		// Two boxes open in turn, first for item 2, which 800 XP would buy, then for item 3. OK on
		// the box now showing must not run the first box's purchase, so XP stays 800 and slh02
		// stays 0.
		PlayerPrefs.SetInt("totalXP", 800);
		SilahCamKay m = Dukkan();
		Bas(m, "SagaKay", "SatinAlBTN", "SagaKay", "SatinAlBTN");
		Bas(Magaza.son.mesaj, "OkBTN");
		Assert.Equal((800, 0), (PlayerPrefs.GetInt("totalXP"), PlayerPrefs.GetInt("slh02")));
	}

	[Theory]
	[InlineData("MekanYukle", "seh_3")]
	[InlineData("MagazaAltin", "MagazaAltin")]
	[InlineData("AyarYukle", "Ayarlar")]
	public void DukkandanCikisSahneYukler (string button, string level)
	{
		// With secilenMekan 3 the place button loads seh_3. Each exit button shows loadANA before
		// leaving.
		PlayerPrefs.SetInt("secilenMekan", 3);
		SilahCamKay m = Dukkan();
		Bas(m, button);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.True(m.loadANA.gameObject.activeSelf);
	}

	[Fact]
	public void EscapeOyundanCikar ()
	{
		// One frame lets the shop see Escape and request quit.
		Dukkan();
		Input.PressKey(KeyCode.Escape);
		Kare();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void YazilarSistemDilineUyar ()
	{
		// With SettInit.isInit false, the next shop picks its language from CurrentUICulture, and
		// it does so only once. With tr-TR the texts are Turkish, and switching to de-DE keeps
		// them. Only after isInit is cleared again does de-DE give English. An unknown key comes
		// back unchanged. The finally block restores the culture.
		CultureInfo kultur = CultureInfo.CurrentUICulture;
		try
		{
			SettInit.isInit = false;
			CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
			Assert.Equal(("SEÇİLDİ", "Güç"), (Dukkan().buyLBL.text, Magaza.son.magaza.PRP_01_LBL.text));
			CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
			Assert.Equal("SEÇİLDİ", Dukkan().buyLBL.text);
			SettInit.isInit = false;
			Assert.Equal("SELECTED", Dukkan().buyLBL.text);
			Assert.Equal("NOKEY", Localization.Get("NOKEY"));
		}
		finally
		{
			CultureInfo.CurrentUICulture = kultur;
		}
	}

	/// <summary>
	/// Builds the message box and the Satinalma screen with its XP label, loading object and two
	/// share buttons, then runs one frame.
	/// </summary>
	static Satinalma AltinDukkani ()
	{
		Magaza.MesajKutusu();
		var s = Parca<Satinalma>("Satinalma");
		s.totalXpLBL = Parca<UILabel>("totalXpLBL");
		s.loadANA = Parca<Transform>("loadANA");
		s.faceBTN = Nesne("faceBTN");
		s.tweetBTN = Nesne("tweetBTN");
		Kare();
		return s;
	}

	[Fact]
	public void AltinDukkaniOdenmeyenAlimdaXpEklemez ()
	{
		// Sahne leaves test payments failing, so buttons 1 and 4 change neither the XP nor the
		// level. After PayForTest(true), button 3 adds 10000, taking 700 to 10700, and returns to
		// Magaza.
		PlayerPrefs.SetInt("totalXP", 700);
		Satinalma s = AltinDukkani();
		Assert.Equal(("700 xP", 4), (s.totalXpLBL.text, IAP.products.Count));
		Bas(s, "SatinalBtn1", "SatinalBtn4");
		Assert.Equal((700, "Bos"), (PlayerPrefs.GetInt("totalXP"), Application.loadedLevelName));
		IAP.PayForTest(true);
		Bas(s, "SatinalBtn3");
		Assert.Equal((10700, "Magaza"), (PlayerPrefs.GetInt("totalXP"), Application.loadedLevelName));
	}

	[Fact]
	public void PaylasimBirKezBesYuzXpVerir ()
	{
		PlayerPrefs.SetInt("totalXP", 100);
		Satinalma s = AltinDukkani();
		// Sharing opens one URL and hides the button at once, but the 500 XP and its message
		// arrive later, within 50 frames. A second press opens nothing and adds nothing. The
		// button is still hidden on a newly built screen, so the once-only state outlives the
		// scene.
		Bas(s, "FacePaylas");
		Assert.Single(Application.openedURLs);
		Assert.False(s.faceBTN.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("totalXP"));
		Kare(50);
		Assert.Equal(600, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal("You won!\n500xP", ((MessageBox)Object.FindObjectOfType(typeof(MessageBox))).mesajLBL.text);
		Bas(s, "FacePaylas");
		Kare(50);
		Assert.Equal((1, 600), (Application.openedURLs.Count, PlayerPrefs.GetInt("totalXP")));
		Application.LoadLevel("Bos");
		Assert.False(AltinDukkani().faceBTN.activeSelf);
	}

	[Fact]
	public void AltinDukkanindanDonulur ()
	{
		// The back button and Escape both return to Magaza.
		Bas(AltinDukkani(), "MagazayaDon");
		Assert.Equal("Magaza", Application.loadedLevelName);
		Application.LoadLevel("Bos");
		AltinDukkani();
		Input.PressKey(KeyCode.Escape);
		Kare();
		Assert.Equal("Magaza", Application.loadedLevelName);
	}

	/// <summary>
	/// Builds three sliders; each one's _AyarTipi is the PlayerPrefs key it loads and saves, and
	/// each has a fill sprite as a child.
	/// </summary>
	static SliderAyar[] Ayarlar ()
	{
		Magaza.MesajKutusu();
		var ayarlar = new SliderAyar[3];
		string[] adlar = { "_audioAyar", "_musicAyar", "_sensAyar" };
		for (int i = 0; i < 3; i++)
		{
			SliderAyar a = ayarlar[i] = Parca<SliderAyar>(adlar[i]);
			a._AyarTipi = adlar[i];
			a.sliderAna = a.gameObject.AddComponent<UISlider>();
			a.parlakSPR = Parca<UISprite>("parlakSPR", a.transform);
			a.loadANA = Nesne("loadANA");
		}
		Kare();
		return ayarlar;
	}

	[Fact]
	public void AyarlarKayittanGelirDolguIzlerVeKaydedilir ()
	{
		PlayerPrefs.SetFloat("_audioAyar", 0.3f);
		PlayerPrefs.SetFloat("_musicAyar", 0.6f);
		PlayerPrefs.SetFloat("_sensAyar", 0.9f);
		// Each slider starts at its saved value. AyariYap copies the slider value into both the
		// fill amount and PlayerPrefs.
		SliderAyar[] a = Ayarlar();
		Assert.Equal(new[] { 0.3f, 0.6f, 0.9f }, new[] { a[0].sliderAna.value, a[1].sliderAna.value, a[2].sliderAna.value });
		a[1].sliderAna.value = 0.2f;
		Bas(a[1], "AyariYap");
		Assert.Equal((0.2f, 0.2f), (a[1].parlakSPR.fillAmount, PlayerPrefs.GetFloat("_musicAyar")));
	}

	[Fact]
	public void SifirlamaSorarVeOnaydaSifirlar ()
	{
		PlayerPrefs.SetInt("totalXP", 900);
		SliderAyar[] a = Ayarlar();
		a[0].sliderAna.value = 0.1f;
		// ResetAll only asks first, and Cancel leaves the XP and the slider as they were. OK sets
		// XP to 0 and puts the sliders back to their first-run values, 1 for sound and 0.5 for
		// _sensAyar, saving them as well. The back button and Escape lead to Magaza, as on the
		// other screens.
		Bas(a[0], "ResetAll");
		Bas((MessageBox)Object.FindObjectOfType(typeof(MessageBox)), "CancelBTN");
		Assert.Equal((900, 0.1f), (PlayerPrefs.GetInt("totalXP"), a[0].sliderAna.value));
		Bas(a[0], "ResetAll");
		Assert.Equal("Do you want to delete all progress?", ((MessageBox)Object.FindObjectOfType(typeof(MessageBox))).mesajLBL.text);
		Bas((MessageBox)Object.FindObjectOfType(typeof(MessageBox)), "OkBTN");
		Assert.Equal((0, 1f, 0.5f), (PlayerPrefs.GetInt("totalXP"), a[0].sliderAna.value, a[2].sliderAna.value));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("_sensAyar"));
		Bas(a[0], "MagazayaDon");
		Assert.Equal("Magaza", Application.loadedLevelName);
		Application.LoadLevel("Bos");
		Ayarlar();
		Input.PressKey(KeyCode.Escape);
		Kare();
		Assert.Equal("Magaza", Application.loadedLevelName);
	}

	[Fact]
	public void SeslerAyarlaCalar ()
	{
		// Volumes come from PlayerPrefs: the shop's Unlem one-shot plays at _audioAyar 0.4, and
		// the ambience plays at _musicAyar 0.7. The six clips are registered under ortam/, and
		// with secilenMekan 4 the ambience picks yagmur. The menu music plays once, and the metal
		// sound is one of the five clips given.
		PlayerPrefs.SetFloat("_audioAyar", 0.4f);
		PlayerPrefs.SetFloat("_musicAyar", 0.7f);
		PlayerPrefs.SetInt("secilenMekan", 4);
		Bas(Dukkan(), "SatinAlBTN");
		Assert.Equal((Magaza.son.ses.unlemSes, 0.4f), Magaza.son.ses.GetComponent<AudioSource>().oneShots[0]);
		foreach (string ad in new[] { "gunduz01", "gunduz02", "gunduz03", "kar", "yagmur", "gece" })
			Resources.Register("ortam/" + ad, new AudioClip { name = ad });
		AudioSource ortam = Parca<AudioSource>("ortam");
		ortam.gameObject.AddComponent<OrtamSes>();
		MenuScr menu = Parca<MenuScr>("menu");
		menu.genelMusic = new AudioClip();
		menu.gameObject.AddComponent<AudioSource>();
		HeliMetal metal = Parca<HeliMetal>("metal");
		metal.MetalSesler = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		metal.gameObject.AddComponent<AudioSource>();
		Kare(3);
		Assert.Equal(("yagmur", true, 0.7f), (ortam.clip.name, ortam.isPlaying, ortam.volume));
		Assert.Single(menu.GetComponent<AudioSource>().oneShots);
		Assert.Contains(metal.GetComponent<AudioSource>().clip, metal.MetalSesler);
		Assert.True(metal.GetComponent<AudioSource>().isPlaying);
	}
}
