// Stand-in for the iTween plug-in: MoveTo and ScaleTo. Each call adds an iTween component to the
// object, which moves it in world space (through the waypoints of a path, straight between them)
// or scales it, at an even pace over the time, and removes itself at the end. A new move or scale
// on an object replaces the one running there, as in iTween.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[StandIn]
public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	bool scale;
	Vector3[] points;
	float[] lengths;
	float time, elapsed;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Launch(target, false, new[] { target.transform.position, position }, time, 0f);
	}

	/// <summary>Keys used: "path" (waypoints; "movetopath", true if absent, starts it from where the object is), "time" or "speed".</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		List<Vector3> path = new List<Vector3>();
		if (!args.ContainsKey("movetopath") || (bool)args["movetopath"]) path.Add(target.transform.position);
		path.AddRange((Vector3[])args["path"]);
		Launch(target, false, path.ToArray(), Number(args, "time", 1f), Number(args, "speed", 0f));
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Launch(target, true, new[] { target.transform.localScale, scale }, time, 0f);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
	}

	/// <summary>Starts a tween over the points, taking time seconds, or going at speed units a second if speed is above 0.</summary>
	static void Launch(GameObject target, bool scale, Vector3[] points, float time, float speed)
	{
		foreach (iTween old in Engine.FindAll<iTween>())
			if (old.gameObject == target && old.scale == scale)
			{
				old.enabled = false;
				Destroy(old);
			}
		iTween tween = target.AddComponent<iTween>();
		tween.scale = scale;
		tween.points = points;
		tween.lengths = new float[points.Length];
		for (int i = 1; i < points.Length; i++) tween.lengths[i] = tween.lengths[i - 1] + Vector3.Distance(points[i - 1], points[i]);
		tween.time = speed > 0f ? tween.lengths[points.Length - 1] / speed : time;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
		Vector3 value = At(t * lengths[lengths.Length - 1]);
		if (scale) transform.localScale = value;
		else transform.position = value;
		if (t >= 1f)
		{
			enabled = false;
			Destroy(this);
		}
	}

	/// <summary>The point at the given distance along the points.</summary>
	Vector3 At(float distance)
	{
		for (int i = 1; i < points.Length; i++)
		{
			float length = lengths[i] - lengths[i - 1];
			if (distance <= lengths[i] || i == points.Length - 1)
				return length > 0f ? points[i - 1] + (points[i] - points[i - 1]) * ((distance - lengths[i - 1]) / length) : points[i];
		}
		return points[0];
	}
}
