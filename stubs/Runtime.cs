// Stand-in for the Unity 4.6 engine's static services (UnityEngine namespace): Time, Input and KeyCode,
// Screen, Application, Debug, PlayerPrefs (kept in a file in the game folder) and RenderSettings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return Engine.time; } }
		public static float deltaTime { get { return Engine.deltaTime; } }
		public static float timeScale { get { return Engine.timeScale; } set { Engine.timeScale = value; } }
	}

	public enum KeyCode
	{
		None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Space, Tab, Escape, Return, Minus, Equals, Plus, UpArrow, DownArrow, LeftArrow, RightArrow,
		LeftShift, LeftControl, Mouse0, Mouse1, Mouse2, JoystickButton5, JoystickButton9, JoystickButton11
	}

	public static class Input
	{
		static readonly Dictionary<string, KeyCode> names = new Dictionary<string, KeyCode>
		{
			{ "space", KeyCode.Space }, { "tab", KeyCode.Tab }, { "escape", KeyCode.Escape }, { "return", KeyCode.Return },
			{ "-", KeyCode.Minus }, { "=", KeyCode.Equals }, { "+", KeyCode.Plus },
			{ "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow },
		};

		// a key by its Unity name ("e", "escape", "-", "up"...)
		public static KeyCode KeyOf(string name)
		{
			if (names.TryGetValue(name, out KeyCode k)) return k;
			if (name.Length == 1 && name[0] >= 'a' && name[0] <= 'z') return (KeyCode)Enum.Parse(typeof(KeyCode), name.ToUpperInvariant());
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}

		public static bool GetKey(KeyCode key) { return Engine.held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.held.Contains(key) && !Engine.wasHeld.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !Engine.held.Contains(key) && Engine.wasHeld.Contains(key); }
		public static bool GetKey(string name) { return GetKey(KeyOf(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyOf(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(KeyOf(name)); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }

		// Fire1 is the left mouse button or left ctrl
		public static bool GetButton(string button) { return GetKey(KeyCode.Mouse0) || GetKey(KeyCode.LeftControl); }
		/// <summary>
		/// Both button methods ignore the name; Unity looks it up in the input settings and throws
		/// for one not defined.
		/// </summary>
		public static bool GetButtonDown(string button) { return GetKeyDown(KeyCode.Mouse0) || GetKeyDown(KeyCode.LeftControl); }
		/// <summary>
		/// Always 0, so no axis ever moves; Unity reports the input's current value.
		/// </summary>
		public static float GetAxis(string axis) { return 0; }
	}

	public enum CursorMode { }

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 size, where Unity reports the actual window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static bool showCursor;
		public static bool lockCursor;
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, LinuxPlayer }

	public static class Application
	{
		public static string dataPath { get { return Path.Combine(Engine.GameFolder, "Data"); } }
		/// <summary>
		/// Always LinuxPlayer, whatever the host.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
		public static void Quit() { Engine.Log("quit"); Engine.quitting = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log("log " + message); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	// kept in GAME/prefs, one "type key value" line a key, so that a saved game outlives the program
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		internal static void Load()
		{
			values = new Dictionary<string, string>();
			if (!File.Exists(Engine.PrefsFile)) return;
			foreach (string line in File.ReadAllLines(Engine.PrefsFile))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
			}
		}

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in values) sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
			File.WriteAllText(Engine.PrefsFile, sb.ToString());
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t"); }
		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length) { i++; sb.Append(s[i] == 'n' ? '\n' : s[i] == 't' ? '\t' : s[i]); }
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Every set rewrites the whole file at once; Unity keeps changes in memory until Save or
		/// quit.
		/// </summary>
		static void Set(string key, string value) { values[key] = value; Save(); }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return HasKey(key) && int.TryParse(values[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0; }
		public static float GetFloat(string key) { return HasKey(key) && float.TryParse(values[key], NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0; }
		public static string GetString(string key) { return HasKey(key) ? values[key] : ""; }
	}
}
