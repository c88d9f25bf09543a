/*
 * Builds the play scene's object tree: named roots, audio sources, the "UI Root" panels with their
 * buttons, the managers, and finally the cursor object, whose GameSelect fields receive every
 * button array collected along the way. Part places a found child at a local position, Buttons
 * adds trigger boxes along a row, and Panel puts panel index i at x = PanelStep * i. Prefabs runs
 * first so the prefab placeholders are prepared before any manager is added. The order of
 * AddComponent calls follows the order the comments below rely on.
 */
using UnityEngine;

/// <summary>
/// The play scene "Game": the roots the play code finds by name, its managers, the panels that
/// GameUIManager finds under "UI Root", and the button arrays of GameSelect (the cursor). Each panel
/// of "UI Root" sits at its own x (PanelStep apart) so that no two buttons share a place; the cursor
/// finds a button by its place, and the rune panel's buttons by the name of the box it touches.
/// </summary>
public static partial class Scenes
{
	/// <summary>
	/// With buttons 10 apart, a row of up to 20 buttons stays inside one panel's band; the longest
	/// row here has six buttons, at x 0 to 50.
	/// </summary>
	const float PanelStep = 200f;

	/// <summary>The object at path under parent (made if missing), at the given local place.</summary>
	static GameObject Part(Transform parent, string path, float x = 0, float y = 0)
	{
		Transform t = parent.Find(path);
		// The position is local, so it adds to the parent's offset; a button at (20, 0) in panel 3
		// lands at x 620 relative to "UI Root".
		t.localPosition = new Vector3(x, y, 0);
		return t.gameObject;
	}

	/// <summary>Buttons under parent, one per path, each with a trigger box, spaced 10 along x.</summary>
	static GameObject[] Buttons(Transform parent, float y, params string[] paths)
	{
		GameObject[] row = new GameObject[paths.Length];
		for (int i = 0; i < paths.Length; i++)
		{
			// The third path, for example, goes at local x 20, so the cursor can tell the buttons
			// of one row apart by place.
			row[i] = Part(parent, paths[i], 10 * i, y);
			// Only buttons get a trigger box; nodes placed with Part alone have none.
			row[i].AddComponent<BoxCollider>().isTrigger = true;
		}
		return row;
	}

	/// <summary>A panel of "UI Root", switched off until its Show method switches it on.</summary>
	static Transform Panel(Transform root, string name, int index, bool active = false)
	{
		GameObject panel = Part(root, name, PanelStep * index);
		// Only PanelGame and PanelTishiMessage are built active; every other panel starts off.
		panel.SetActive(active);
		return panel.transform;
	}

	static partial void Game()
	{
		// Prefabs returns at once after its first run, so loading this scene again does not add
		// components to the placeholders a second time.
		Prefabs();
		new GameObject("Main Camera").AddComponent<Camera>().gameObject.AddComponent<ScreenShake>();
		GameObject point = new GameObject("creatPoint");
		point.transform.position = new Vector3(-3f, -1f, 0);
		point.AddComponent<AudioSource>();
		foreach (string sound in new[] { "playerSound", "shipSound", "shipSoundmove" }) new GameObject(sound).AddComponent<AudioSource>();
		foreach (string name in new[] { "BgIdle", "water", "Panellianji", "liangjiPoint" }) new GameObject(name);

		GameObject root = new GameObject("UI Root");
		root.transform.position = new Vector3(0, 100f, 0);
		root.AddComponent<AudioSource>();
		Transform ui = root.transform;

		Transform game = Panel(ui, "PanelGame", 0, true);
		game.gameObject.AddComponent<PlayerBarItemUI>();
		Part(game, "xinshouyindao").SetActive(false);
		GameObject[] gameButtons = Buttons(game, -50, "btnDaoju", "qingpingBg", "hudunBg");

		Transform startBuy = Panel(ui, "PanelStartBuy", 1);
		startBuy.gameObject.AddComponent<StartBuyItemUI>();
		Transform buyMenu = Part(startBuy, "buyMenu").transform;
		Transform one = Part(buyMenu, "titleSprite1", 0, 0).transform;
		one.gameObject.AddComponent<StartBuyOneItem>();
		Transform two = Part(buyMenu, "titleSprite2", 0, 20).transform;
		two.gameObject.SetActive(false);
		two.gameObject.AddComponent<StartBuyTwoItem>();
		GameObject[] buy1 = Buttons(one, 0, "Sprite1/btn1", "Sprite2/btn2", "Sprite3/btn3", "Sprite4/btn4");
		GameObject[] buy2 = Buttons(two, 0, "Sprite1/btn1", "Sprite2/btn2", "Sprite3/btn3", "Sprite4/btn4", "Sprite5/btn5");
		GameObject[] buy3 = Buttons(buyMenu, -20, "btnAddCoin", "btnClose");

		Transform stop = Panel(ui, "PanelStop", 2);
		stop.gameObject.AddComponent<StopItemUI>();
		Part(stop, "StopMenu").SetActive(false);
		Part(stop, "StopMenu2", 0, 30).SetActive(false);
		GameObject[] stop1 = Buttons(stop, 0, "StopMenu/btnGoOn", "StopMenu/btnHome", "StopMenu/btnRestart");
		GameObject[] stop2 = Buttons(stop.Find("StopMenu2"), 0, "btnGoOn", "btnHome", "btnRestart");
		GameObject[] stop3 = new GameObject[4];
		// Each task row renwuN sits at (50, -10N) under StopMenu2, and its single skip button sits
		// at that row's origin; [0] takes that one button out of the one-element array. For
		// example, i = 0 puts renwu1Sprite at (50, -10).
		for (int i = 0; i < 4; i++) stop3[i] = Buttons(Part(stop.Find("StopMenu2"), "renwu" + (i + 1) + "Sprite", 50, -10 * (i + 1)).transform, 0, "btntiaoguo" + (i + 1))[0];

		Transform over = Panel(ui, "PanelOver", 3);
		over.gameObject.AddComponent<GameOverItemUI>();
		Part(over, "overBg").SetActive(false);
		Part(over, "overBg2", 0, 30).SetActive(false);
		foreach (string star in new[] { "star11", "star22", "star33" })
		{
			Part(over, "overBg/wintitle/" + star).SetActive(false);
			Marks(over, "overBg/wintitle/" + star);
		}
		Marks(over, "overBg/renwu1Sprite/isOkBg/ok", "overBg/renwu2Sprite/isOkBg/ok");
		Marks(stop, "StopMenu/renwu1Sprite/isOkBg/ok", "StopMenu/renwu2Sprite/isOkBg/ok");
		for (int i = 1; i <= 4; i++) Marks(stop, "StopMenu2/renwu" + i + "Sprite/isOkBg/ok");
		GameObject[] over1 = Buttons(over.Find("overBg"), 0, "btnGoOn", "btnStore", "btnRestart");
		GameObject[] over2 = Buttons(over.Find("overBg2"), 0, "btnGoOn", "btnStore", "btnRestart", "btnTisheng");

		Transform cards = Panel(ui, "PanelOpenCards", 4);
		cards.gameObject.AddComponent<AudioSource>();
		cards.gameObject.AddComponent<OpenCardsUI>();
		cards.gameObject.AddComponent<OpenCardsItemUI>();
		Transform cardsBg = Part(cards, "OpenCardsBg").transform;
		GameObject[] backs = Buttons(cardsBg, 0, "card11", "card22", "card33", "card44", "card55", "card66");
		GameObject[] fronts = new GameObject[6];
		// The card fronts reuse the backs' x spacing, shifted up 20, so front i sits above back i
		// and openCardsBtnArray4 lines up with the backs by index.
		for (int i = 0; i < 6; i++) fronts[i] = Part(cardsBg, "card" + (i + 1), 10 * i, 20);
		GameObject[] cardsEnd = Buttons(cardsBg, -20, "btnTakeAllgive", "btnClose");
		// The take-all button starts hidden, so the cursor's end row holds only Close until it is
		// switched on.
		cardsEnd[0].SetActive(false);
		TweenPosition prize = Part(cardsBg, "showTakejiangli", 0, 40).AddComponent<TweenPosition>();
		// Starting the prize banner at Away puts it past the Away / 2 limit that Shown treats as
		// hidden; its tween brings it back to x 0.
		prize.from = new Vector3(Away, 40, 0);
		prize.to = new Vector3(0, 40, 0);
		prize.transform.localPosition = prize.from;

		Transform tisheng = Panel(ui, "PanelTisheng", 5);
		tisheng.gameObject.AddComponent<TishengItemUI>();
		GameObject[] tishengButtons = new GameObject[5];
		// The array has five slots but the loop fills four; slot 4 is the close button, set on the
		// next line.
		for (int i = 0; i < 4; i++) tishengButtons[i] = Buttons(Part(tisheng, "tishengBg/renwu" + (i + 1) + "Sprite", 50, -10 * (i + 1)).transform, 0, "btntiaoguo" + (i + 1))[0];
		tishengButtons[4] = Buttons(tisheng.Find("tishengBg"), 0, "btnClose")[0];
		for (int i = 1; i <= 4; i++) Marks(tisheng, "tishengBg/renwu" + i + "Sprite/isOkBg/ok");

		GameObject[] coins = Buttons(Panel(ui, "PanelBuyCoin", 6).Find("buyCoinbg"), 0, "buy1", "buy2", "buy3", "buy4", "buy5", "btnClose");
		GameObject[] fuhuo = Buttons(Panel(ui, "PanelFuhuo", 7).Find("fuhuoBg"), 0, "btnFuhuo", "btnClose");
		Transform dacheng = Panel(ui, "PanelDacheng", 8).Find("dachengBg");
		GameObject[] dachengButtons = Buttons(dacheng, 0, "btnDacheng");
		dachengButtons[0].AddComponent<UISprite>().spriteName = "danchengBtn";
		Part(dacheng, "coinDonghau").SetActive(false);
		Part(dacheng, "addHpDonghua").SetActive(false);
		GameObject[] tishi = Buttons(Panel(ui, "PanelTishi", 9).Find("Spritebg"), 0, "btnSure", "btnCancel");
		Panel(ui, "PanelHuode", 10);

		Transform runes = Part(Panel(ui, "PanelDaoju", 11), "fuwenMenu").transform;
		GameObject[] runeEnd = Buttons(runes, 50, "BtnFuwenAddCoin", "BtnFuwenClose");
		string[] runeNames = { "jinbijiabei", "chujishesu", "chujihuoli", "chujidanjia", "mianfeidanyao", "zhongjishesu", "zhongjihuoli",
			"zhongjidanjuia", "jinbicitie", "gaojishesu", "gaojihuoli", "gaojidanjia", "wangyuanjing", "saoleiqi", "jiasuqi" };
		GameObject[] list1 = RuneList(Part(runes, "list1").transform, runeNames, 0);
		// The slot list's types start at Kong1, so its six buttons get Kong1 through Kong1 + 5.
		// The first list's types start at 0 and run to 14.
		GameObject[] list2 = RuneList(Part(runes, "list2", 50).transform, new[] { "zhuangbei1", "zhuangbei2", "zhuangbei3", "zhuangbei4", "zhuangbei5", "zhuangbei6" }, (int)FuWenType.Kong1);
		GameObject[] rows1 = new GameObject[4], rows2 = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Row point i uses the same -95 * i step as RuneList, so it sits on rune button i.
			// rows1 is at x 0 with list1, and rows2 is at x 50 with list2.
			rows1[i] = Part(runes, "row1_" + i, 0, -95 * i);
			rows2[i] = Part(runes, "row2_" + i, 50, -95 * i);
		}

		// This panel is active from the start; it is hidden only by its zero scale, which Shown
		// also counts as hidden, and its TweenScale grows it to full size in 0.2 seconds.
		Transform message = Panel(ui, "PanelTishiMessage", 12, true).Find("Spritebg");
		TweenScale pop = message.gameObject.AddComponent<TweenScale>();
		pop.from = Vector3.zero;
		pop.to = Vector3.one;
		pop.duration = 0.2f;
		message.localScale = Vector3.zero;

		// GameUIManager is added only after every panel exists under "UI Root".
		root.AddComponent<GameUIManager>();
		// The managers come before the cursor: going home clears them in the cursor's Update.
		new GameObject("PlayerManager").AddComponent<PlayerManager>();
		new GameObject("ZiDanManager").AddComponent<ZiDanManager>();
		new GameObject("NpcManager").AddComponent<NpcManager>();
		new GameObject("BackGroundManager").AddComponent<BackGroundManager>();
		new GameObject("TaskManager").AddComponent<TaskManager>();
		new GameObject("SoundManager").AddComponent<SoundManager>();
		new GameObject("SuccessBuy").AddComponent<SuccessBuy>();

		GameObject cursor = new GameObject("Select");
		cursor.AddComponent<AudioSource>();
		cursor.AddComponent<UISprite>();
		cursor.AddComponent<BoxCollider>().isTrigger = true;
		GameSelect select = cursor.AddComponent<GameSelect>();
		select.gameBtnArrays = gameButtons;
		select.startBuyArrays1 = buy1;
		select.startBuyArrays2 = buy2;
		select.startBuyArrays3 = buy3;
		select.buyCoinArrays = coins;
		select.stopBtnArrays1 = stop1;
		select.stopBtnArrays2 = stop2;
		select.stopBtnArrays3 = stop3;
		select.fuhuoBtnArrays = fuhuo;
		select.overBtnArrays1 = over1;
		select.overBtnArrays2 = over2;
		// The six card backs are split into two rows of three, in creation order.
		select.openCardsBtnArray1 = new[] { backs[0], backs[1], backs[2] };
		select.openCardsBtnArray2 = new[] { backs[3], backs[4], backs[5] };
		select.openCardsBtnArray3 = cardsEnd;
		select.openCardsBtnArray4 = fronts;
		select.dachengBtnArrays = dachengButtons;
		select.tishengBtnArrays = tishengButtons;
		select.tishiBtnArrays = tishi;
		select.fuwenBtnArrays1 = list1;
		select.fuwenBtnArrays2 = list2;
		select.fuwenBtnArrays3 = runeEnd;
		select.fuwenBtnPos1Array = rows1;
		select.fuwenBtnPos2Array = rows2;
		// ZDbg/ZDsprite is placed at the origin of PanelGame.
		select.zdMovetoTrans = Part(game, "ZDbg/ZDsprite").transform;

	}

	/// <summary>A scrolling list of rune buttons "btn-name", 95 apart downwards, each a FuwenItemUI of its type.</summary>
	static GameObject[] RuneList(Transform list, string[] names, int firstType)
	{
		GameObject[] buttons = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// Button i goes 95 lower than the one before it. For example, index 3,
			// "btn-chujidanjia", lands at y -285 with type firstType + 3.
			buttons[i] = Part(list, "btn-" + names[i], 0, -95 * i);
			buttons[i].AddComponent<BoxCollider>().isTrigger = true;
			// The type is the list's base plus the index, so the order of names must match the
			// order of FuWenType values.
			buttons[i].AddComponent<FuwenItemUI>().fuwenType = (FuWenType)(firstType + i);
		}
		return buttons;
	}
}
