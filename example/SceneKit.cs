using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Small helpers for the scene builders: objects, buttons with box colliders, and Fill, which
/// gives every public field that a scene only needs to exist an object of its own.
/// </summary>
public static partial class Scenes
{
	/// <summary>An active object under parent (null: at the root), at that local position.</summary>
	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A tappable object: a box collider of w by h world units (the transform's scale).</summary>
	public static GameObject Button(string name, GameObject parent, float x, float y, float w = 2, float h = 1, float z = 0)
	{
		GameObject go = Obj(name, parent, x, y, z);
		go.transform.localScale = new Vector3(w, h, 1);
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>An object holding a script.</summary>
	public static T Script<T>(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) where T : Component
	{
		return Obj(name, parent, x, y, z).AddComponent<T>();
	}

	public static TextMesh Text(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<TextMesh>();
	}

	/// <summary>The scene's orthographic camera, looking down +z from z = -10.</summary>
	public static Camera MainCamera(float size = 10, float x = 0, float y = 0)
	{
		Camera cam = Script<Camera>("Main Camera", null, x, y, -10);
		cam.orthographicSize = size;
		return cam;
	}

	/// <summary>A screen's gamepad child (its *Moga script) with n highlights, off at first.</summary>
	public static GameObject Moga<T>(GameObject ekran, int n) where T : Component
	{
		T moga = Script<T>(typeof(T).Name, ekran);
		GameObject[] dugmici = new GameObject[n];
		for (int i = 0; i < n; i++) { dugmici[i] = Obj("Moga" + i, moga.gameObject); dugmici[i].SetActive(false); }
		typeof(T).GetField("MogaDugmici").SetValue(moga, dugmici);
		return moga.gameObject;
	}

	/// <summary>Every public field of the script still unset gets a child object named as the
	/// field (GameObject, Transform, TextMesh, AudioSource, Renderer; arrays are left alone).</summary>
	public static T Fill<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.DeclaringType.Assembly != script.GetType().Assembly) continue;
			object value = f.GetValue(script);
			if (value != null && !(value is UnityEngine.Object && (UnityEngine.Object)value == null)) continue;
			Type t = f.FieldType;
			if (t == typeof(GameObject)) f.SetValue(script, Obj(f.Name, script.gameObject));
			else if (t == typeof(Transform)) f.SetValue(script, Obj(f.Name, script.gameObject).transform);
			else if (t == typeof(TextMesh) || t == typeof(AudioSource) || t == typeof(Renderer))
				f.SetValue(script, Obj(f.Name, script.gameObject).AddComponent(t));
		}
		return script;
	}
}
