// Stand-in for the Unity engine (UnityEngine): Time, Input, Screen, Application, Resources,
// PlayerPrefs, Debug, Cursor and GUI. Plain replacement; members marked "host side" let the start
// and the tests run frames, set input, register scenes and resources, and read what was opened.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		internal static double time;
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<string> buttons = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] touchList = new Touch[0];

		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButton (string buttonName) { return buttons.Contains(buttonName); }
		public static float GetAxis (string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return touchList; } }
		public static Touch GetTouch (int index) { return touchList[index]; }

		// host side: the key counts as pressed for the next frame only
		public static void PressKey (KeyCode key) { keysDown.Add(key); }
		// host side
		public static void SetButton (string buttonName, bool held)
		{
			if (held)
				buttons.Add(buttonName);
			else
				buttons.Remove(buttonName);
		}
		// host side
		public static void SetAxis (string axisName, float value) { axes[axisName] = value; }
		// host side
		public static void SetTouches (params Touch[] list) { touchList = list; }
		// host side: no key, button, axis or touch
		public static void Clear ()
		{
			keysDown.Clear();
			buttons.Clear();
			axes.Clear();
			touchList = new Touch[0];
		}

		internal static void EndFrame () { keysDown.Clear(); }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public enum SystemLanguage { Arabic, Chinese, English, French, German, Italian, Russian, Spanish, Turkish }

	public static class Application
	{
		static readonly List<string> levels = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get { return levels.IndexOf(loadedLevelName); } }
		// host side: what Quit and OpenURL were asked for
		public static bool quitRequested { get; private set; }
		public static readonly List<string> openedURLs = new List<string>();

		public static SystemLanguage systemLanguage
		{
			get
			{
				string language = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
				return Enum.TryParse(language, out SystemLanguage found) ? found : SystemLanguage.English;
			}
		}

		public static void LoadLevel (string name)
		{
			if (Scene.inFrame)
				Scene.levelToLoad = name;
			else
				Load(name);
		}

		public static void LoadLevel (int index) { LoadLevel(levels[index]); }
		public static void LoadLevelAsync (string levelName) { LoadLevel(levelName); }
		public static void Quit () { quitRequested = true; }
		public static void OpenURL (string url) { openedURLs.Add(url); }

		// host side: the builder makes the level's objects whenever that level is loaded
		public static void RegisterScene (string name, Action builder)
		{
			builders[name] = builder;
			if (!levels.Contains(name))
				levels.Add(name);
		}

		// host side: runs frames of 0.02 s each
		public static void RunFrames (int count = 1)
		{
			for (int i = 0; i < count; i++)
				Scene.Frame();
		}

		// host side: forgets a Quit and the opened addresses
		public static void ClearRequests ()
		{
			quitRequested = false;
			openedURLs.Clear();
		}

		internal static void Load (string name)
		{
			Scene.Clear();
			if (!levels.Contains(name))
				levels.Add(name);
			loadedLevelName = name;
			if (builders.TryGetValue(name, out Action build))
				build();
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

		public static Object Load (string path) { return Load(path, typeof(Object)); }
		public static T Load<T> (string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load (string path, Type systemTypeInstance)
		{
			return registered.TryGetValue(path, out Object o) && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}

		// host side: a prefab registered here is kept out of the scene
		public static void Register (string path, Object asset)
		{
			registered[path] = asset;
			if (asset is GameObject go)
				Scene.Remove(go);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt (string key) { return saved.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat (string key) { return saved.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static void SetInt (string key, int value) { saved[key] = value; }
		public static void SetFloat (string key, float value) { saved[key] = value; }
		public static void DeleteAll () { saved.Clear(); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
		public static CursorLockMode lockState { get; set; }
	}

	public static class GUI
	{
		// host side: what was drawn
		public static readonly List<(Rect position, Texture2D image)> drawn = new List<(Rect, Texture2D)>();

		public static void DrawTexture (Rect position, Texture2D image) { drawn.Add((position, image)); }
	}
}
