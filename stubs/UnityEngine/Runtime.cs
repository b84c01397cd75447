// Stand-in for UnityEngine's runtime services used by the game's scripts: Application, Time, Screen, Input,
// KeyCode, PlayerPrefs (file-backed), Debug, WWW (no network), GUILayout, and UnityEngine.SceneManagement.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate = -1;

		/// <summary>
		/// A fixed identifier, where Unity returns the one set in the player settings.
		/// </summary>
		public static string bundleIdentifier { get { return "com.example.match3"; } }

		/// <summary>
		/// Only reports the address, where Unity opens it in the browser or app registered for it.
		/// </summary>
		public static void OpenURL(string url) { EngineHost.Say("URL: " + url); }
		/// <summary>
		/// Only reports the request, where Unity closes the player.
		/// </summary>
		public static void Quit() { EngineHost.Say("quit"); }
		public static void LoadLevel(string name) { Engine.LoadScene(name); }
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get { return Engine.deltaTime; } }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed portrait size, where Unity reports the current screen or window size.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Menu = 319, Mouse0 = 323, Mouse1 = 324
	}

	// Fed only by EngineHost.PointerDown/Move/Up/KeyDown; each event applies at the next frame.
	public static class Input
	{
		struct Event { public int kind; public Vector3 pos; public KeyCode key; }

		static readonly Queue<Event> queue = new Queue<Event>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static Vector3 m_MousePosition;
		static bool held;
		internal static bool downNow;
		internal static bool upNow;

		internal static void Queue(int kind, Vector3 pos, KeyCode key)
		{
			Event e = new Event();
			e.kind = kind;
			e.pos = pos;
			e.key = key;
			queue.Enqueue(e);
		}

		// A press and a release never land in the same frame.
		internal static void BeginFrame()
		{
			downNow = false;
			upNow = false;
			keysDown.Clear();
			while (queue.Count > 0)
			{
				Event e = queue.Peek();
				if (e.kind == 0)
				{
					if (downNow || upNow) break;
					downNow = true;
					held = true;
					m_MousePosition = e.pos;
				}
				else if (e.kind == 2)
				{
					if (downNow || upNow) break;
					upNow = true;
					held = false;
					m_MousePosition = e.pos;
				}
				else if (e.kind == 1) m_MousePosition = e.pos;
				else keysDown.Add(e.key);
				queue.Dequeue();
			}
		}

		public static Vector3 mousePosition { get { return m_MousePosition; } }
		/// <summary>
		/// Only button 0 is tracked, so other buttons always read false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && downNow; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && upNow; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		/// <summary>
		/// Only "Fire1" is known, tied to the mouse release; Unity reads the Input Manager's
		/// bindings and throws for an undefined name.
		/// </summary>
		public static bool GetButtonUp(string buttonName) { return buttonName == "Fire1" && upNow; }
	}

	// Ints kept in memory and in EngineHost.PrefsFile as "key=value" lines.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != EngineHost.PrefsFile)
				{
					values = new Dictionary<string, string>();
					loadedFrom = EngineHost.PrefsFile;
					if (loadedFrom != null && File.Exists(loadedFrom))
					{
						foreach (string line in File.ReadAllLines(loadedFrom))
						{
							int i = line.IndexOf('=');
							if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			string s;
			int v;
			if (Values.TryGetValue(key, out s) && int.TryParse(s, out v)) return v;
			return defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
			Save();
		}

		static void Save()
		{
			if (loadedFrom == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in Values) lines.Add(p.Key + "=" + p.Value);
			try
			{
				string dir = Path.GetDirectoryName(loadedFrom);
				if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
				File.WriteAllLines(loadedFrom, lines);
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
		}
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Say("log: " + message); }
	}

	// No network here: done at once, with an error.
	public sealed class WWW : IDisposable
	{
		readonly string m_Url;

		public WWW(string url) { m_Url = url; }

		public bool isDone { get { return true; } }
		public string error { get { return "no network"; } }
		public void LoadImageIntoTexture(Texture2D tex) { }
		public void Dispose() { }
	}

	public static class GUILayout
	{
		public static void Space(float pixels) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_Name;

		public string name { get { return m_Name; } }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }

		public static Scene GetActiveScene()
		{
			Scene s = new Scene();
			s.m_Name = Engine.activeScene;
			return s;
		}
	}
}

// Only named in using lines; a namespace exists in an assembly only through a type.
namespace UnityEngine.UI
{
	internal static class Placeholder { }
}
