/*
 * Plays the menu scene through host key commands and checks four things: the panel UIManager
 * reports, values read back from the save through FileData, label and sprite names found by path,
 * and the pay calls recorded on AndroidJavaObject. Menu clears the UI and GameManager singletons,
 * starts a fresh save through Play.Start, writes the requested saved values and runs the splash
 * frames. FunctionMenu builds on Menu to reach gongnengMenu, where most tests begin. All tests
 * drive one static game state, so each starts from these helpers, and Play's assembly setting runs
 * them one at a time.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The menu scene "UI": each job played with keys, as from the host.</summary>
public class MenuTests
{
	/// <summary>
	/// A fresh save with the given keys set, the splash and the menu's first second; Escape leaves
	/// the events panel for the start menu.
	/// </summary>
	static void Menu(bool toStartMenu = false, params (string key, int value)[] saved)
	{
		// A new run of the game: the plain singletons that keep the session start afresh.
		typeof(UI).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// GameManager's singleton is cleared too, so values a previous test set on it, such as
		// PLAY_LEVEL or isQuiet, do not carry over.
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Play.Start();
		// The keys are written after Play.Start, which deletes the save file, and before any frame
		// runs, so they are already in the save when the splash frames run.
		foreach ((string key, int value) in saved) FileData.GetInstance().WriteData(key, value);
		// 35 frames at 1/30 s each is a little over one second of game time.
		Play.Frames(35);
		// Clearing the log here means NoErrors judges only what is logged from the menu's first
		// frames on.
		Debug.Logged.Clear();
		Play.Keys("wait 20");
		if (toStartMenu) Play.Keys("esc");
	}

	/// <summary>The start menu, the sign-in closed at once, the function menu.</summary>
	static void FunctionMenu(params (string key, int value)[] saved)
	{
		Menu(true, saved);
		// Enter on the start menu opens the sign-in (SignInWheelPaysOnceADay sees qiandao after
		// it), and Escape closes it. Each wait gives a panel change ten frames.
		Play.Keys("enter", "wait 10", "esc", "wait 10");
		Assert.Equal(UIType.gongnengMenu, Panel);
	}

	/// <summary>
	/// Tests compare this recorded panel type rather than which objects are active.
	/// </summary>
	static UIType Panel { get { return UIManager._instance.uitype; } }

	/// <summary>The day of the daily reset as saved: year * 1000 + day of the year.</summary>
	public static int Today { get { return System.DateTime.Now.Year * 1000 + System.DateTime.Now.DayOfYear; } }

	static string Text(string path)
	{
		// A path that is not found, or that has no UILabel, throws and fails the test instead of
		// giving a false result.
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	static void NoErrors()
	{
		// Only logged lines containing the word Exception fail the test; other LogError messages
		// pass.
		Assert.DoesNotContain(Debug.Logged, l => l.Contains("Exception"));
	}

	[Fact]
	public void EventsPanelMovesBetweenTabsAndClaimsOnlyAMetReward()
	{
		Menu();
		// A fresh menu opens on the huodong panel before anything is pressed.
		Assert.Equal(UIType.huodong, Panel);
		Play.Keys("down");
		Assert.StartsWith("为了奖励VIP", Text("UI Root/Camera/HuodongPanel/huodong/neirongBg/neiyongLabel"));
		Play.Keys("up", "right", "enter", "wait 30");
		// Claiming sets 1141 to 1 and puts 500 on 1032, the key PlayTests' Load writes its coins
		// to. It also takes 1070 from its fresh 10, as DeleteWipesTheSaveBackToTheFreshValues
		// shows, to 11.
		Assert.Equal(1, Play.Saved("1141"));
		Assert.Equal(500, Play.Saved("1032"));
		Assert.Equal(11, Play.Saved("1070"));
		Play.Keys("down", "enter");
		// An entry whose condition is not met leaves 1142 at 0 and the coins unchanged; after this
		// Enter the panel is xuanguan.
		Assert.Equal(0, Play.Saved("1142"));
		Assert.Equal(500, Play.Saved("1032"));
		Assert.Equal(UIType.xuanguan, Panel);
		NoErrors();
	}

	[Fact]
	public void StartMenuLeadsToTheFunctionMenuAndEscapeAsksBeforeQuitting()
	{
		FunctionMenu();
		Play.Keys("esc", "esc", "esc");
		// Three Escapes go from gongnengMenu back up to closeGameMenu.
		Assert.Equal(UIType.closeGameMenu, Panel);
		Play.Keys("down", "enter");
		// The lower choice returns to startMenu without quitting. The upper one calls Quit, which
		// the stub records in Application.isQuitting.
		Assert.Equal(UIType.startMenu, Panel);
		Assert.False(Application.isQuitting);
		Play.Keys("esc", "up", "enter");
		Assert.True(Application.isQuitting);
		NoErrors();
	}

	[Fact]
	public void StartMenuShowsTheVersion()
	{
		Menu(true);
		Assert.Equal("1.0", Text("UI Root/Camera/StartMenu/Label/banbenhao"));
	}

	[Fact]
	public void SignInWheelPaysOnceADay()
	{
		// 1070 starts at 5. The wheel's result depends on the random sequence Play.Start seeds
		// with 1, and here it adds 3.
		Menu(true, ("1070", 5));
		Play.Keys("enter", "wait 10");
		Assert.Equal(UIType.qiandao, Panel);
		// 210 frames, seven seconds, let the wheel stop and pay before the panel returns to
		// gongnengMenu.
		Play.Keys("enter", "wait 210");
		Assert.Equal(8, Play.Saved("1070"));
		Assert.Equal(1, Play.Saved("1075"));
		Assert.Equal(UIType.gongnengMenu, Panel);
		// Going back out and in again opens VIP instead of the sign-in, and 1070 stays at 8: the
		// wheel pays only once in the day.
		Play.Keys("esc", "esc", "enter", "wait 10");
		Assert.Equal(UIType.VIP, Panel);
		Assert.Equal(8, Play.Saved("1070"));
		NoErrors();
	}

	[Theory]
	[InlineData(UIType.xuanguan)]
	[InlineData(UIType.guankaMessage, "right")]
	[InlineData(UIType.buyCoin, "up")]
	[InlineData(UIType.tishengMenu, "up", "right")]
	[InlineData(UIType.VIP, "up", "left", "left")]
	[InlineData(UIType.everyDayTask, "down")]
	[InlineData(UIType.xunzhang, "down", "right")]
	[InlineData(UIType.cards, "down", "right", "right")]
	[InlineData(UIType.store, "down", "right", "right", "right")]
	[InlineData(UIType.fuwen, "down", "right", "right", "right", "right")]
	[InlineData(UIType.store, "down", "left", "left", "left")]
	[InlineData(UIType.store, "down", "left", "left")]
	[InlineData(UIType.store, "down", "left")]
	public void FunctionMenuEntryOpensItsPanelAndEscapeComesBack(UIType panel, params string[] keys)
	{
		FunctionMenu();
		// Each key list moves the cursor from the function menu's starting entry. Several lists,
		// moving left from the second row or right three times, all end on store.
		Play.Keys(keys);
		Play.Keys("enter", "wait 10");
		Assert.Equal(panel, Panel);
		// Escape from every one of these panels must lead back to gongnengMenu.
		Play.Keys("esc", "wait 10");
		Assert.Equal(UIType.gongnengMenu, Panel);
		NoErrors();
	}

	[Fact]
	public void SoundSwitchTurnsTheMenuSoundsOffAndOn()
	{
		FunctionMenu();
		// Up then left reaches the sound switch. Each Enter toggles GameManager.isQuiet and the
		// button's sprite.
		Play.Keys("up", "left", "enter", "wait 10");
		Assert.True(GameManager.GetInstance().isQuiet);
		Assert.Equal("声音Close", GameObject.Find("UI Root/Camera/GongnengMenu/soundBtn").GetComponent<UISprite>().spriteName);
		Play.Keys("enter", "wait 10");
		Assert.False(GameManager.GetInstance().isQuiet);
		NoErrors();
	}

	[Fact]
	public void LevelInfoBuysWhatCoinsAffordRefusesTheRestAndGoLoadsTheGame()
	{
		FunctionMenu(("1032", 3000));
		// The first Enter takes xuanguan; the second opens the level info for level 1.
		Play.Keys("enter", "wait 10", "enter", "wait 10");
		Assert.Equal(UIType.guankaMessage, Panel);
		Assert.Equal(1, GameManager.GetInstance().PLAY_LEVEL);
		// The preview's shots fly right and are gone past x 6.
		Play.Keys("wait 30");
		// First() throws when no shot exists yet, so this also checks that the preview fires
		// within 30 frames.
		UIzd shot = Engine.FindAll<UIzd>().First();
		Play.Keys("wait 45");
		// The comparison with null holds once the shot has been destroyed, as for Unity objects.
		Assert.True(shot == null);
		Play.Keys("up", "left", "left", "left", "enter");
		// Of the 3000 coins, this purchase spends 2000 and sets 1090 and 1105. The next one costs
		// 888 (1000 - 112). With 112 left the third is refused with a message and the buyCoin
		// panel, and 1085 stays at 0.
		Assert.Equal(1, Play.Saved("1090"));
		Assert.Equal(2, Play.Saved("1105"));
		Assert.Equal(1000, Play.Saved("1032"));
		Play.Keys("up", "left", "left", "enter");
		Assert.Equal(1, Play.Saved("1079"));
		Assert.Equal(2, Play.Saved("1104"));
		Assert.Equal(112, Play.Saved("1032"));
		Play.Keys("left", "enter", "wait 10");
		Assert.Equal(0, Play.Saved("1085"));
		Assert.Equal("金币不足", Text("UI Root/Camera/TixingMenu/SpriteBg/tixingLabel"));
		Assert.Equal(UIType.buyCoin, Panel);
		// Escape closes buyCoin; up twice reaches the start button, which shows the loading panel.
		Play.Keys("esc", "wait 10", "up", "up", "enter");
		Assert.Equal(UIType.loading, Panel);
		NoErrors();
		// 180 frames, six seconds, are enough for the loading panel to switch to the Game scene.
		Play.Keys("wait 180");
		Assert.Equal("Game", Engine.SceneName);
	}

	[Fact]
	public void BountyModeSpendsOneStaminaAndIsRefusedWithNone()
	{
		FunctionMenu(("1070", 1));
		Play.Keys("right", "enter", "wait 10");
		Assert.Equal(UIType.guankaMessage, Panel);
		Assert.Equal(GameManager.Game_Type.ShangJin, GameManager.GetInstance().game_Type);
		Assert.Equal("击杀20个敌人", Text("UI Root/Camera/GuankaMessage/taskBg/shangjin/task1/Label"));
		Play.Keys("enter");
		// Entering spends one from 1070 (1 to 0), and 1074 records one play.
		Assert.Equal(0, Play.Saved("1070"));
		Assert.Equal(1, Play.Saved("1074"));
		Assert.Equal(UIType.loading, Panel);
		NoErrors();

		// A run that reaches stage 2, then home: the panel shows stage 1's goals again.
		GameManager gm = GameManager.GetInstance();
		Play.Keys("wait 200", "up", "enter", "wait 20");
		// One short of the stage end: the next ten frames of running cross it and advance
		// shangjinJieduan to 2.
		gm.RunDistance = gm.GetEndDistance() - 1;
		Play.Keys("wait 10");
		Assert.Equal(2, gm.shangjinJieduan);
		// Back home and into the bounty panel again, where the goal label must be stage 1's and
		// not stage 2's.
		Play.Keys("wait 20", "up", "enter", "wait 20", "esc", "wait 10", "right", "enter", "wait 30", "esc", "wait 10", "right", "enter", "wait 10");
		Assert.Equal("击杀20个敌人", Text("UI Root/Camera/GuankaMessage/taskBg/shangjin/task1/Label"));
		NoErrors();

		// FunctionMenu starts a new session on a new save, here with 1070 at 0. The entry is then
		// refused and the panel stays on gongnengMenu.
		FunctionMenu(("1070", 0));
		Play.Keys("right", "enter");
		Assert.Equal(UIType.gongnengMenu, Panel);
		Assert.Equal("体力不足", Text("UI Root/Camera/TixingMenu/SpriteBg/tixingLabel"));
		NoErrors();
	}

	[Fact]
	public void CoinPackAndVipAskThePayPortWhichAnswersUnpaidUnlessInDebug()
	{
		FunctionMenu();
		// Calls is a static list that collects across tests, so it is emptied before counting.
		AndroidJavaObject.Calls.Clear();
		Play.Keys("up", "enter", "wait 10", "enter", "wait 10");
		Assert.Equal(UIType.tishiMenu, Panel);
		Assert.Equal("是否花费20元购买", Text("UI Root/Camera/TishiMenu/Spritebg/buyNeirongLabel"));
		Play.Keys("enter", "wait 10");
		// The coin pack asks the port with code 1; with no payment the coins stay at 0.
		Assert.Equal(new[] { "pay 1" }, AndroidJavaObject.Calls);
		Assert.Equal(0, Play.Saved("1032"));
		Assert.Equal(UIType.buyCoin, Panel);
		Play.Keys("esc", "wait 10", "right", "right", "right", "enter", "wait 10", "enter", "wait 10", "enter", "wait 10");
		Assert.Equal("pay 13", AndroidJavaObject.Calls.Last());
		Assert.Equal(0, Play.Saved("1076"));
		Assert.Equal(UIType.VIP, Panel);
		// IsDebug lives on a shared object, so the finally puts it back even when an assertion
		// fails.
		SbyPort.getDistance().IsDebug = true;
		try
		{
			Play.Keys("enter", "wait 10", "enter", "wait 10");
			// In debug the VIP purchase is granted at once, setting 1076.
			Assert.Equal(1, Play.Saved("1076"));
			Play.Keys("esc", "wait 10", "up", "enter", "wait 10", "enter", "wait 10", "enter", "wait 10");
			// The coin pack in debug gives 28000 coins.
			Assert.Equal(28000, Play.Saved("1032"));
		}
		finally
		{
			SbyPort.getDistance().IsDebug = false;
		}
		// Still only the two calls made before debug: the debug purchases do not ask the port.
		Assert.Equal(2, AndroidJavaObject.Calls.Count);
		NoErrors();
	}

	[Fact]
	public void VipRewardIsClaimedOnceADay()
	{
		FunctionMenu(("1076", 1));
		// With 1076 at 1, the VIP claim gives 1000 coins and 3 each of 1033 and 1034, and sets
		// 1077. A second claim only shows a message and changes the button's sprite.
		Play.Keys("up", "right", "right", "right", "enter", "wait 10", "enter", "wait 10");
		Assert.Equal(1000, Play.Saved("1032"));
		Assert.Equal(3, Play.Saved("1033"));
		Assert.Equal(3, Play.Saved("1034"));
		Assert.Equal(1, Play.Saved("1077"));
		Play.Keys("enter", "wait 10");
		Assert.Equal("已领取", Text("UI Root/Camera/TixingMenu/SpriteBg/tixingLabel"));
		Assert.Equal("已领取", GameObject.Find("UI Root/Camera/VIPPanel/SpriteBg/Btn-lingqu").GetComponent<UISprite>().spriteName);
		Assert.Equal(1000, Play.Saved("1032"));
		NoErrors();
	}

	[Fact]
	public void DailyTaskPaysAFinishedTaskOnly()
	{
		// 1139 already holds today's stamp, so no daily reset runs. 1100 coins pay for one
		// 100-coin task skip (1100 to 1000).
		FunctionMenu(("1139", Today), ("1032", 1100));
		Play.Keys("up", "right", "enter", "wait 10", "enter", "wait 10", "esc", "wait 10", "down", "left", "down", "enter", "wait 10");
		Assert.Equal(UIType.everyDayTask, Panel);
		Assert.Equal(1000, Play.Saved("1032"));
		Assert.Equal("未完成", Task(3));
		// The keys go through the level info and on. Afterwards tasks 2 and 3 show as claimable,
		// and the coins read then are the base for the reward.
		Play.Keys("esc", "wait 10", "right", "right", "enter", "wait 10", "enter", "wait 100", "enter", "wait 100");
		int coins = Play.Saved("1032");
		Play.Keys("esc", "wait 10", "left", "left", "enter", "wait 10");
		Assert.Equal("可领取", Task(2));
		Assert.Equal("可领取", Task(3));
		Play.Keys("enter", "wait 10");
		// Claiming task 2 adds 1000 coins and sets 1072 to 2.
		Assert.Equal(2, Play.Saved("1072"));
		Assert.Equal(coins + 1000, Play.Saved("1032"));
		Play.Keys("down", "down", "enter", "wait 10");
		// Two rows down, the claim is refused with a message and the coins stay the same.
		Assert.Equal("未完成", Text("UI Root/Camera/TixingMenu/SpriteBg/tixingLabel"));
		Assert.Equal(coins + 1000, Play.Saved("1032"));
		NoErrors();
	}

	static string Task(int n)
	{
		// Returns the sprite name of task n's button, which tests compare with the claimable and
		// unfinished sprites.
		return GameObject.Find("UI Root/Camera/EveryDayTask/bg/btn-renwu" + n).GetComponent<UISprite>().spriteName;
	}

	[Fact]
	public void BountyTaskSkipsAreBoughtWithCoins()
	{
		// 150 coins pay for one 100-coin skip (150 to 50), leaving too few for the next one, shown
		// as x100.
		FunctionMenu(("1032", 150));
		Play.Keys("up", "right", "enter", "wait 10");
		Assert.Equal(UIType.tishengMenu, Panel);
		Play.Keys("enter", "wait 10");
		Assert.Equal(1, Play.Saved("1049"));
		Assert.Equal(50, Play.Saved("1032"));
		// Once skipped, task 1's skip button is gone and its ok mark is shown.
		Assert.False(GameObject.Find("UI Root/Camera/TishengMenu/tishengBg/renwu1Sprite/btntiaoguo1") != null);
		Assert.True(GameObject.Find("UI Root/Camera/TishengMenu/tishengBg/renwu1Sprite/isOkBg/ok") != null);
		Assert.Equal("跳跃3次", Text("UI Root/Camera/TishengMenu/tishengBg/renwu2Sprite/Label"));
		Assert.Equal("x100", Text("UI Root/Camera/TishengMenu/tishengBg/renwu2Sprite/btntiaoguo2/coinNum"));
		Play.Keys("enter", "wait 10");
		Assert.Equal(0, Play.Saved("1050"));
		Assert.Equal("金币不足", Text("UI Root/Camera/TixingMenu/SpriteBg/tixingLabel"));
		NoErrors();
	}

	[Fact]
	public void StoreBuysAndEquipsACharacterAndAShipAndUpgradesAWeaponWhileCoinsLast()
	{
		// Of the 4000 coins, the character costs 888 (3112 left) and the ship 2000. The weapon
		// upgrade then costs 800 (3112 - 2000 - 312), leaving 312, too few for a second upgrade.
		FunctionMenu(("1032", 4000));
		Play.Keys("down", "left", "left", "left", "enter", "wait 10", "right", "enter", "wait 10");
		Assert.Equal(1, Play.Saved("1079"));
		Assert.Equal(2, Play.Saved("1104"));
		Assert.Equal(3112, Play.Saved("1032"));
		Play.Keys("down", "left", "left", "up", "right", "enter", "wait 10");
		Assert.Equal(1, Play.Saved("1090"));
		Assert.Equal(2, Play.Saved("1105"));
		// The bought ship's button shows btnYichuzhan once the ship is equipped.
		Assert.Equal("btnYichuzhan", GameObject.Find("UI Root/Camera/StorePanel/Scroll-zhanting/Grid/ship2/btnShip2").GetComponent<UISprite>().spriteName);
		Play.Keys("down", "right", "up", "enter", "wait 10");
		Assert.Equal(1, Play.Saved("1036"));
		Assert.Equal(312, Play.Saved("1032"));
		Play.Keys("enter", "wait 10");
		Assert.Equal(1, Play.Saved("1036"));
		Assert.Equal("金币不足", Text("UI Root/Camera/TixingMenu/SpriteBg/tixingLabel"));
		Assert.Equal(UIType.buyCoin, Panel);
		NoErrors();
	}

	[Fact]
	public void CardsDrawFreeThenForCoinsAndThePickedCardPays()
	{
		// 1106 at 1 gives one free draw: it drops to 0 and the coins stay at 1000.
		FunctionMenu(("1106", 1), ("1032", 1000));
		Play.Keys("down", "right", "right", "enter", "wait 10", "enter");
		Assert.Equal(0, Play.Saved("1106"));
		Assert.Equal(1000, Play.Saved("1032"));
		Play.Keys("wait 100", "enter", "wait 45");
		string card = GameObject.Find("UI Root/Camera/CardsPanel/Texture/card1/Sprite").GetComponent<UISprite>().spriteName;
		// The coin cards add 1000 or 500 to the 1000 coins. Any other card leaves the coins at
		// 1000 and may give 3 of 1033 or 1034 instead.
		int coins = card == "jinbi" ? 2000 : card == "jinbi500" ? 1500 : 1000;
		Assert.Equal(coins, Play.Saved("1032"));
		Assert.Equal(card == "hudun3" ? 3 : 0, Play.Saved("1033"));
		Assert.Equal(card == "zhadan3" ? 3 : 0, Play.Saved("1034"));
		Play.Keys("wait 60", "enter");
		// The next draw costs 1000 coins.
		Assert.Equal(coins - 1000, Play.Saved("1032"));
		NoErrors();
	}

	[Fact]
	public void MedalWhoseConditionIsMetIsClaimedOnce()
	{
		// 1069 at 2 meets the first medal's condition. Claiming it moves 1107 from 1 to 2 and pays
		// 1000 coins.
		FunctionMenu(("1069", 2));
		Play.Keys("down", "right", "enter", "wait 10");
		Assert.Equal(1, Play.Saved("1107"));
		Play.Keys("enter", "wait 10");
		Assert.Equal(2, Play.Saved("1107"));
		Assert.Equal(1000, Play.Saved("1032"));
		Assert.True(MedalY(1) < MedalY(32));
		Play.Keys("down", "enter", "wait 10");
		// The next medal's condition is not met, so its claim is refused and the coins stay at
		// 1000.
		Assert.Equal("未完成", Text("UI Root/Camera/TixingMenu/SpriteBg/tixingLabel"));
		Assert.Equal(1000, Play.Saved("1032"));
		NoErrors();
	}

	static float MedalY(int n)
	{
		// The medal's local y changes as the list scrolls; 0 is its place with the list at the
		// start.
		return GameObject.Find("BtnXunzhang" + n).transform.localPosition.y;
	}

	/// <summary>
	/// Each sequence leaves the list scrolled back to its first medal (claimable, so the list stays
	/// open).
	/// </summary>
	[Theory]
	[InlineData("down", 5, "up", 5)]
	[InlineData("down", 5, "left", 5)]
	[InlineData("down", 40, "up", 32)]
	public void MedalListScrollsBackToTheFirstMedal(string away, int times, string back, int backTimes)
	{
		FunctionMenu(("1069", 2));
		Play.Keys("down", "right", "enter", "wait 10");
		// Builds one key list, e.g. down five times then up five times. In the third case, 40
		// downs and 32 ups still get back, so moving down stops at the list's end.
		Play.Keys(Enumerable.Repeat(away, times).Concat(Enumerable.Repeat(back, backTimes)).ToArray());
		Assert.Equal(0, MedalY(1));
		NoErrors();
	}

	[Fact]
	public void RuneIsBoughtEquippedTakenOffAndASlotUnlocked()
	{
		FunctionMenu(("1032", 20000));
		// Of the 20000 coins, the rune costs 2888 (17112 left) and the slot unlock 8800 (17112 -
		// 8312).
		Play.Keys("down", "right", "right", "right", "right", "enter", "wait 10", "down", "enter", "wait 10");
		Assert.Equal(1, Play.Saved("1055"));
		Assert.Equal(17112, Play.Saved("1032"));
		Play.Keys("enter", "wait 10");
		// Equipping sets 1098 and 1055 to 2; taking the rune off puts them back to 0 and 1.
		Assert.Equal(2, Play.Saved("1098"));
		Assert.Equal(2, Play.Saved("1055"));
		Play.Keys("right", "enter", "wait 10");
		Assert.Equal(0, Play.Saved("1098"));
		Assert.Equal(1, Play.Saved("1055"));
		Play.Keys("down", "down", "enter", "wait 10");
		Assert.Equal(1, Play.Saved("1094"));
		Assert.Equal(8312, Play.Saved("1032"));
		NoErrors();
	}

	[Fact]
	public void HelpOpensAndClosesWithEnterOrEscape()
	{
		FunctionMenu();
		Play.Keys("up", "right", "right", "enter", "wait 10");
		Assert.Equal(UIType.help, Panel);
		// Enter closes help as well as Escape.
		Play.Keys("enter", "wait 10");
		Assert.Equal(UIType.gongnengMenu, Panel);
		Play.Keys("enter", "wait 10");
		Assert.Equal(UIType.help, Panel);
		Play.Keys("esc", "wait 10");
		Assert.Equal(UIType.gongnengMenu, Panel);
		NoErrors();
	}

	[Fact]
	public void DeleteWipesTheSaveBackToTheFreshValues()
	{
		FunctionMenu(("1032", 5000), ("1069", 5), ("1076", 1));
		// Delete works on the function menu without Enter.
		Play.Keys("delete");
		// The fresh values are 0 in 1032, 1 in 1069, 0 in 1076 and 10 in 1070, whatever was
		// written before.
		Assert.Equal(0, Play.Saved("1032"));
		Assert.Equal(1, Play.Saved("1069"));
		Assert.Equal(0, Play.Saved("1076"));
		Assert.Equal(10, Play.Saved("1070"));
		NoErrors();
	}

	[Fact]
	public void NewDayClearsTheDailyKeysAndStaminaRefillsEveryFiveMinutes()
	{
		// 1139 one day behind triggers the daily reset, which clears 1075, 1077, 1071 and 1168. On
		// a year's first day, Today - 1 is year * 1000, which still differs from Today.
		FunctionMenu(("1139", Today - 1), ("1075", 1), ("1077", 1), ("1071", 2), ("1168", 1), ("1070", 5));
		Assert.Equal(Today, Play.Saved("1139"));
		Assert.Equal(0, Play.Saved("1075"));
		Assert.Equal(0, Play.Saved("1077"));
		Assert.Equal(0, Play.Saved("1071"));
		Assert.Equal(0, Play.Saved("1168"));
		// The refill countdown starts below five minutes, shown from 04:.
		Assert.StartsWith("04:", Text("UI Root/Camera/GongnengMenu/shangjinBg/time"));
		// At timeScale 10 a frame is 10/30 s, so 900 frames are 300 seconds, one five-minute
		// refill: 1070 goes from 5 to 6. timeScale is static, so the finally restores it for later
		// tests.
		Time.timeScale = 10f;
		try { Play.Keys("wait 900"); }
		finally { Time.timeScale = 1f; }
		Assert.Equal(6, Play.Saved("1070"));
		Assert.Equal("6", Text("UI Root/Camera/GongnengMenu/shangjinBg/Label"));
		NoErrors();
	}
}
