// Stand-in for the engine's Time, Input, Debug, Application, PlayerPrefs and Resources (no engine here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, smoothDeltaTime;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		internal static void Reset() { time = deltaTime = smoothDeltaTime = 0f; timeScale = 1f; }
	}

	/// <summary>Input as the host sets it for each frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		static readonly bool[] down = new bool[3], held = new bool[3], up = new bool[3];
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		/// <summary>The host: the left button goes down this frame.</summary>
		public static void PressMouse() { down[0] = held[0] = true; }
		/// <summary>The host: the left button comes up this frame.</summary>
		public static void ReleaseMouse() { held[0] = false; up[0] = true; }
		/// <summary>The host: a key is down for this frame.</summary>
		public static void PressKey(KeyCode key) { keys.Add(key); keysDown.Add(key); }

		internal static void EndFrame()
		{
			down[0] = up[0] = false;
			// Keys are cleared each frame, so GetKey is true only in the frame PressKey was
			// called, unlike Unity, where it stays true while the key is held.
			keys.Clear(); keysDown.Clear();
		}
		internal static void Reset() { EndFrame(); held[0] = false; touches = new Touch[0]; mousePosition = Vector3.zero; }
	}

	public static class Debug
	{
		static string last;
		static int repeats;

		public static void Log(object message) { Write(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Write("Warning: " + message); }
		public static void LogError(object message) { Write("Error: " + message); }

		/// <summary>Writes a line; the same line again is counted and written once with its count.</summary>
		static void Write(string line)
		{
			if (line == last) { repeats++; return; }
			Flush();
			last = line;
			Console.WriteLine(line);
		}

		public static void Flush()
		{
			if (repeats > 0) Console.WriteLine("  (the line above " + (repeats + 1) + " times)");
			repeats = 0;
			last = null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static void LoadLevel(string name)
		{
			if (!EngineHost.CanBuild(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded"); return; }
			EngineHost.RequestLoad(name);
		}
		public static bool CanStreamedLevelBeLoaded(string name) { return EngineHost.CanBuild(name); }
		public static void OpenURL(string url) { Console.WriteLine("[open url] " + url); }
		public static void ExternalEval(string script) { Console.WriteLine("[page eval] " + script); }
		public static void ExternalCall(string functionName, params object[] args) { Console.WriteLine("[page call] " + functionName + "(" + string.Join(", ", args) + ")"); }
		public static void Quit() { Console.WriteLine("[quit]"); EngineHost.QuitRequested = true; }
		internal static void Reset() { loadedLevelName = ""; internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; }
	}

	/// <summary>Kept in memory; read from and written to a plain file when the host names one.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		public static void UseFile(string path)
		{
			file = path;
			values.Clear();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.IndexOf('=');
					if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
				}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v; return values.TryGetValue(key, out v) ? (int)float.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { string v; return values.TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

		/// <summary>
		/// Each set writes the whole file at once, while Unity writes its prefs only on Save or
		/// when the application quits.
		/// </summary>
		static void Set(string key, string value) { values[key] = value; Save(); }
		static void Save()
		{
			if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
		internal static void Reset() { values.Clear(); file = null; }
	}

	public static class Resources
	{
		/// <summary>A TextAsset from Resources/path.json or .txt beside the program; null otherwise (no art ships).</summary>
		public static Object Load(string path)
		{
			foreach (string ext in new[] { ".json", ".txt" })
			{
				string f = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
				if (File.Exists(f)) return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(f) };
			}
			return null;
		}
		public static Object Load(string path, Type type) { Object o = Load(path); return type.IsInstanceOfType(o) ? o : null; }
	}
}
