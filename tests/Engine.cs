using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine is one static world: tests that use it run one at a time.
[CollectionDefinition("engine", DisableParallelization = true)]
public class EngineCollection { }

/// <summary>Starts a case as a new launch of the game and checks what it logged.</summary>
public static class Game
{
	static Dictionary<FieldInfo, object> statics;

	/// <summary>Empty engine and prefs, the game's statics as at first launch, scenes registered.</summary>
	public static void Reset()
	{
		if (statics == null)
		{
			statics = new Dictionary<FieldInfo, object>();
			foreach (System.Type t in typeof(GlavnaPrviMeni).Assembly.GetTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) statics[f] = f.GetValue(null);
		}
		foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
		Host.Reset();
		Scenes.RegisterAll();
	}

	/// <summary>Reset, then load a scene and run its first frames.</summary>
	public static void Load(string scene, int frames = 3)
	{
		Reset();
		Host.LoadScene(scene);
		Host.Step(frames);
	}

	/// <summary>No exception and no message without its receiver was logged.</summary>
	public static void AssertCleanLog()
	{
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception") || l.Contains("has no receiver"));
	}

	public static bool Active(string name) { return GameObject.Find(name) != null; }
}
