using UnityEngine;

/// <summary>
/// Stands for the event of an animation clip that loops: while enabled, sends its method to its
/// object once every clip length, as the Animator would at the event's frame.
/// </summary>
public class ClipEvent : MonoBehaviour
{
	public string method;
	public float length = 1f;
	float time;

	void Update()
	{
		time += Time.deltaTime;
		if (time < length) return;
		time -= length;
		SendMessage(method);
	}
}
