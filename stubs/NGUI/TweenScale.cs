// Stand-in for NGUI's TweenScale: tweens transform.localScale.
using UnityEngine;

[StandIn]
public class TweenScale : UITweener
{
	protected override void OnUpdate(Vector3 value) { transform.localScale = value; }
}
