// Stand-in for Unity's Transform: parent and children, and a world position that is the parent's
// position plus localPosition (parent rotation and scale are not applied).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only position and rotation are kept here. Unity also changes localScale to keep the world
	/// scale, but this stub leaves localScale as it is.
	/// </summary>
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentT; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			bool was = gameObject.activeInHierarchy;
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; }
			bool now = gameObject.activeInHierarchy;
			if (!was && now) Engine.Activate(gameObject);
			if (was && !now) Engine.Deactivate(gameObject);
		}

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.position + localPosition; }
			set { localPosition = parentT == null ? value : value - parentT.position; }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		internal Transform FindExisting(string childName)
		{
			foreach (Transform c in children) if (c.gameObject.name == childName && !c.destroyed) return c;
			return null;
		}

		/// <summary>Finds a child by path, inactive ones included; a missing one is made empty, as the scene file would hold it.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = t.FindExisting(part);
				if (next == null)
				{
					next = new GameObject(part, gameObject.isTemplate).transform;
					next.SetParent(t, false);
				}
				t = next;
			}
			return t;
		}

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.World ? translation : rotation * translation;
		}
	}
}
