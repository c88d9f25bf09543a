using UnityEngine;

/// <summary>
/// The menu scene "UI": the roots the menu code finds by name, its scripts, the 21 panels of
/// UIManager.uiArrays in the order the code indexes them, and the button arrays of UISelect. Panel
/// i sits at height Band * i so that no two panels' buttons overlap; a panel that slides is moved
/// Away along x while hidden, one that scales is at scale zero while hidden.
/// </summary>
public static partial class Scenes
{
	const float Band = 3000f;
	const float Away = 100000f;
	const float TweenTime = 0.3f;

	/// <summary>The object at path under parent (made if missing), at the given local place.</summary>
	static GameObject Node(Transform parent, string path, float x = 0, float y = 0)
	{
		Transform t = parent.Find(path);
		t.localPosition = new Vector3(x, y, 0);
		return t.gameObject;
	}

	/// <summary>A button: an object with a trigger box at its own place, under its name.</summary>
	static GameObject Button(Transform parent, string path, float x, float y)
	{
		GameObject g = Node(parent, path, x, y);
		g.AddComponent<BoxCollider>().isTrigger = true;
		return g;
	}

	/// <summary>A row of buttons (or markers, without a collider) spaced along x.</summary>
	static GameObject[] Row(Transform parent, string[] names, float x, float y, float step = 10f, bool colliders = true)
	{
		GameObject[] row = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
			row[i] = colliders ? Button(parent, names[i], x + step * i, y) : Node(parent, names[i], x + step * i, y);
		return row;
	}

	static string[] Names(string prefix, int first, int count)
	{
		string[] names = new string[count];
		for (int i = 0; i < count; i++) names[i] = prefix + (first + i);
		return names;
	}

	/// <summary>The reward buttons of an events tab, each on its row "jiangliBgN" of the tab's grid.</summary>
	static GameObject[] Rewards(Transform events, int tab, int count)
	{
		GameObject[] buttons = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			Transform row = Node(events, "huodong/Scroll View/Grid_huodong" + tab + "/jiangliBg" + (i + 1), 0, -10 * i).transform;
			buttons[i] = Button(row, "btnLingqu", 0, 0);
		}
		return buttons;
	}

	/// <summary>A panel that slides in: hidden at Away, PlayForward brings it to its place.</summary>
	static void SlidesIn(GameObject g)
	{
		Vector3 shown = g.transform.localPosition, hidden = shown + new Vector3(Away, 0, 0);
		TweenPosition tween = g.AddComponent<TweenPosition>();
		tween.from = hidden;
		tween.to = shown;
		tween.duration = TweenTime;
		g.transform.localPosition = hidden;
	}

	/// <summary>A panel that scales in from zero.</summary>
	static void ScalesIn(GameObject g)
	{
		TweenScale tween = g.AddComponent<TweenScale>();
		tween.from = Vector3.zero;
		tween.to = Vector3.one;
		tween.duration = TweenTime;
		g.transform.localScale = Vector3.zero;
	}

	/// <summary>
	/// False under a hidden panel: one whose UIPanel is off, whose widget is transparent, that is
	/// scaled to zero, or that has slid off the screen (Away along x).
	/// </summary>
	static bool Shown(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			UIPanel panel = Own<UIPanel>(t);
			UIWidget widget = Own<UIWidget>(t);
			if ((panel != null && !panel.enabled) || (widget != null && widget.alpha <= 0) || t.localScale == Vector3.zero
				|| Mathf.Abs(t.localPosition.x) >= Away / 2) return false;
		}
		return true;
	}

	/// <summary>The object's own component of type T, if any (without adding one).</summary>
	static T Own<T>(Transform t) where T : Component
	{
		T c = t.gameObject.GetComponentInChildren<T>();
		return c != null && c.gameObject == t.gameObject ? c : null;
	}

	static partial void Menu()
	{
		// The cursor comes first, so that a flag its keys raise is seen by the panels in the same frame.
		GameObject cursorRoot = new GameObject("PanelSelect");
		GameObject cursor = Node(cursorRoot.transform, "GameObject");
		cursor.AddComponent<AudioSource>();
		cursor.AddComponent<BoxCollider>().isTrigger = true;
		UISelect select = cursor.AddComponent<UISelect>();

		GameObject uiRoot = new GameObject("UI Root");
		GameObject uiCamera = Node(uiRoot.transform, "Camera");
		uiCamera.AddComponent<Camera>();
		uiCamera.AddComponent<AudioSource>();

		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<UISoundManager>();

		new GameObject("TaskManager").AddComponent<TaskManager>();
		new GameObject("SuccessBuy").AddComponent<SuccessBuy>();

		GameObject[] p = new GameObject[21];
		string[] panelNames = { "StartMenu", "GongnengMenu", "CloseGameMenu", "TishengMenu", "BuyCoinMenu", "TishiMenu", "JiangliMenu",
			"LoadingPanel", "TixingMenu", "EveryDayTask", "QiandaoPanel", "VIPPanel", "XuanguanPanel", "GuankaMessage", "PlayerShow",
			"StorePanel", "CardsPanel", "XunzhangPanel", "FuwenPanel", "HelpMenu", "HuodongPanel" };
		for (int i = 0; i < p.Length; i++) p[i] = Node(uiCamera.transform, panelNames[i], 0, Band * i);

		UIManager manager = new GameObject("UIManager").AddComponent<UIManager>();
		manager.gameObject.AddComponent<AudioSource>();
		manager.uiArrays = p;

		// 0 start menu: shown at first; PlayForward slides it away.
		select.StartMenuBtnArrays = new[] { Button(p[0].transform, "btnStart", 0, 0) };
		p[0].AddComponent<StartMenu>();
		p[0].AddComponent<StartMenus>();
		TweenPosition startTween = p[0].AddComponent<TweenPosition>();
		startTween.from = p[0].transform.localPosition;
		startTween.to = p[0].transform.localPosition + new Vector3(Away, 0, 0);
		startTween.duration = TweenTime;

		// 1 function menu: row 0 levels and bounty, row 1 coin, level-up, help, VIP, sound, row 2
		// tasks, medals, cards, gift pack, runes, character, warship, store.
		Transform menu = p[1].transform;
		p[1].AddComponent<GongnengItemUI>();
		select.gongnengMenuBtnArrays1 = Row(menu, new[] { "gaunkaBg", "shangjinBg" }, 0, 0);
		select.gongnengMenuBtnArrays2 = Row(menu, new[] { "coinAddBtn", "LvBtn", "helpBtn", "VIPBtn", "soundBtn" }, 0, 10);
		select.gongnengMenuBtnArrays3 = Row(menu, new[] { "xianshilibaoBtn", "jiangliBtn", "renwuBtn", "libaoBtn", "fuwenBtn", "jueseBtn", "zhanjianBtn", "storeBtn" }, 0, 20);
		select.gongnengMenuBtnArrays2[4].AddComponent<UISprite>().spriteName = "Open声音";
		SlidesIn(p[1]);

		// 2 quit dialog: OK, No.
		select.closeGameBtnArrays = Row(p[2].transform, new[] { "btnOk", "btnNo" }, 0, 0);
		ScalesIn(p[2]);

		// 3 bounty-task skips: the four goals under tishengBg, each with its skip and done mark, and close.
		p[3].AddComponent<TishengItemUI>();
		select.tishengBtnArrays = new GameObject[5];
		for (int i = 0; i < 4; i++)
		{
			select.tishengBtnArrays[i] = Button(p[3].transform, "tishengBg/renwu" + (i + 1) + "Sprite/btntiaoguo" + (i + 1), 10 * i, 0);
			Marks(p[3].transform, "tishengBg/renwu" + (i + 1) + "Sprite/isOkBg/ok");
		}
		select.tishengBtnArrays[4] = Button(p[3].transform, "tishengBg/btnClose", 40, 0);
		SlidesIn(p[3]);

		// 4 coin shop: five packs and close.
		select.buyCoinArrays = Row(p[4].transform, new[] { "buyCoinbg/buy1", "buyCoinbg/buy2", "buyCoinbg/buy3", "buyCoinbg/buy4", "buyCoinbg/buy5", "buyCoinbg/btnClose" }, 0, 0);
		ScalesIn(p[4]);

		// 5 purchase prompt: OK, close.
		select.tishiBtnArrays = Row(p[5].transform, new[] { "Spritebg/btnSure", "Spritebg/btnClose" }, 0, 0);
		ScalesIn(p[5]);

		// 6 reward popup, 8 notice, 19 help.
		ScalesIn(p[6]);
		ScalesIn(p[8]);
		select.helpCloseBtn = Button(p[19].transform, "btnHelpClose", 0, 0);
		ScalesIn(p[19]);

		// 7 loading: the Loading script waits, disabled, until Go.
		GameObject loading = Node(p[7].transform, "LoadingMenu");
		Loading loader = loading.AddComponent<Loading>();
		loader.slider = Node(loading.transform, "Slider").AddComponent<UISlider>();
		loader.labels = Node(loading.transform, "Label").AddComponent<UILabel>();
		loader.enabled = false;
		SlidesIn(p[7]);

		// 9 daily tasks: four task rows one above the other (the code sorts them by height), coin
		// and close; the cursor's points sit on them.
		p[9].AddComponent<UIPanel>().enabled = false;
		p[9].AddComponent<EveryDayTaskItemUI>();
		GameObject taskBg = Node(p[9].transform, "bg");
		string[] taskButtons = { "btn-renwu1", "btn-renwu2", "btn-renwu3", "btn-renwu4", "btn-coin", "btn-close" };
		select.everyDayTaskBtnArrays = new GameObject[6];
		select.everyDayBtnPointArrays = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			select.everyDayTaskBtnArrays[i] = Button(taskBg.transform, taskButtons[i], 0, -10 * i);
			select.everyDayBtnPointArrays[i] = Node(taskBg.transform, "point" + (i + 1), 0, -10 * i);
		}
		for (int i = 1; i <= 4; i++) Marks(taskBg.transform, "btn-renwu" + i + "/ok");
		SlidesIn(taskBg);

		// 10 sign-in: the wheel on "qiandaoBg", five slots and the moving frame.
		p[10].AddComponent<UIPanel>().enabled = false;
		GameObject qiandaoBg = Node(p[10].transform, "qiandaoBg");
		select.qiandaoBtnArrays = Row(qiandaoBg.transform, new[] { "btnQiandao", "btnQiandaoCoin", "btnQiandaoClose" }, 0, 0);
		Qiandao wheel = qiandaoBg.AddComponent<Qiandao>();
		wheel.path = Row(qiandaoBg.transform, Names("SpriteBg/Sprite", 1, 5), 0, 20, 10f, false);
		wheel.zhuandong = Node(qiandaoBg.transform, "kuang", 0, 20);
		ScalesIn(qiandaoBg);

		// 11 VIP: activate, claim, close, coin.
		p[11].AddComponent<UIPanel>().enabled = false;
		GameObject vipBg = Node(p[11].transform, "SpriteBg");
		select.vipBtnArrays = Row(vipBg.transform, new[] { "Btn-jihuo", "Btn-lingqu", "Btn-close", "Btn-AddCoin" }, 0, 0);
		SlidesIn(vipBg);

		// 12 level select: 30 levels on the scrolling grid, close, the two last levels, the grid.
		p[12].AddComponent<UIPanel>().enabled = false;
		GameObject level = Node(p[12].transform, "level");
		GameObject grid = Node(level.transform, "Grid");
		select.xuanguanBntArrays1 = Row(grid.transform, Names("level", 1, 30), 0, 0);
		for (int i = 0; i < 30; i++)
		{
			XuanguanItemUI item = select.xuanguanBntArrays1[i].AddComponent<XuanguanItemUI>();
			item.levelType = (LevelType)i;
		}
		select.xuanguanBntClose = new[] { Button(level.transform, "btnClose", 0, -1000), Button(level.transform, "level29", 10, -1000), Button(level.transform, "level30", 20, -1000), grid };
		SlidesIn(level);

		// 13 level info: Go, the ship and character strips under "Scroll View" with the two
		// NowUse selectors on their middle slot (x 420), coin and close.
		p[13].AddComponent<GuankaMessageItemUI>();
		Transform view = p[13].transform.Find("Scroll View");
		GameObject ships = Node(view, "ships", 0, 0), players = Node(view, "players", 0, 100);
		select.guankaMessageBtnArrays3 = Row(ships.transform, new[] { "hema", "qianting", "kuaiting", "qiting", "haishen", "heiwuzei", "xingjizhanjian", "xunluo", "shayu" }, 0, 0, 140f);
		select.guankaMessageBtnArrays2 = Row(players.transform, new[] { "jemas", "zhognjiezhe", "meigui", "diaosi", "chaohei", "haidao", "gongzhu", "duizhang" }, 0, 0, 140f);
		GameObject nowDown = Button(view, "nowUsedown", 420, 0.7f), nowUp = Button(view, "nowUseup", 420, 100.7f);
		nowDown.GetComponent<BoxCollider>().enabled = false;
		nowUp.GetComponent<BoxCollider>().enabled = false;
		NowUse shipSelector = nowDown.AddComponent<NowUse>();
		shipSelector.useType = NowUse.UseType.Ship;
		shipSelector.ships = new Sprite[9];
		for (int i = 0; i < 9; i++) shipSelector.ships[i] = new Sprite();
		nowUp.AddComponent<NowUse>().useType = NowUse.UseType.Player;
		select.guankaMessageBtnArrays1 = new[] { Button(p[13].transform, "btngo", 0, -200), Node(view, "shipSlot", 420, -0.7f), Node(view, "playerSlot", 420, 99.3f),
			Button(p[13].transform, "TextureBg/BtnLVAddCoin", 0, -300), Button(p[13].transform, "BtnLVClose", 10, -300) };
		SlidesIn(p[13]);

		// 14 the ship and character preview.
		p[14].AddComponent<SpriteRenderer>().enabled = false;
		Node(p[14].transform, "renwubg").AddComponent<SpriteRenderer>().enabled = false;
		Node(p[14].transform, "renwubg/NowUseShip").AddComponent<SpriteRenderer>().enabled = false;
		GameObject preview = Node(p[14].transform, "renwubg/NowUseShip/NowUsePlayer");
		preview.AddComponent<SpriteRenderer>().enabled = false;
		preview.AddComponent<UIplayer>();
		// Its shooting clip fires a preview shot every second; the shots carry UIzd.
		preview.AddComponent<ClipEvent>().method = "Shoot";
		foreach (string shot in new[] { "2ZD-jiguanqiang", "9ZD-shoulei", "7ZD-zhuizong", "8ZD-blueJiguang", "11ZD-zuqiu", "10ZD-jianongpao", "12ZD-liziqiang", "6ZD-redJigaung" })
		{
			GameObject prefab = Resources.Load<GameObject>("Prefabs/zidan/UI/" + shot);
			if (prefab.GetComponent<UIzd>() == null) prefab.AddComponent<UIzd>();
		}

		// 15 store: tabs ship, weapon, character, gift pack; each item's button; coin, close and
		// the light that follows the tab.
		Transform store = p[15].transform;
		select.storeBtnArrays1 = Row(store, new[] { "tabShip", "tabWuqi", "tabJuese", "tabLibao" }, 0, 0);
		// The store code puts each item back at (300 * i, 0) under its grid, so the grids hold the rows apart.
		string[] scrolls = { "Scroll-zhanting", "Scroll-wuqi", "Scroll-juese", "Scroll-libao" };
		for (int i = 0; i < 4; i++) Node(store, scrolls[i] + "/Grid", 0, 100 * (i + 1));
		// Ship N is the one btnShipN buys (its key shipID[N - 2]); its icon shows that ship's lock.
		TubiaoType[] shipIcons = { TubiaoType.qiting, TubiaoType.hema, TubiaoType.xunluoting, TubiaoType.heiwuzi, TubiaoType.gaosuting,
			TubiaoType.xingjizhanjian, TubiaoType.haishenhao, TubiaoType.shayu, TubiaoType.tianting };
		select.storeBtnArrays2 = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			GameObject item = Node(store, "Scroll-zhanting/Grid/ship" + (i + 1), 300 * i, 0);
			item.AddComponent<ShipItemUI>().shipUITyue = (ShipItemUI.ShipUIType)i;
			item.AddComponent<TubiaoItemUI>().tubiaoType = shipIcons[i];
			select.storeBtnArrays2[i] = Button(item.transform, "btnShip" + (i + 1), 0, 0);
		}
		string[] wuqiNames = { "Shou", "Ji", "Huo", "HuoYan", "San", "Hong", "Zhui", "Lan", "Lei", "Pao", "Qiu", "Lizi" };
		select.storeBtnArrays3 = new GameObject[24];
		for (int i = 0; i < 12; i++)
		{
			GameObject item = Node(store, "Scroll-wuqi/Grid/wuqi" + (i + 1), 300 * i, 0);
			item.AddComponent<WuqiItemUI>().wuqiUiType = (WuqiItemUI.WuqiUIType)i;
			select.storeBtnArrays3[2 * i] = Button(item.transform, "btn" + wuqiNames[i] + "1", 0, 0);
			select.storeBtnArrays3[2 * i + 1] = Button(item.transform, "btn" + wuqiNames[i] + "2", 0, -20);
		}
		string[] jueseNames = { "btn1diaosi", "btn2zhongjie", "btn3meigui", "btn4chaohei", "btn5duizhang", "btn6nvwang", "btn7gongzhu", "btn8jemas" };
		TubiaoType[] jueseIcons = { TubiaoType.diaosi, TubiaoType.zhongjiezhe, TubiaoType.lieyanmeigui, TubiaoType.chaoheiTejing,
			TubiaoType.wuxingDuizhang, TubiaoType.haidaoNvwang, TubiaoType.xingjigongzhu, TubiaoType.jemas };
		select.storeBtnArrays4 = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			GameObject item = Node(store, "Scroll-juese/Grid/SpriteBg" + (i + 1), 300 * i, 0);
			item.AddComponent<TubiaoItemUI>().tubiaoType = jueseIcons[i];
			select.storeBtnArrays4[i] = Button(item.transform, jueseNames[i], 0, 0);
		}
		store.Find("Scroll-juese").gameObject.AddComponent<JueseItemUI>();
		select.storeBtnArrays5 = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			GameObject item = Node(store, "Scroll-libao/Grid/SpriteBg" + (i + 1), 300 * i, 0);
			select.storeBtnArrays5[i] = Button(item.transform, "btnBuylibao" + (i + 1), 0, 0);
		}
		store.Find("Scroll-libao").gameObject.AddComponent<LibaoItemUI>();
		select.storeBtnArrays6 = new[] { Button(store, "Texture/upBgSprite/btnStoreCoin", 0, -100), Button(store, "btnStoreClose", 10, -100), Node(store, "light", 0, 0) };
		p[15].SetActive(false);

		// 16 cards: draw, coin, close; the four card backs the cursor picks from.
		Transform cards = p[16].transform;
		p[16].AddComponent<CardsItemUI>();
		GameObject table = Node(cards, "Texture");
		table.AddComponent<Card>();
		select.cardsBtnArrays2 = Row(table.transform, new[] { "btnCardmo", "btnCardCoin", "btnCardClose" }, 0, -300);
		select.cardsBtnArrays1 = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			Node(table.transform, "card" + (i + 1), -390 + 260 * i, 15);
			select.cardsBtnArrays1[i] = Button(table.transform, "card" + (i + 1) + (i + 1), -390 + 260 * i, 15);
		}
		p[16].SetActive(false);

		// 17 medals: the list of 32 medals, the five row points the cursor moves over, coin and
		// close.
		p[17].AddComponent<UIPanel>().enabled = false;
		GameObject medalBg = Node(p[17].transform, "XunzhangBg");
		GameObject medalView = Node(medalBg.transform, "Scroll View");
		select.xunzhangAllBtns = new GameObject[32];
		for (int i = 0; i < 32; i++) select.xunzhangAllBtns[i] = Button(medalView.transform, "Grid/BtnXunzhang" + (i + 1), 0, -100 * i);
		select.xunzhangBtnArrays1 = new GameObject[5];
		for (int i = 0; i < 5; i++) select.xunzhangBtnArrays1[i] = Node(medalView.transform, "row" + i, 0, -100 * i);
		medalView.AddComponent<XunzhangItemUI>().enabled = false;
		select.xunzhangBtnArrays2 = new[] { Button(p[17].transform, "Texture/btnXunzhangCoin", 300, 0), Button(p[17].transform, "Texture/btnXunzhangClose", 310, 0) };
		select.xunzhangBtnArrays2[0].GetComponent<BoxCollider>().enabled = false;
		select.xunzhangBtnArrays2[1].GetComponent<BoxCollider>().enabled = false;
		SlidesIn(medalBg);

		// 18 runes: the ring of 15 runes, the six slots, the row points of both lists, coin and
		// close.
		Transform runes = p[18].transform;
		string[] runeNames = { "btn-jinbijiabei", "btn-chujishesu", "btn-chujihuoli", "btn-chujidanjia", "btn-mianfeidanyao", "btn-zhongjishesu",
			"btn-zhongjihuoli", "btn-zhongjidanjuia", "btn-jinbicitie", "btn-gaojishesu", "btn-gaojihuoli", "btn-gaojidanjia", "btn-wangyuanjing",
			"btn-saoleiqi", "btn-jiasuqi" };
		select.fuwenBtnArrays1 = new GameObject[15];
		for (int i = 0; i < 15; i++)
		{
			select.fuwenBtnArrays1[i] = Button(runes, "fuwenMenu/list1/" + runeNames[i], 0, -95 * i);
			select.fuwenBtnArrays1[i].AddComponent<FuwenItemUI>().fuwenType = (FuWenType)i;
		}
		select.fuwenBtnArrays2 = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			select.fuwenBtnArrays2[i] = Button(runes, "fuwenMenu/list2/btn-zhuangbei" + (i + 1), 0, -95 * i);
			select.fuwenBtnArrays2[i].AddComponent<FuwenItemUI>().fuwenType = FuWenType.Kong1 + i;
		}
		runes.Find("fuwenMenu/list2").localPosition = new Vector3(500, 0, 0);
		select.fuwenBtnPos1Array = new GameObject[4];
		select.fuwenBtnPos2Array = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			select.fuwenBtnPos1Array[i] = Node(runes, "fuwenMenu/list1Row" + i, 0, -95 * i);
			select.fuwenBtnPos2Array[i] = Node(runes, "fuwenMenu/list2Row" + i, 500, -95 * i);
		}
		select.fuwenBtnArrays3 = new[] { Button(runes, "fuwenMenu/BtnFuwenAddCoin", 1000, 0), Button(runes, "fuwenMenu/BtnFuwenClose", 1010, 0) };
		p[18].SetActive(false);

		// 20 events: four tabs on the left; each tab's rewards on its grid, the last one closes.
		Transform events = p[20].transform;
		select.huodongBtnArrayLeft = Row(events, Names("huodong/left/btnTab", 1, 4), -500, 0);
		select.huodong1BtnArray = Rewards(events, 1, 9);
		select.huodong2BtnArray = Rewards(events, 2, 2);
		select.huodong3BtnArray = Rewards(events, 3, 10);
		select.huodong4BtnArray = Rewards(events, 4, 9);
		for (int i = 1; i <= 4; i++) events.Find("huodong/Scroll View/Grid_huodong" + i).localPosition = new Vector3(426, 10, 0);
	}
}
