// Stand-in for NGUI's NGUITools: the helper that adds a copy of a prefab under a parent.
using UnityEngine;

public static class NGUITools
{
	/// <summary>Instantiates prefab as a child of parent, at the parent's place and size.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}
}
