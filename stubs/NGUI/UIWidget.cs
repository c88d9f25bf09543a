// Stand-in for NGUI's UIWidget: a drawn element of the UI with its own alpha and size.
using UnityEngine;

[StandIn]
public class UIWidget : MonoBehaviour
{
	float mAlpha = 1f;
	int mWidth = 100;
	int mHeight = 100;

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public void SetDimensions(int w, int h)
	{
		mWidth = w;
		mHeight = h;
	}
}
