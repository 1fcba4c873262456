// Stand-in for the Unity engine (UnityEngine): objects, components and the GameObject hierarchy.
// Only what the game's scripts call, plus what the host (stubs/UnityEngine/Host.cs) needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value ?? string.Empty; } }

		/// <summary>Deferred to the end of the frame, as in Unity.</summary>
		public static void Destroy(Object obj)
		{
			if ((object)obj != null && !obj.destroyed) Host.destroyQueue.Add(obj);
		}

		public static Object Instantiate(Object original)
		{
			// Unlike Unity, which also accepts a component and returns the matching component of
			// the cloned object, this stub clones only GameObjects and throws ArgumentException
			// for anything else.
			GameObject go = original as GameObject;
			if ((object)go == null) throw new ArgumentException("Instantiate: only GameObjects are cloned here");
			return GameObject.Clone(go, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject;
			if ((object)go == null) throw new ArgumentException("Instantiate: only GameObjects are cloned here");
			return GameObject.Clone(go, position, rotation);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			// Unity keeps only root objects and warns about a child, but this stub marks the root
			// of whatever hierarchy the target belongs to.
			if ((object)go == null && target is Component) go = ((Component)target).gameObject;
			if ((object)go != null) go.transform.root.gameObject.keptOnLoad = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
	}

	public sealed class GameObject : Object
	{
		readonly Transform ownTransform;
		internal readonly List<Component> components = new List<Component>();
		internal bool activeFlag = true;
		internal bool isAsset;
		internal bool keptOnLoad;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			ownTransform = new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			Host.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeFlag; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeFlag) return false;
				Transform p = ownTransform.parentTransform;
				return p == null ? !isAsset : p.gameObject.activeInHierarchy;
			}
		}

		internal bool InScene { get { return !destroyed && !ownTransform.root.gameObject.isAsset; } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				Host.behaviours.Add(b);
				if (Host.deferDepth > 0) Host.deferred.Add(b);
				else if (activeInHierarchy) b.Activate();
			}
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T) return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type) return c;
			return null;
		}

		internal T GetOrAdd<T>() where T : Component
		{
			T c = GetComponent<T>();
			return c != null ? c : AddComponent<T>();
		}

		/// <summary>
		/// Unity's legacy properties return null when the component is missing, but these three add
		/// the component on first access, so they never return null.
		/// </summary>
		public Animation animation { get { return GetOrAdd<Animation>(); } }
		public Renderer renderer { get { return GetOrAdd<Renderer>(); } }
		public GUIText guiText { get { return GetOrAdd<GUIText>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		/// <summary>Sends OnEnable/OnDisable down the hierarchy where activeInHierarchy changes.</summary>
		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			List<GameObject> tree = new List<GameObject>();
			ownTransform.Collect(tree);
			bool[] before = new bool[tree.Count];
			for (int i = 0; i < tree.Count; i++) before[i] = tree[i].activeInHierarchy;
			activeFlag = value;
			for (int i = 0; i < tree.Count; i++)
			{
				GameObject go = tree[i];
				if (go.activeInHierarchy == before[i]) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null) continue;
					if (value) { if (!Host.deferred.Contains(b)) b.Activate(); }
					else b.Deactivate();
				}
			}
		}

		public static GameObject Find(string name)
		{
			// Unity's Find also accepts a path with slashes through the hierarchy, but this stub
			// only compares the whole string with each object's name.
			foreach (GameObject go in Host.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		/// <summary>Calls every method of that name on the object's behaviours, private ones too.
		/// Inactive objects get nothing; a missing receiver logs an error unless not required.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null) continue;
				MethodInfo m = Host.FindMethod(b.GetType(), methodName, value);
				if (m == null) continue;
				received = true;
				Host.Invoke(b, m, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (object " + name + ")");
		}

		/// <summary>Deep copy of a tree with its components; references inside the copy are remapped.</summary>
		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			Host.deferDepth++;
			GameObject copy;
			try
			{
				copy = CopyTree(original, null, map);
				foreach (KeyValuePair<Object, Object> pair in map)
				{
					Component from = pair.Key as Component;
					if (from != null) ((Component)pair.Value).CopyFrom(from, map);
				}
				copy.name = original.name + "(Clone)";
				copy.transform.localPosition = position ?? original.transform.position;
				copy.transform.localScale = original.transform.lossyScale;
				copy.transform.rotation = rotation ?? original.transform.rotation;
			}
			finally { Host.deferDepth--; }
			if (Host.deferDepth == 0) Host.RunDeferred();
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.activeFlag = source.activeFlag;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parentTransform = parent;
			if (parent != null) parent.children.Add(go.transform);
			foreach (Component c in source.components)
				if (!(c is Transform)) map[c] = go.AddComponent(c.GetType());
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public Animation animation { get { return owner.animation; } }
		public Renderer renderer { get { return owner.renderer; } }
		public GUIText guiText { get { return owner.guiText; } }
		public Collider collider { get { return owner.collider; } }

		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { owner.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }

		/// <summary>Copies the instance fields of a component being cloned, remapping references
		/// to objects of the copied tree (arrays included).</summary>
		internal virtual void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			for (Type t = GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					f.SetValue(this, Remap(f.GetValue(source), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if ((object)o != null) { Object mapped; return map.TryGetValue(o, out mapped) ? mapped : o; }
			Array array = value as Array;
			if (array != null && (typeof(Object).IsAssignableFrom(array.GetType().GetElementType()) || array.GetType().GetElementType().IsValueType))
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// In Unity, enabled is a property, and setting it calls OnEnable or OnDisable. Here it is
		/// a plain field, so changing it calls nothing and stops no coroutines.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, onEnableCalled, started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine);
			Host.coroutines.Add(c);
			c.Advance();
			return c;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Host.FindMethod(GetType(), methodName, null);
			return StartCoroutine((IEnumerator)m.Invoke(this, new object[0]));
		}

		internal void Activate()
		{
			if (!awoken) { awoken = true; Host.CallMessage(this, "Awake"); }
			if (!onEnableCalled && enabled && gameObject.activeInHierarchy)
			{
				onEnableCalled = true;
				Host.CallMessage(this, "OnEnable");
			}
		}

		internal void Deactivate()
		{
			Host.StopCoroutines(this);
			if (onEnableCalled) { onEnableCalled = false; Host.CallMessage(this, "OnDisable"); }
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			enabled = ((Behaviour)source).enabled;
		}
	}
}
