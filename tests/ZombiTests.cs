/*
 * Tests the zombie level's Settings and ZombiyeAI scripts by registering Kur as the builder of a
 * "zombi" scene and loading it through Bolum. The assertions cover spawn placement, kill rewards,
 * the win and lose panels, time scale and scene changes. Kur stores the Settings it creates in the
 * static son. Bolum therefore returns the instance from the latest load, and a reload shows up as
 * son changing.
 */
using UnityEngine;
using Xunit;

public class ZombiTests : Sahne
{
	static Settings son;

	static void Kur ()
	{
		Magaza.ReklamKaydet();
		Settings s = son = Parca<Settings>("_DYN");
		s.gameObject.tag = "_DYN";
		s.gameObject.AddComponent<AudioSource>();
		s.OrtamSes = new[] { new AudioClip(), new AudioClip() };
		s.kalanZombieLBL = Parca<UILabel>("kalanZombieLBL");
		s.kalanZombie = Parca<UILabel>("kalanZombie");
		s.artiXPLBL = Parca<UILabel>("artiXPLBL");
		s.kontrolPNL = Nesne("kontrolPNL");
		s.cncPNL = Nesne("cncPNL");
		s.oldunPNL = Nesne("oldunPNL");
		s.basardinPNL = Nesne("basardinPNL");
		// The player starts away from every spawn point so the tests can tell that the level moves
		// it.
		Nesne("Player", "Player").transform.position = new Vector3(0, 0, 50);
		for (int i = 0; i < 5; i++)
		{
			// Five spawn points share the tag "ilk", each with its y rotation equal to its x
			// position (0, 10, ... 40).
			Transform nokta = Nesne("ilk", "ilkN_" + i).transform;
			nokta.position = new Vector3(i * 10, 1, 0);
			nokta.eulerAngles = new Vector3(0, i * 10, 0);
		}
		// Ammo starts with gravity off; the level is expected to turn gravity on.
		Nesne("Ammo", "Ammo").AddComponent<Rigidbody>().useGravity = false;
	}

	static Settings Bolum (int mekan = 0)
	{
		// The chosen map index is stored in PlayerPrefs before loading, so Kur and the level
		// scripts see it during the load.
		PlayerPrefs.SetInt("secilenMekan", mekan);
		Application.RegisterScene("zombi", Kur);
		Application.LoadLevel("zombi");
		Kare();
		return son;
	}

	static ZombiyeAI Zombi ()
	{
		ZombiyeAI z = Parca<ZombiyeAI>("zombi");
		z.gameObject.AddComponent<AudioSource>();
		z.ZombieM = Nesne("ZombieM", "Untagged", z.transform);
		z.bloodPRF = Nesne("bloodPRF", "Untagged", z.transform);
		z.bloodPRF.SetActive(false);
		z.olumSes = new AudioClip();
		Kare();
		return z;
	}

	[Fact]
	public void BaslangicBolumuKurar ()
	{
		Time.timeScale = 0;
		Settings s = Bolum(2);
		// With map 2 the expected counts are 20 zombies and 70 XP, and an earlier timeScale of 0
		// is expected to be reset to 1.
		Assert.Equal(("20", "20", 70, 1f), (s.kalanZombieLBL.text, s.kalanZombie.text, s.artixP, Time.timeScale));
		Transform oyuncu = GameObject.FindGameObjectWithTag("Player").transform;
		Assert.Equal((1f, 0f), (oyuncu.position.y, oyuncu.position.z));
		// The player's y rotation matching its x position shows it was placed on one of the spawn
		// points.
		Yakin(oyuncu.position.x, oyuncu.eulerAngles.y);
		Rigidbody cephane = GameObject.FindGameObjectWithTag("Ammo").GetComponent<Rigidbody>();
		Assert.True(cephane.useGravity);
		Assert.Equal(oyuncu.position.x, cephane.transform.position.x);
		Assert.True(cephane.transform.position.y < 1);
		AudioSource ortam = s.GetComponent<AudioSource>();
		Assert.Contains(ortam.clip, s.OrtamSes);
		Assert.True(ortam.isPlaying);
	}

	[Fact]
	public void ZombiOyuncuyaBakarVeCarpinincaOlur ()
	{
		PlayerPrefs.SetInt("totalXP", 10);
		Settings s = Bolum(1);
		ZombiyeAI z = Zombi();
		z.transform.position = GameObject.FindGameObjectWithTag("Player").transform.position + new Vector3(0, 0, 100);
		Kare();
		// The zombie sits 100 units further along z than the player, so facing the player means a
		// yaw of 180.
		Yakin(180, z.transform.eulerAngles.y);
		z.gameObject.SendMessage("OnTriggerEnter", Carp("Untagged"));
		Assert.True(z.ZombieM.activeSelf);
		z.gameObject.SendMessage("OnTriggerEnter", Carp("Chasis"));
		Assert.Equal((false, true, 1), (z.ZombieM.activeSelf, z.bloodPRF.activeSelf, z.GetComponent<AudioSource>().oneShots.Count));
		// A kill adds 60 XP to the stored 10 for 70 and leaves "9" of map 1's zombies.
		Assert.Equal(("9", 70, true, "+60"), (s.kalanZombieLBL.text, PlayerPrefs.GetInt("totalXP"), s.artiXPLBL.enabled, s.artiXPLBL.text));
		Kare(49);
		Assert.True(z);
		// The dead zombie survives 49 more calls of Kare but is destroyed within the next 2.
		Kare(2);
		Assert.False(z);
		Kare(100);
		Assert.False(s.artiXPLBL.enabled);
		// Setting the remaining count to 1 makes the next kill the last one, which opens the
		// success panel and pauses time.
		s.mevcutZombie = 1;
		Zombi().gameObject.SendMessage("OnTriggerEnter", Carp("Chasis"));
		Assert.Equal((false, true, 0f), (s.kontrolPNL.activeSelf, s.basardinPNL.activeSelf, Time.timeScale));
		Kare(51);
		Assert.Equal(1, ReklamIsleri.shown);
	}

	[Fact]
	public void KaybetmeDonusVeYenidenBaslatma ()
	{
		Settings s = Bolum();
		s.OldunBTN();
		Assert.Equal((false, true, 1, 0f), (s.kontrolPNL.activeSelf, s.oldunPNL.activeSelf, ReklamIsleri.shown, Time.timeScale));
		s.SahneYeniden();
		Assert.NotSame(s, son);
		Input.PressKey(KeyCode.Escape);
		Kare();
		Assert.Equal("Magaza", Application.loadedLevelName);
		s = Bolum();
		Time.timeScale = 0;
		s.MagazayaDon();
		Assert.Equal(("Magaza", 1f), (Application.loadedLevelName, Time.timeScale));
	}
}
