// Stand-in for NGUI's UITweener, the base of TweenPosition, TweenScale and TweenRotation. Once
// played, it moves its value from "from" to "to" (or back) over duration seconds of frame time,
// after delay seconds, shaped by animationCurve. At the end it disables itself, calls onFinished
// and sends callWhenFinished to its object. As in a scene, it waits until it is played.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	public float delay;
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
	public readonly List<EventDelegate> onFinished = new List<EventDelegate>();
	public string callWhenFinished;

	float mFactor;
	bool mForward = true;
	bool mStarted;
	float mStartTime;

	protected UITweener() { enabled = false; }

	public void Play() { Play(true); }

	public void Play(bool forward)
	{
		mForward = forward;
		enabled = true;
	}

	public void PlayForward() { Play(true); }

	public void PlayReverse() { Play(false); }

	void Update()
	{
		if (!mStarted)
		{
			mStarted = true;
			mStartTime = Time.time + delay;
		}
		if (Time.time < mStartTime) return;

		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		mFactor = Mathf.Clamp01(mFactor + (mForward ? step : -step));
		float t = animationCurve != null ? animationCurve.Evaluate(mFactor) : mFactor;
		OnUpdate(from + (to - from) * t);

		if (mForward ? mFactor < 1f : mFactor > 0f) return;
		enabled = false;
		foreach (EventDelegate d in onFinished.ToArray()) d.Execute();
		if (!string.IsNullOrEmpty(callWhenFinished)) gameObject.SendMessage(callWhenFinished);
	}

	/// <summary>Sets the tweened value.</summary>
	protected abstract void OnUpdate(Vector3 value);
}
