// Stand-in for NGUI's TweenRotation: tweens transform.localRotation through the Euler angles
// between from and to, so a turn of more than 360 degrees spins.
using UnityEngine;

[StandIn]
public class TweenRotation : UITweener
{
	protected override void OnUpdate(Vector3 value) { transform.localRotation = Quaternion.Euler(value); }
}
