/*
 * Base for the test classes. xUnit builds a new instance for each test, so this constructor resets
 * the static state all tests share, and the assembly attribute runs tests one at a time. The
 * helpers build objects, run frames and check floats within a tolerance.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and a save that has had its first run, in English.
/// </summary>
public abstract class Sahne
{
	/// <summary>
	/// Loads Bos before clearing PlayerPrefs, then sets ilkV so shop scenes skip their first-run
	/// setup.
	/// </summary>
	protected Sahne ()
	{
		Application.LoadLevel("Bos");
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("ilkV", 1);
		Time.timeScale = 1;
		Input.Clear();
		Application.ClearRequests();
		ReklamIsleri.shown = 0;
		IAP.PayForTest(false);
		SettInit.isInit = true;
		Localization.language = "English";
		GUI.drawn.Clear();
	}

	protected static T Parca<T> (string name, Transform parent = null) where T : Component, new()
	{
		return Magaza.Parca<T>(name, parent);
	}

	protected static GameObject Nesne (string name, string tag = "Untagged", Transform parent = null)
	{
		GameObject go = Parca<Transform>(name, parent).gameObject;
		go.tag = tag;
		return go;
	}

	protected static void Kare (int frames = 1)
	{
		Application.RunFrames(frames);
	}

	protected static Collider Carp (string tag)
	{
		return Nesne("carpan", tag).AddComponent<Collider>();
	}

	protected static Touch Dokun (TouchPhase phase, float x, float y, float dx = 0, float dy = 0)
	{
		return new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };
	}

	protected static void Yakin (float expected, float actual, float tolerance = 0.01f)
	{
		Assert.InRange(actual, expected - tolerance, expected + tolerance);
	}
}
