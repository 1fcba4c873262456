// Stand-in for the Unity engine (UnityEngine): the host's handles, which are not Unity API.
// The host builds scenes in code, steps frames (fixed 1/60 s), feeds input and reads the log and
// the Android activity calls the game made.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1f / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<MonoBehaviour> deferred = new List<MonoBehaviour>();
		internal static int deferDepth;
		internal static int frameCount;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		static string pendingScene;
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

		/// <summary>Every line the game logged (errors start with "Error: ", warnings with "Warning: ").</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Every call the game made on the Android activity, as "Name" or "Name(arg)".</summary>
		public static readonly List<string> ActivityCalls = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static RuntimePlatform Platform = RuntimePlatform.Android;
		public static int SystemMemorySize = 1024;

		/// <summary>Empties the scene, the log, input, time, prefs (kept in prefsPath, else a temporary file)
		/// and the outside stand-ins, so that a run starts as on a new install.</summary>
		public static void Reset(string prefsPath = null)
		{
			foreach (Coroutine c in coroutines) c.done = true;
			foreach (GameObject go in objects) go.destroyed = true;
			foreach (MonoBehaviour b in behaviours) b.destroyed = true;
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); deferred.Clear();
			scenes.Clear(); sceneNames.Clear(); pendingScene = null; deferDepth = 0; frameCount = 0;
			Log.Clear(); ActivityCalls.Clear(); QuitRequested = false;
			Platform = RuntimePlatform.Android; SystemMemorySize = 1024;
			Time.Reset(); Input.Reset(); Random.Reset();
			Application.loadedLevelName = string.Empty;
			Resources.loaded.Clear();
			PlayerPrefs.Reset(prefsPath);
			UnityAds.HostReset(); AdColony.HostReset(); Moga_Input.HostReset();
		}

		public static void RegisterScene(int index, string name, Action build)
		{
			sceneNames[index] = name;
			scenes[name] = build;
		}

		internal static string SceneName(int index)
		{
			string name;
			if (!sceneNames.TryGetValue(index, out name)) throw new ArgumentException("No scene registered with index " + index);
			return name;
		}

		internal static void RequestLoad(string name)
		{
			if (!scenes.ContainsKey(name)) throw new ArgumentException("No scene registered with name " + name);
			pendingScene = name;
		}

		/// <summary>Loads a scene at once: drops every object not kept by DontDestroyOnLoad, then
		/// runs the scene's builder; Awake and OnEnable run after the whole scene is built.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keptOnLoad && !go.isAsset) DestroyNow(go);
			Application.loadedLevelName = name;
			Build(scenes[name]);
		}

		public static void LoadScene(int index) { LoadScene(SceneName(index)); }

		/// <summary>Runs code that creates objects as a scene or prefab would: Awake and OnEnable of
		/// the behaviours added inside run once the code has wired them.</summary>
		public static void Build(Action build)
		{
			deferDepth++;
			try { build(); }
			finally { deferDepth--; }
			if (deferDepth == 0) RunDeferred();
		}

		internal static void RunDeferred()
		{
			while (deferred.Count > 0)
			{
				MonoBehaviour b = deferred[0];
				deferred.RemoveAt(0);
				if (!b.destroyed && b.gameObject.activeInHierarchy) b.Activate();
			}
		}

		/// <summary>A template object outside the scene (a prefab): not found, not updated.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		/// <summary>Finds an object by name, inactive ones too (the host's view of the scene).</summary>
		public static GameObject FindAny(string name)
		{
			foreach (GameObject go in objects) if (go.name == name && go.InScene) return go;
			return null;
		}

		/// <summary>One frame: Start, FixedUpdate, Update, coroutines, LateUpdate, destroys, level
		/// load, then the one-frame input edges are cleared.</summary>
		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				frameCount++;
				Time.Advance();
				foreach (MonoBehaviour b in behaviours.ToArray())
					if (!b.started && b.awoken && Runs(b)) { b.started = true; CallMessage(b, "Start"); }
				if (Time.timeScale > 0) Each("FixedUpdate");
				Each("Update");
				foreach (Coroutine c in coroutines.ToArray()) if (!c.done && c.Ready()) c.Advance();
				coroutines.RemoveAll(c => c.done);
				Each("LateUpdate");
				while (destroyQueue.Count > 0)
				{
					Object o = destroyQueue[0];
					destroyQueue.RemoveAt(0);
					DestroyNow(o);
				}
				if (pendingScene != null) LoadScene(pendingScene);
				Input.EndFrame();
				Moga_Input.EndFrame();
				if (QuitRequested) return;
			}
		}

		/// <summary>Steps frames for that many seconds of real time.</summary>
		public static void Wait(float seconds) { Step(Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 0.001f))); }

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>Behaviours enabled during the pass wait for the next frame's, as in Unity.</summary>
		static void Each(string message)
		{
			foreach (MonoBehaviour b in behaviours.FindAll(x => x.started && Runs(x)))
				if (Runs(b)) CallMessage(b, message);
		}

		/// <summary>OnApplicationPause(paused) to every active behaviour, as the phone sends it.</summary>
		public static void ApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (Runs(b))
				{
					MethodInfo m = FindMethod(b.GetType(), "OnApplicationPause", paused);
					if (m != null) Invoke(b, m, paused);
				}
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if ((object)go != null)
			{
				List<GameObject> tree = new List<GameObject>();
				go.transform.Collect(tree);
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToArray()) DestroyComponent(c);
				foreach (GameObject g in tree) { g.destroyed = true; objects.Remove(g); }
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				return;
			}
			Component comp = o as Component;
			if (comp != null) { comp.gameObject.components.Remove(comp); DestroyComponent(comp); }
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				b.Deactivate();
				behaviours.Remove(b);
				deferred.Remove(b);
			}
			c.destroyed = true;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines) if (c.owner == owner) c.done = true;
		}

		internal static void CallMessage(MonoBehaviour b, string message)
		{
			MethodInfo m = FindMethod(b.GetType(), message, null);
			if (m != null) Invoke(b, m, null);
		}

		/// <summary>The method of that name, private ones and base classes' included; with an argument,
		/// one taking it is preferred, else one with no parameter (the argument is dropped).</summary>
		internal static MethodInfo FindMethod(Type type, string name, object value)
		{
			string key = type.FullName + ":" + name + ":" + (value == null ? "" : value.GetType().FullName);
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			MethodInfo none = null, one = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 && none == null) none = m;
					else if (ps.Length == 1 && one == null && (value == null || ps[0].ParameterType.IsInstanceOfType(value))) one = m;
				}
			found = value != null ? (one ?? none) : (none ?? one);
			methodCache[key] = found;
			return found;
		}

		/// <summary>As in Unity, an exception in a script's message or coroutine is logged
		/// ("Exception: ...") and the frame goes on.</summary>
		internal static void LogException(Exception e)
		{
			Log.Add("Exception: " + e.GetType().Name + ": " + e.Message + " at " + (e.StackTrace ?? "").Trim().Split('\n')[0]);
		}

		/// <summary>Calls a message method; one declared IEnumerator starts as a coroutine.</summary>
		internal static void Invoke(MonoBehaviour b, MethodInfo m, object value)
		{
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? new object[0]
				: new object[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			object result;
			try { result = m.Invoke(b, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException); return; }
			IEnumerator routine = result as IEnumerator;
			if (routine != null) b.StartCoroutine(routine);
		}

		// ---- input ----

		/// <summary>Press and release at a world point (two frames), as a tap on a phone: the mouse
		/// edges and a touch that begins and ends.</summary>
		public static void TapAt(Vector3 world)
		{
			Press(world);
			Release(world);
		}

		/// <summary>Taps the centre of the named active object.</summary>
		public static void Tap(string name) { TapAt(PointOf(name)); }

		public static Vector3 PointOf(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) throw new ArgumentException("No active object named " + name);
			return go.transform.position;
		}

		public static void Press(Vector3 world)
		{
			Input.Feed(ToScreen(world), TouchPhase.Began);
			Step();
		}

		/// <summary>Moves a held press to a world point in frames of at most a world unit.</summary>
		public static void MoveTo(Vector3 world)
		{
			Vector3 from = ToWorld(Input.mousePosition);
			int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(world.x - from.x) + Math.Abs(world.y - from.y)));
			for (int i = 1; i <= steps; i++)
			{
				Vector3 p = Vector3.Lerp(from, world, (float)i / steps);
				Input.Feed(ToScreen(p), TouchPhase.Moved);
				Step();
			}
		}

		public static void Release(Vector3 world)
		{
			Input.Feed(ToScreen(world), TouchPhase.Ended);
			Step();
		}

		/// <summary>Press on the named object, move dx world units, release.</summary>
		public static void Drag(string name, float dx)
		{
			Vector3 start = PointOf(name);
			Press(start);
			Vector3 end = start + new Vector3(dx, 0, 0);
			MoveTo(end);
			Release(end);
		}

		/// <summary>A key released this frame (GetKeyUp), then one frame runs.</summary>
		public static void Key(KeyCode key)
		{
			Input.keysUp.Add(key);
			Step();
		}

		static Vector3 ToScreen(Vector3 world)
		{
			Camera cam = Camera.main;
			return cam == null ? world : cam.WorldToScreenPoint(world);
		}

		static Vector3 ToWorld(Vector3 screen)
		{
			Camera cam = Camera.main;
			return cam == null ? screen : cam.ScreenToWorldPoint(screen);
		}

		/// <summary>New log lines since the last call.</summary>
		public static List<string> TakeLog(ref int seen)
		{
			List<string> lines = Log.GetRange(seen, Log.Count - seen);
			seen = Log.Count;
			return lines;
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		int resumeFrame;
		float resumeTime = float.NegativeInfinity;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

		internal bool Ready()
		{
			if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; return false; }
			return Host.frameCount >= resumeFrame && Time.time >= resumeTime;
		}

		internal void Advance()
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Host.LogException(e); more = false; }
			if (!more) { done = true; return; }
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeFrame = Host.frameCount + 1;
			resumeTime = wait == null ? float.NegativeInfinity : Time.time + wait.seconds;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction { }
}
