// Stand-in for NGUI's UILabel: a widget that shows a text.
using UnityEngine;

[StandIn]
public class UILabel : UIWidget
{
	string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}
}
