// Stand-in for the Unity engine (UnityEngine): Transform without rotation of children.
// World position = parent position + parent scale x local position.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		Vector3 scale = new Vector3(1, 1, 1);
		Quaternion rot = Quaternion.identity;

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		/// <summary>
		/// Unity's rotation is a world rotation that includes the parents' rotations. This getter
		/// and setter read and write only this transform's own stored value.
		/// </summary>
		public Quaternion rotation { get { return rot; } set { rot = value; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? scale : Vector3.Scale(parentTransform.lossyScale, scale); }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, local); }
			set
			{
				if (parentTransform == null) { local = value; return; }
				Vector3 p = parentTransform.position, s = parentTransform.lossyScale;
				local = new Vector3(Divide(value.x - p.x, s.x, local.x), Divide(value.y - p.y, s.y, local.y), Divide(value.z - p.z, s.z, local.z));
			}
		}

		/// <summary>Re-parenting keeps the world position and scale, as in Unity.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position, worldScale = lossyScale;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				Vector3 s = value == null ? new Vector3(1, 1, 1) : value.lossyScale;
				scale = new Vector3(Divide(worldScale.x, s.x, scale.x), Divide(worldScale.y, s.y, scale.y), Divide(worldScale.z, s.z, scale.z));
				position = world;
			}
		}

		/// <summary>Moves along the object's own axes (turned by its rotation), in world units.</summary>
		public void Translate(Vector3 translation) { position = position + rot * translation; }

		static float Divide(float value, float by, float keep) { return by == 0 ? keep : value / by; }

		internal void Collect(List<GameObject> into)
		{
			into.Add(gameObject);
			foreach (Transform c in children) c.Collect(into);
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Transform t = (Transform)source;
			local = t.local; scale = t.scale; rot = t.rot;
		}
	}
}
