// Stand-in for the Unity engine (UnityEngine): time, input, screen, log, levels, resources and prefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>Fixed frames of 1/60 s; time and deltaTime follow timeScale, realtimeSinceStartup does not.</summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }

		internal static void Advance()
		{
			deltaTime = Host.FrameTime * timeScale;
			time += deltaTime;
			realtimeSinceStartup += Host.FrameTime;
		}

		internal static void Reset() { timeScale = 1f; time = 0; deltaTime = 0; realtimeSinceStartup = 0; }
	}

	/// <summary>Input as the host feeds it: one pointer that is both the mouse and touch 0.</summary>
	public static class Input
	{
		static bool held, down, up, touching;
		static Touch touch;
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; private set; }
		/// <summary>
		/// Only button 0 is fed, so this stub always reports false for buttons 1 and 2, unlike
		/// Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static int touchCount { get { return touching ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			if (index != 0 || !touching) throw new ArgumentOutOfRangeException("index");
			return touch;
		}

		internal static void Feed(Vector3 screen, TouchPhase phase)
		{
			mousePosition = new Vector3(screen.x, screen.y, 0);
			down = phase == TouchPhase.Began;
			up = phase == TouchPhase.Ended;
			held = phase != TouchPhase.Ended;
			touching = true;
			touch = new Touch { position = new Vector2(screen.x, screen.y), phase = phase };
		}

		internal static void EndFrame()
		{
			down = up = false;
			keysUp.Clear();
			if (touch.phase == TouchPhase.Ended) touching = false;
			else if (touching) touch.phase = TouchPhase.Stationary;
		}

		internal static void Reset() { held = down = up = touching = false; keysUp.Clear(); mousePosition = Vector3.zero; }
	}

	public static class Screen
	{
		/// <summary>
		/// Unity reports the real window or display size, but this stub always reports 1280 by 720.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		/// <summary>
		/// This stub only stores the value, while Unity uses it to control whether the device may
		/// sleep.
		/// </summary>
		public static int sleepTimeout { get; set; }
	}

	public static class SystemInfo
	{
		public static int systemMemorySize { get { return Host.SystemMemorySize; } }
	}

	/// <summary>Log lines are kept for the host (Host.Log), not printed.</summary>
	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add(Text(message)); }
		public static void LogWarning(object message) { Host.Log.Add("Warning: " + Text(message)); }
		public static void LogError(object message) { Host.Log.Add("Error: " + Text(message)); }
		static string Text(object message) { return message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture); }
	}

	/// <summary>Levels are the scene builders the host registered (Host.RegisterScene); a load takes
	/// effect at the end of the frame.</summary>
	public static class Application
	{
		public static RuntimePlatform platform { get { return Host.Platform; } }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(int index) { Host.RequestLoad(Host.SceneName(index)); }
		public static void LoadLevel(string name) { Host.RequestLoad(name); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Host.RequestLoad(name);
			return new AsyncOperation();
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
			Host.QuitRequested = true;
		}
	}

	/// <summary>Files under Resources/ beside the binaries: images become Textures, .prefab files
	/// empty GameObject templates; null when absent.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(path, out asset)) return asset;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			string file = Path.GetFileName(path);
			if (!Directory.Exists(dir)) return null;
			foreach (string f in Directory.GetFiles(dir, file + ".*"))
			{
				string ext = Path.GetExtension(f).ToLowerInvariant();
				if (ext == ".prefab") asset = new GameObject(file, true);
				else if (ext == ".png" || ext == ".jpg") asset = new Texture { name = file };
				else if (ext == ".xml" || ext == ".txt") asset = new TextAsset(File.ReadAllText(f)) { name = file };
				if ((object)asset != null) break;
			}
			if ((object)asset != null) loaded[path] = asset;
			return asset;
		}

		/// <summary>
		/// Unity frees assets that nothing references. This stub unloads nothing, and assets cached
		/// in the loaded dictionary stay there.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	/// <summary>Kept in a file: $UNITY_PLAYERPREFS, else PlayerPrefs.txt in the user's local data.
	/// Written on Save (and on Application.Quit).</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string path;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null) Load();
				return values;
			}
		}

		static string FilePath
		{
			get
			{
				if (path != null) return path;
				string env = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
				return !string.IsNullOrEmpty(env) ? env
					: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Assembly-CSharp", "PlayerPrefs.txt");
			}
		}

		static void Load()
		{
			values = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Unescape(p[1]), v = Unescape(p[2]);
				if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[key] = v;
			}
		}

		/// <summary>Host: forget all prefs in memory and keep them from now on in that file (else a
		/// temporary one), so that a reset run never writes the player's own prefs.</summary>
		internal static void Reset(string prefsPath)
		{
			values = new Dictionary<string, object>();
			path = prefsPath ?? Path.Combine(Path.GetTempPath(), "PlayerPrefs-" + Environment.ProcessId + ".txt");
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? string.Empty; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static string GetString(string key) { return GetString(key, string.Empty); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t')
					.Append(Escape(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
			}
			string dir = Path.GetDirectoryName(FilePath);
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(FilePath, sb.ToString());
		}

		/// <summary>Host: every key and value, for printing.</summary>
		public static IEnumerable<KeyValuePair<string, object>> All() { return Values; }

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}
	}
}
