// Stand-in for NGUI's UISprite: a widget that shows a sprite of the atlas, by name.
using UnityEngine;

[StandIn]
public class UISprite : UIWidget
{
	string mSpriteName = "";

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value ?? ""; }
	}
}
