// Stand-in for NGUI's UISlider: a bar filled to its value, from 0 to 1.
using UnityEngine;

[StandIn]
public class UISlider : MonoBehaviour
{
	float mValue;

	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}
