// Stand-in for NGUI's TweenPosition: tweens transform.localPosition.
using UnityEngine;

[StandIn]
public class TweenPosition : UITweener
{
	protected override void OnUpdate(Vector3 value) { transform.localPosition = value; }
}
