// Stand-in for the Unity engine (UnityEngine): camera, physics and the plain data components
// (nothing is drawn or heard; the values are kept for the scripts and the host to read).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Orthographic camera looking down +z; orthographicSize is half the screen's height in
	/// world units. Camera.main is the first active camera.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 10f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
					if (go.activeInHierarchy)
					{
						Camera c = go.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}

		float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (screen.x - Screen.width / 2f) * UnitsPerPixel,
				p.y + (screen.y - Screen.height / 2f) * UnitsPerPixel, p.z + screen.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 p = transform.position;
			return new Vector3((world.x - p.x) / UnitsPerPixel + Screen.width / 2f,
				(world.y - p.y) / UnitsPerPixel + Screen.height / 2f, world.z - p.z);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			Vector3 origin = ScreenToWorldPoint(new Vector3(screen.x, screen.y, 0));
			return new Ray(origin, Vector3.forward);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		/// <summary>Against the enabled box colliders of active objects (box = the transform's scale
		/// times the collider's size); the nearest hit wins. Rays run along +z.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (GameObject go in Host.objects)
			{
				if (!go.activeInHierarchy) continue;
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled) continue;
				Vector3 c = go.transform.position + Vector3.Scale(go.transform.lossyScale, box.center);
				Vector3 half = Vector3.Scale(go.transform.lossyScale, box.size) * 0.5f;
				if (System.Math.Abs(ray.origin.x - c.x) > System.Math.Abs(half.x) || System.Math.Abs(ray.origin.y - c.y) > System.Math.Abs(half.y)) continue;
				float near = c.z - System.Math.Abs(half.z), far = c.z + System.Math.Abs(half.z);
				if (far < ray.origin.z) continue;
				float distance = System.Math.Max(0, near - ray.origin.z);
				if (distance > maxDistance || distance >= best) continue;
				best = distance;
				hitInfo = new RaycastHit { transform = go.transform, collider = box, distance = distance, point = ray.origin + Vector3.forward * distance };
			}
			return !float.IsPositiveInfinity(best);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public class Texture : Object { }

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; private set; }
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material own = new Material();
		public Material material { get { return own; } set { own = value; } }

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Renderer r = (Renderer)source;
			enabled = r.enabled;
			own = new Material { color = r.own.color, mainTexture = r.own.mainTexture };
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		/// <summary>How many times Play was called (the host reads it).</summary>
		public int playCount;
		public bool isPlaying { get; private set; }
		public void Play() { playCount++; isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = { new Vector3(-0.5f, -0.5f, 0), new Vector3(0.5f, 0.5f, 0), new Vector3(0.5f, -0.5f, 0), new Vector3(-0.5f, 0.5f, 0) };
		public Vector2[] uv = { new Vector2(0, 0), new Vector2(1, 1), new Vector2(1, 0), new Vector2(0, 1) };
	}

	public class MeshFilter : Component
	{
		Mesh own = new Mesh();
		public Mesh mesh { get { return own; } set { own = value; } }

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Mesh m = ((MeshFilter)source).own;
			own = new Mesh { vertices = (Vector3[])m.vertices.Clone(), uv = (Vector2[])m.uv.Clone() };
		}
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float normalizedTime;
		public int layer;
		public float length = 1f;
		public bool enabled;
		/// <summary>Where the clip leaves its object's local position (a host setting; null: nowhere).</summary>
		public Vector3? endLocalPosition;
	}

	/// <summary>Legacy animation: keeps the clips' states and which were played; a clip moves its
	/// object only to the end local position set on its state.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>Names of the clips played, in order (the host reads it).</summary>
		public List<string> played = new List<string>();

		public AnimationState this[string clip]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(clip, out s)) states[clip] = s = new AnimationState { name = clip };
				return s;
			}
		}

		public bool Play(string clip)
		{
			this[clip].enabled = true;
			played.Add(clip);
			if (this[clip].endLocalPosition.HasValue) transform.localPosition = this[clip].endLocalPosition.Value;
			return true;
		}

		public void Stop() { foreach (AnimationState s in states.Values) s.enabled = false; }
		public void Stop(string clip) { this[clip].enabled = false; }
		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.enabled) return true; return false; } }

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Animation a = (Animation)source;
			enabled = a.enabled;
			foreach (KeyValuePair<string, AnimationState> kv in a.states)
				states[kv.Key] = new AnimationState { name = kv.Key, speed = kv.Value.speed, normalizedTime = kv.Value.normalizedTime, layer = kv.Value.layer, length = kv.Value.length, endLocalPosition = kv.Value.endLocalPosition };
		}
	}
}
