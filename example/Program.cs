using System;
using UnityEngine;

/// <summary>
/// The shop scene "Magaza", built in code as the engine would load it: the shop with its labels,
/// sprites and transforms, the message box, the sound manager, and the ad prefab in Resources.
/// </summary>
public class Magaza
{
	public SilahCamKay magaza;
	public MessageBox mesaj;
	public SoundManager ses;
	public static Magaza son;

	public static T Parca<T> (string name, Transform parent = null) where T : Component, new()
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	public static void ReklamKaydet ()
	{
		if (Resources.Load("ReklamPRF") != null)
			return;
		var reklam = new GameObject("ReklamPRF") { tag = "ReklamTAG" };
		reklam.AddComponent<ReklamIsleri>();
		Resources.Register("ReklamPRF", reklam);
	}

	public static MessageBox MesajKutusu ()
	{
		var mesaj = Parca<MessageBox>("MessageBox");
		mesaj.mesajLBL = Parca<UILabel>("mesajLBL", mesaj.transform);
		mesaj.uyariSPR = Parca<UISprite>("uyariSPR", mesaj.transform);
		mesaj.okBTN = Parca<Transform>("okBTN", mesaj.transform).gameObject;
		mesaj.cancelBTN = Parca<Transform>("cancelBTN", mesaj.transform).gameObject;
		return mesaj;
	}

	public static Magaza Kur ()
	{
		ReklamKaydet();
		son = new Magaza { mesaj = MesajKutusu(), ses = Parca<SoundManager>("SoundManager") };
		son.ses.gameObject.AddComponent<AudioSource>();
		son.ses.unlemSes = new AudioClip { name = "unlem" };
		SilahCamKay m = son.magaza = Parca<SilahCamKay>("Magaza");
		m._3dAna = Parca<Transform>("_3dAna");
		m.silahAna = Parca<Transform>("silahAna", m._3dAna);
		m.durbunAna = Parca<Transform>("durbunAna", m._3dAna);
		m.mekanAna = Parca<Transform>("mekanAna", m._3dAna);
		m.loadANA = Parca<Transform>("loadANA");
		m.loadANA.gameObject.SetActive(false);
		m.fiyatLBL = Parca<UILabel>("fiyatLBL");
		m.buyKilitSPR = Parca<UISprite>("buyKilitSPR");
		m.totalXPLBL = Parca<UILabel>("totalXPLBL");
		m.buyLBL = Parca<UILabel>("buyLBL");
		m.PrpsAna = Parca<Transform>("PrpsAna");
		m.PrpsSPR = Parca<UISprite>("PrpsSPR", m.PrpsAna);
		m.PRP_01_LBL = Parca<UILabel>("PRP_01_LBL", m.PrpsAna);
		m.PRP_02_LBL = Parca<UILabel>("PRP_02_LBL", m.PrpsAna);
		m.PRP_03_LBL = Parca<UILabel>("PRP_03_LBL", m.PrpsAna);
		m.PRP_04_LBL = Parca<UILabel>("PRP_04_LBL", m.PrpsAna);
		m.PowerL = Parca<UILabel>("PowerL", m.PrpsAna);
		m.FidelL = Parca<UILabel>("FidelL", m.PrpsAna);
		m.ReloadL = Parca<UILabel>("ReloadL", m.PrpsAna);
		m.CapacityL = Parca<UILabel>("CapacityL", m.PrpsAna);
		return son;
	}
}

public static class Program
{
	public static void Main (string[] args)
	{
		Application.RegisterScene("Magaza", () => Magaza.Kur());
		Application.LoadLevel("Magaza");
		Application.RunFrames(5);
		Yaz();
		foreach (string arg in args)
		{
			Console.WriteLine("> " + arg);
			if (arg == "Escape")
				Input.PressKey(KeyCode.Escape);
			else if (!Bas(arg))
				Console.WriteLine("No script in the scene holds " + arg);
			Application.RunFrames(5);
			Yaz();
		}
	}

	static bool Bas (string button)
	{
		if (Application.loadedLevelName != "Magaza")
			return false;
		foreach (MonoBehaviour script in new MonoBehaviour[] { Magaza.son.magaza, Magaza.son.mesaj })
			if (script.gameObject.activeSelf && script.GetType().GetMethod(button) != null)
			{
				script.gameObject.SendMessage(button);
				return true;
			}
		return false;
	}

	static void Yaz ()
	{
		if (Application.quitRequested)
			Console.WriteLine("The game quit.");
		else if (Application.loadedLevelName != "Magaza")
			Console.WriteLine("Level: " + Application.loadedLevelName);
		else
		{
			SilahCamKay m = Magaza.son.magaza;
			Console.WriteLine("Picked: weapon " + (PlayerPrefs.GetInt("secilenSilah") + 1) + ", scope " + (PlayerPrefs.GetInt("secilenDurbun") + 1) + ", map " + (PlayerPrefs.GetInt("secilenMekan") + 1));
			Console.WriteLine("  Total: " + m.totalXPLBL.text + " | Price: " + m.fiyatLBL.text + " | " + (m.buyKilitSPR.enabled ? "Locked" : m.buyLBL.text));
			if (m.PrpsAna.gameObject.activeSelf)
				Console.WriteLine("  " + m.PRP_01_LBL.text + ": " + m.PowerL.text + " | " + m.PRP_02_LBL.text + ": " + m.FidelL.text + " | " + m.PRP_03_LBL.text + ": " + m.ReloadL.text + " | " + m.PRP_04_LBL.text + ": " + m.CapacityL.text);
			if (Magaza.son.mesaj.gameObject.activeSelf)
				Console.WriteLine("  Message: " + Magaza.son.mesaj.mesajLBL.text);
		}
	}
}
