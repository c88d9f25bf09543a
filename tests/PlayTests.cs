/*
 * Plays the "Game" scene directly, without the menu. It checks GameManager, Task, PlayerManager
 * and the GameSelect cursor along with saved values and HUD labels. Load clears three singletons
 * and wipes the save, then writes coins, boat and guide flag. It sets level and mode on
 * GameManager before loading the scene, and Run also closes the pre-run shop. Until and While step
 * single frames against a condition, so tests can wait for timed or random events such as a hit, a
 * death or a drop being taken. Some tests instantiate prefabs beside the rider to make an event
 * happen at a known place.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The play scene "Game": each job played with keys, as from the host.</summary>
public class PlayTests
{
	static GameManager Gm { get { return GameManager.GetInstance(); } }
	static GameSelect Cursor { get { return GameSelect._instance; } }
	/// <summary>
	/// The rider is the Player component on GameManager's Player object; that object's parent is
	/// the boat, which tests move and read.
	/// </summary>
	static Player Rider { get { return Gm.Player.GetComponent<Player>(); } }

	/// <summary>
	/// A new session on a fresh save holding the coins and the boat, loading "Game" as the menu's
	/// loading panel does (level, or bounty mode); the guide is marked seen unless asked for.
	/// </summary>
	static void Load(int level, int coins = 0, bool bounty = false, bool guide = false, int ship = 1)
	{
		// Clears the three singletons so counters and flags from a previous test's session start
		// afresh.
		foreach (System.Type t in new[] { typeof(GameManager), typeof(Task), typeof(AllPlayerValue) })
			t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Play.Start();
		// These writes come after Play.Start's wipe and before the scene loads, so the scene reads
		// them.
		FileData.GetInstance().WriteData("1032", coins);
		FileData.GetInstance().WriteData("1105", ship);
		// 1035 at 1 marks the guide as seen; 0 makes the first run show it.
		FileData.GetInstance().WriteData("1035", guide ? 0 : 1);
		// Level and mode are set straight on GameManager, where the menu's loading panel would set
		// them.
		Gm.PLAY_LEVEL = level;
		Gm.game_Type = bounty ? GameManager.Game_Type.ShangJin : GameManager.Game_Type.GuanKa;
		// A test that scaled time and failed before restoring it would otherwise leave this run
		// faster.
		Time.timeScale = 1;
		// Calls and Logged are static lists shared by all tests, so they are emptied for each
		// session.
		AndroidJavaObject.Calls.Clear();
		Debug.Logged.Clear();
		Engine.LoadFirstScene("Game");
		// 40 frames for the scene to build and the pre-run shop to open.
		Play.Keys("wait 40");
	}

	/// <summary>Loads the run and closes the pre-run shop (up to its close button, Enter).</summary>
	static void Run(int level = 1, int coins = 0, bool bounty = false, int ship = 1)
	{
		Load(level, coins, bounty, ship: ship);
		// Up moves the shop's cursor to its close button, and Enter starts the run.
		Play.Keys("up", "enter", "wait 20");
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
	}

	static void NoErrors()
	{
		Assert.DoesNotContain(Debug.Logged, l => l.Contains("Exception"));
	}

	static bool Active(string path)
	{
		// Tests use a null result to tell that the object is not shown, as with Unity's
		// GameObject.Find, which skips inactive objects.
		return GameObject.Find(path) != null;
	}

	static string Text(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	/// <summary>Runs frames until done holds, at most the given number; whether it came.</summary>
	static bool Until(System.Func<bool> done, int frames)
	{
		// done is checked before each frame, so a condition already true costs no frame. With
		// frames 60 the loop runs at most 60 frames, then the final check decides.
		for (int i = 0; i < frames && !done(); i++) Play.Frames(1);
		return done();
	}

	static bool Dead()
	{
		// The cursor is on fuHuoUI while the rider's HP is gone, as the revive test checks.
		return Cursor.gameUItype == GameUItype.fuHuoUI;
	}

	static void LevelEnd()
	{
		// One unit before the end: the 30 frames of running that follow pass it and bring up
		// overUI.
		Gm.RunDistance = Gm.GetEndDistance() - 1;
		Play.Keys("wait 30");
		Assert.Equal(GameUItype.overUI, Cursor.gameUItype);
	}

	[Fact]
	public void PreRunShopSellsAWeaponForCoinsRefusesWithoutAndTheFirstRunShowsTheGuide()
	{
		Load(1, 0, guide: true);
		// With 0 coins, Enter on the shop's weapon opens buyCoinUI instead.
		Play.Keys("enter");
		Assert.Equal(GameUItype.buyCoinUI, Cursor.gameUItype);
		Assert.True(Active("UI Root/PanelBuyCoin"));

		Load(1, 100, guide: true);
		Assert.Equal(GameUItype.startBuyUI, Cursor.gameUItype);
		Play.Keys("enter");
		// The weapon costs 80 (100 to 20) and sets zidanType to 2.
		Assert.Equal(20, Play.Saved("1032"));
		Assert.Equal(2, Gm.zidanType);
		Assert.True(Active("UI Root/PanelGame/xinshouyindao"));
		// The guide holds the game in Stop until Enter dismisses it.
		Assert.Equal(GameManager.Game_State.Stop, Gm.game_State);
		Play.Keys("wait 5", "enter", "wait 30");
		Assert.False(Active("UI Root/PanelGame/xinshouyindao"));
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
		Assert.True(Gm.RunDistance > 0);
		NoErrors();
	}

	/// <summary>The seventh character's own weapon leads the shop (the level one's and the bounty one's) at its level.</summary>
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void PreRunShopShowsTheCharactersOwnWeaponAtItsLevel(bool bounty)
	{
		Load(1, bounty: bounty);
		// Keys written after Load only count once the scene loads again, hence the second
		// LoadFirstScene.
		foreach ((string key, int value) in new[] { ("1104", 7), ("1084", 1), ("1047", 3) }) FileData.GetInstance().WriteData(key, value);
		Engine.LoadFirstScene("Game");
		Play.Keys("wait 40");
		// The level shop and the bounty shop keep their first slot under titleSprite1 and
		// titleSprite2.
		string slot = "UI Root/PanelStartBuy/buyMenu/titleSprite" + (bounty ? 2 : 1) + "/Sprite1/";
		Assert.Equal("liziqiang", GameObject.Find(slot + "zd").GetComponent<UISprite>().spriteName);
		// 1047 at 3 lights three stars: star3 is jinxing and star4 is huixing.
		Assert.Equal("jinxing", GameObject.Find(slot + "star3").GetComponent<UISprite>().spriteName);
		Assert.Equal("huixing", GameObject.Find(slot + "star4").GetComponent<UISprite>().spriteName);
		NoErrors();
	}

	[Fact]
	public void RunningSpeedsUpJumpsDivesAndTheHudShowsIt()
	{
		Run();
		Transform ship = Gm.Player.transform.parent;
		float x = ship.position.x;
		// Holding right for 15 frames pushes the boat more than one unit forward.
		Play.Keys("hold right 15");
		Assert.True(ship.position.x > x + 1);
		Play.Keys("up", "wait 30");
		Assert.Equal(1, Task.Getinstance().jumpNum);
		Play.Keys("down", "wait 30");
		Assert.Equal(1, Task.Getinstance().downNum);
		// After the dive the boat levels out, drifts back, and jumps and dives again.
		x = ship.position.x;
		Play.Keys("wait 30");
		// Level again means a z angle of exactly 0 after the dive.
		Assert.Equal(0f, ship.eulerAngles.z);
		Assert.True(ship.position.x < x);
		Play.Keys("up", "wait 30", "down", "wait 30");
		Assert.Equal(2, Task.Getinstance().jumpNum);
		Assert.Equal(2, Task.Getinstance().downNum);
		// The label may be one below RunDistance.
		Assert.InRange(int.Parse(Text("UI Root/PanelGame/PathLengthbg/PathLengthLabel")), Gm.RunDistance - 1, Gm.RunDistance);
		// Level 1's target distance is 800.
		Assert.Equal("/800", Text("UI Root/PanelGame/PathLengthbg/targetLabel"));
		Assert.Equal(Gm.MomentCoinNum + "", Text("UI Root/PanelGame/Coinbg/CoinNumLabel"));
		Assert.Equal(1f, GameObject.Find("UI Root/PanelGame/HPbg").GetComponent<UISlider>().value);
		NoErrors();
	}

	[Fact]
	public void PlayerShootsTheSpawnedEnemiesAndEachKillCountsDropsLootAndRaisesTheStreak()
	{
		Run(2);
		Task task = Task.Getinstance();
		// Total kills over the three enemy kinds Task counts.
		System.Func<int> kills = () => task.killNum_Sanbing + task.killNum_Paobing + task.killNum_lei;
		// Up to ten rounds of 110 frames each, stopping once both a coin and a kill have happened.
		for (int i = 0; i < 10 && (Gm.MomentCoinNum == 0 || kills() == 0); i++) Play.Keys("hold right 60", "wait 50");
		Assert.True(Gm.MomentCoinNum > 0);
		Assert.Equal(Gm.MomentCoinNum + "", Text("UI Root/PanelGame/Coinbg/CoinNumLabel"));
		Assert.Equal(Gm.MomentCoinNum, task.shangjin_coinNum);
		// At least one kill, and no more than shangjinKill_npc.
		Assert.InRange(kills(), 1, task.shangjinKill_npc);
		Assert.True(task.shangjin_lianshaNum >= 1);
		NoErrors();
	}

	/// <summary>Drops the named loot above the rider, as a kill would; whether the rider took it.</summary>
	static bool TakeDrop(string name)
	{
		// Three units above the rider so the drop falls onto it; Resources.Load hands out a blank
		// prefab for Instantiate to clone.
		Object drop = Object.Instantiate(Resources.Load("Prefabs/diaoluo/" + name), Gm.Player.transform.position + Vector3.up * 3, Quaternion.identity);
		// A taken drop is destroyed, so null within 60 frames means the rider collected it.
		return Until(() => drop == null, 60);
	}

	[Fact]
	public void ShotgunPelletsHittingOneEnemyTogetherCountOneKill()
	{
		Run();
		Assert.True(TakeDrop("sandan"));
		// Close in front, so that the three pellets of a shot reach it in the same frame.
		Object.Instantiate(Resources.Load("Prefabs/npc/sanbing-pang"), Gm.Player.transform.position + Vector3.right * 1.3f, Quaternion.identity);
		// The first kill must come within 60 frames; the five frames after it let any late pellet
		// add a second count.
		Assert.True(Until(() => Task.Getinstance().killNum_Sanbing > 0, 60));
		Play.Frames(5);
		// Three pellets hitting together count as one kill in both counters.
		Assert.Equal(1, Task.Getinstance().killNum_Sanbing);
		Assert.Equal(1, Task.Getinstance().shangjinKill_npc);
	}

	[Fact]
	public void TheSpreadWeaponFiredAtAnEnemyBehindFansOut()
	{
		Run();
		Assert.True(TakeDrop("sandan"));
		Object.Instantiate(Resources.Load("Prefabs/npc/sanbing-pang"), Gm.Player.transform.position - Vector3.right * 4, Quaternion.identity);
		// Pellets are found by their clone name.
		System.Func<Transform[]> pellets = () => Engine.FindAll<Transform>().Where(t => t.name == "5ZD-sandan(Clone)").ToArray();
		Assert.True(Until(() => pellets().Length == 3, 60));
		// Firing left is 180 degrees, and the three pellets fan out 11 degrees to either side:
		// 169, 180 and 191, rounded to whole degrees.
		Assert.Equal(new[] { 169, 180, 191 }, pellets().Select(t => (int)System.Math.Round(t.eulerAngles.z)).OrderBy(z => z));
	}

	[Fact]
	public void EnemyShotsLowerTheHpBarDropsRefillItAndGiveAShieldAndAWeaponAndTheShieldTakesOne()
	{
		Run(5);
		float full = Rider.playerHP;
		UISlider hpBar = GameObject.Find("UI Root/PanelGame/HPbg").GetComponent<UISlider>();
		// Waits up to 900 frames, 30 seconds, for an enemy shot to land.
		Assert.True(Until(() => Rider.playerHP < full, 900));
		// One more frame lets the bar catch up with the new HP.
		Play.Frames(1);
		Assert.Equal(Rider.playerHP / full, hpBar.value);
		Assert.True(TakeDrop("hp"));
		Assert.Equal(1f, hpBar.value);
		Assert.True(TakeDrop("sandan"));
		Assert.Equal("sandanqiang", GameObject.Find("UI Root/PanelGame/ZDbg/ZDsprite").GetComponent<UISprite>().spriteName);
		Assert.True(TakeDrop("hudun"));
		Play.Frames(1);
		Assert.Equal("1", Text("UI Root/PanelGame/hudunBg/numLabel1"));
		// Left twice selects the shield button. Return is pressed through Input with one frame
		// run, so the check comes in the very next frame.
		Play.Keys("left", "left");
		Input.Press(KeyCode.Return);
		Play.Frames(1);
		Assert.True(PlayerManager._instance.isUseHuDun);
		Assert.Equal(0, Play.Saved("1033"));
		float hp = Rider.playerHP;
		Assert.True(Until(() => !PlayerManager._instance.isUseHuDun, 900));
		// While shielded the HP does not change, and when the shield ends its effect object is
		// inactive.
		Assert.Equal(hp, Rider.playerHP);
		Assert.False(Gm.Player.transform.Find("effect").gameObject.activeSelf);
		NoErrors();
	}

	[Fact]
	public void BombBoughtWithCoinsAndShieldTakenFromStock()
	{
		Run(1, 2000);
		// One shield in stock, written after the run starts.
		FileData.GetInstance().WriteData("1033", 1);
		// Keeps the enemies on screen before the bomb, to check that the bomb destroys all of
		// them.
		Assert.True(Until(() => GameObject.FindGameObjectsWithTag("Enemy").Length > 0, 300));
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		Play.Keys("left", "enter", "wait 20");
		// The bomb costs 1500 (2000 to 500).
		Assert.Equal(500, Play.Saved("1032"));
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name == "fuhuoEffect2(Clone)");
		Assert.All(enemies, e => Assert.True(e == null));
		Play.Keys("left", "enter");
		// The shield comes from stock, 1033 from 1 to 0, and costs no coins.
		Assert.Equal(0, Play.Saved("1033"));
		Assert.Equal(500, Play.Saved("1032"));
		Assert.True(PlayerManager._instance.isUseHuDun);
		Assert.True(Gm.Player.transform.Find("effect").gameObject.activeSelf);
		NoErrors();
	}

	[Fact]
	public void RunePanelBuysEquipsAndTakesOffARune()
	{
		Run(1, 3000);
		// Enter on the run's starting selection opens the rune panel and pauses the game.
		Play.Keys("enter");
		Assert.Equal(GameUItype.buyDaojuUI, Cursor.gameUItype);
		Assert.Equal(GameManager.Game_State.Stop, Gm.game_State);
		Play.Keys("down", "enter");
		Assert.Equal(1, Play.Saved("1055"));
		// The rune costs 2888 here as in the menu's store (3000 to 112).
		Assert.Equal(112, Play.Saved("1032"));
		Play.Keys("enter");
		Assert.Equal(2, Play.Saved("1098"));
		Play.Keys("right", "enter");
		Assert.Equal(0, Play.Saved("1098"));
		Play.Keys("esc");
		Assert.Equal(GameUItype.gameUI, Cursor.gameUItype);
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
		NoErrors();
	}

	[Fact]
	public void PauseContinuesRestartsAndGoesHome()
	{
		Run();
		Play.Keys("esc");
		Assert.Equal(GameManager.Game_State.Stop, Gm.game_State);
		Assert.Equal("击杀5个散兵", Text("UI Root/PanelStop/StopMenu/renwu1Sprite/Label"));
		int distance = Gm.RunDistance;
		// Continue resumes the run, and ten frames later the distance has grown.
		Play.Keys("wait 10", "enter");
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
		Assert.True(Gm.RunDistance > distance);
		// Pause again; left and Enter restart, back at the pre-run shop with the distance at 0.
		Play.Keys("wait 10", "esc", "wait 10", "left", "enter", "wait 40");
		Assert.Equal(GameUItype.startBuyUI, Cursor.gameUItype);
		Assert.Equal(0, Gm.RunDistance);
		NoErrors();
		// Signed in yesterday: home on a new day opens the sign-in.
		FileData.GetInstance().WriteData("1139", MenuTests.Today - 1);
		// With 1139 a day back and 1075 set, going home must run the daily reset and open the
		// sign-in.
		FileData.GetInstance().WriteData("1075", 1);
		// Starts the run, pauses, and picks the home button, which loads the UI scene with
		// StartFrom 1.
		Play.Keys("up", "enter", "wait 20", "esc", "wait 10", "right", "enter", "wait 5");
		Assert.Equal("UI", Engine.SceneName);
		Assert.Equal(1, UI.GetInstance().StartFrom);
		Assert.Equal(0, Gm.RunDistance);
		Play.Keys("wait 10");
		Assert.Equal(UIType.qiandao, UIManager._instance.uitype);
	}

	[Fact]
	public void ReviveIsFreeOnceThenAsksToPayUnpaidAndDeclineGoesToTheResults()
	{
		Run(5);
		Assert.True(Until(Dead, 2000));
		Assert.Equal("免费", Text("UI Root/PanelFuhuo/fuhuoBg/btnFuhuo/Sprite/Label"));
		// The first revive costs nothing and restores HP.
		Play.Keys("wait 20", "enter", "wait 20");
		Assert.Equal(GameUItype.gameUI, Cursor.gameUItype);
		Assert.True(Rider.playerHP > 0);
		Assert.True(Until(Dead, 2000));
		// The second revive asks the port with code 14; unpaid, the rider stays dead on the revive
		// panel.
		Play.Keys("wait 20", "enter", "wait 5", "enter");
		Assert.Contains("pay 14", AndroidJavaObject.Calls);
		Assert.True(Rider.playerHP <= 0);
		Assert.Equal(GameUItype.fuHuoUI, Cursor.gameUItype);
		// Declining goes to the results with the lose title, and 1069 stays at its fresh 1.
		Play.Keys("wait 5", "right", "wait 5", "enter");
		Assert.Equal(GameUItype.overUI, Cursor.gameUItype);
		Assert.True(Active("UI Root/PanelOver/overBg/losetiltle"));
		Assert.Equal(1, Play.Saved("1069"));
		NoErrors();
	}

	[Fact]
	public void LevelEndShowsStarsCoinsAndTasksUnlocksTheNextLevelAndOpensTheStore()
	{
		Run();
		LevelEnd();
		Assert.True(Gm.isWin);
		// Scenes.Show lists the objects shown as path and sprite, which tells which stars are lit.
		string shown = Scenes.Show();
		Assert.Contains("PanelOver/overBg/wintitle/star11: star11", shown);
		Assert.DoesNotContain("star22", shown);
		// 11 coins earned, shown as 11+0 and saved.
		Assert.Equal("11+0", Text("UI Root/PanelOver/overBg/giveBg/Label"));
		Assert.Equal(11, Play.Saved("1032"));
		Assert.Equal("跳跃2次", Text("UI Root/PanelOver/overBg/renwu2Sprite/Label"));
		Assert.Equal(1, Play.Saved("1001"));
		// 1069 goes from its fresh 1 to 2.
		Assert.Equal(2, Play.Saved("1069"));
		// Enter goes to the UI scene with StartFrom 2.
		Play.Keys("enter", "wait 5");
		Assert.Equal("UI", Engine.SceneName);
		Assert.Equal(2, UI.GetInstance().StartFrom);
	}

	[Fact]
	public void OpenCardsAfterALevelPicksACardAndItsCoinsLand()
	{
		Run();
		LevelEnd();
		Play.Keys("left", "enter");
		Assert.Equal(GameUItype.openCarsUI, Cursor.gameUItype);
		int coins = Play.Saved("1032");
		Play.Keys("wait 110", "enter", "wait 5");
		Assert.True(Cursor.isHaveSelect);
		// The picked card pays 100 or 200, and the label shows the same amount.
		Assert.Contains(Play.Saved("1032") - coins, new[] { 100, 200 });
		Assert.Equal((Play.Saved("1032") - coins) + "", Text("UI Root/PanelOpenCards/OpenCardsBg/showTakejiangli/Label"));
		NoErrors();
	}

	[Fact]
	public void PickingTheSixthCardLeavesEachAmountOnOneCard()
	{
		Run();
		LevelEnd();
		// After the cards gather, down and left reach the sixth card.
		Play.Keys("left", "enter", "wait 110", "down", "left", "enter", "wait 5");
		Assert.Equal(6, Cursor.selectCardNum);
		int[] amounts = Enumerable.Range(1, 6).Select(i => int.Parse(Text("UI Root/PanelOpenCards/OpenCardsBg/card" + i + "/Label" + i))).ToArray();
		// The six cards hold these amounts, one each, in whatever order.
		Assert.Equal(new[] { 100, 200, 1100, 2200, 3300, 5000 }, amounts.OrderBy(n => n));
	}

	[Fact]
	public void TheCardsGatherFromTheirPlacesInThePanel()
	{
		Run();
		LevelEnd();
		Play.Keys("left", "enter");
		Transform card = GameObject.Find("UI Root/PanelOpenCards/OpenCardsBg/card66").transform;
		for (int i = 0; i < 110; i++)
		{
			Play.Frames(1);
			// Over the 110 frames the card stays between x 0 and 50 of its panel.
			Assert.InRange(card.localPosition.x, 0f, 50f);
		}
	}

	[Fact]
	public void LevelTasksAreMarkedWhenTheirCountersReachTheGoal()
	{
		Run();
		// Five kills meet the first task at once.
		Task.Getinstance().killNum_Sanbing = 5;
		Play.Keys("esc");
		Assert.True(Active("UI Root/PanelStop/StopMenu/renwu1Sprite/isOkBg/ok"));
		Assert.False(Active("UI Root/PanelStop/StopMenu/renwu2Sprite/isOkBg/ok"));
		Assert.Equal("50", Text("UI Root/PanelStop/StopMenu/finishBg/Label"));
		// Continue, then two jumps meet the second task before the level ends.
		Play.Keys("wait 10", "enter", "up", "wait 30", "up", "wait 30");
		LevelEnd();
		string shown = Scenes.Show();
		Assert.Contains("PanelOver/overBg/renwu2Sprite/isOkBg/ok: ok", shown);
		Assert.Contains("PanelOver/overBg/wintitle/star33: star33", shown);
		// Three stars are saved in 1001.
		Assert.Equal(3, Play.Saved("1001"));
		NoErrors();
	}

	[Fact]
	public void UnharmedDistanceGrowsWithTheRunUntilTheFirstHit()
	{
		Run(5);
		Play.Keys("wait 30");
		Assert.True(Gm.RunDistance > 30);
		// Until the first hit, the unharmed distance equals the run's distance.
		Assert.Equal(Gm.RunDistance, Task.Getinstance().noHurtDistance);
		Assert.True(Until(() => Rider.playerHP < AllPlayerValue.GetInstance().ShowPlayerHp(), 900));
		int unharmed = Task.Getinstance().noHurtDistance;
		Play.Keys("wait 30");
		// After the hit the run goes on, but the unharmed distance stays where it was.
		Assert.True(Gm.RunDistance >= unharmed + 30);
		Assert.Equal(unharmed, Task.Getinstance().noHurtDistance);
		NoErrors();
	}

	[Fact]
	public void TheFishEatingShipCountsTheFishItEats()
	{
		Run(ship: 8);
		// A fish at the boat's own position; within five frames ship 8 has eaten it.
		Object fish = Object.Instantiate(Resources.Load("Prefabs/fish/fish_1"), Gm.Player.transform.parent.position, Quaternion.identity);
		Play.Keys("wait 5");
		Assert.True(fish == null);
		Assert.Equal(1, Task.Getinstance().getFishNum);
		Assert.Equal(1, Task.Getinstance().shangjin_eatFish);
		NoErrors();
	}

	/// <summary>Runs frames while the condition holds, at most the given number; how many it held.</summary>
	static int While(System.Func<bool> holds, int frames)
	{
		// frameCount rises by one each frame, so the difference counts the frames run.
		int start = Time.frameCount;
		Until(() => !holds(), frames);
		return Time.frameCount - start;
	}

	[Fact]
	public void TheFifthShipIsUnhurtForFiveSecondsEveryThirtySeconds()
	{
		Run(ship: 5);
		System.Func<bool> unhurt = () => PlayerManager._instance.isShip5Wudi;
		Assert.True(Until(unhurt, 950));
		for (int phase = 1; phase <= 2; phase++)
		{
			// At 30 frames a second, five seconds are 150 frames and thirty seconds 900; each
			// range allows two frames either way.
			Assert.InRange(While(unhurt, 200), 148, 152);
			Assert.InRange(While(() => !unhurt(), 950), 898, 902);
		}
	}

	[Fact]
	public void BountyStagesAdvanceTasksCompleteSkipsAreBoughtAndCompletionLevelsUp()
	{
		Run(1, 1000, true);
		Assert.Equal(1, Gm.shangjinJieduan);
		// The stage end in bounty mode moves shangjinJieduan from 1 to 2 and brings back the
		// pre-run shop.
		LevelEnd0();
		Assert.Equal(2, Gm.shangjinJieduan);
		Assert.Equal(GameUItype.startBuyUI, Cursor.gameUItype);
		Play.Keys("wait 20", "up", "enter", "wait 20");
		// Stage 2 uses the BgGame34 background.
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name == "BgGame34(Clone)");
		Play.Keys("esc", "wait 10", "down", "enter", "wait 5");
		// In the bounty pause menu one skip costs 200 (1000 to 800) and sets 1049.
		Assert.Equal(800, Play.Saved("1032"));
		Assert.Equal(1, Play.Saved("1049"));
		Assert.True(Active("UI Root/PanelStop/StopMenu2/renwu1Sprite/isOkBg/ok"));
		Play.Keys("down", "enter", "wait 10", "down", "enter", "wait 10", "down", "enter", "wait 10");
		// Three more skips cost 600, leaving 200, and the finish label reads 100.
		Assert.Equal(200, Play.Saved("1032"));
		Assert.Equal("100", Text("UI Root/PanelStop/StopMenu2/finishBg/Label"));
		Play.Keys("esc", "wait 10");
		Assert.True(Until(Dead, 2000));
		Play.Keys("wait 20", "right", "enter");
		// With the tasks done, declining the revive opens daChengUI. Enter there sets 1048 and
		// clears 1049.
		Assert.Equal(GameUItype.daChengUI, Cursor.gameUItype);
		Play.Keys("wait 5", "enter");
		Assert.Equal(1, Play.Saved("1048"));
		Assert.Equal(0, Play.Saved("1049"));
		NoErrors();

		Run(1, 0, true);
		// Coins taken on the way (the drops that give them are tested on their own).
		Gm.MomentCoinNum = 7;
		Assert.True(Until(Dead, 1150));
		Play.Keys("wait 20", "right", "enter");
		Assert.Equal(GameUItype.overUI, Cursor.gameUItype);
		Assert.True(Gm.MomentCoinNum > 0);
		Assert.Equal(Gm.MomentCoinNum + "", Text("UI Root/PanelOver/overBg2/jiangliBg/coinNumLabel"));
		// With no starting coins, the save ends with exactly the run's coins.
		Assert.Equal(Gm.MomentCoinNum, Play.Saved("1032"));
		int best = Gm.RunDistance;
		Assert.Equal(best + "", Text("UI Root/PanelOver/overBg2/bestBg/bestLabel"));
		NoErrors();

		// A shorter run on the same save, at a level whose enemies hit harder, keeps the best.
		Run(30, 0, true);
		// The previous run's best is written after Run, since Load wiped the save.
		FileData.GetInstance().WriteData("1053", best);
		Assert.True(Until(Dead, 1150));
		Play.Keys("wait 20", "right", "enter");
		Assert.True(Gm.RunDistance < best);
		Assert.Equal(best + "", Text("UI Root/PanelOver/overBg2/bestBg/bestLabel"));
		NoErrors();
	}

	/// <summary>Bounty mode: runs to the end of the stage.</summary>
	static void LevelEnd0()
	{
		// No results panel is awaited here, unlike in LevelEnd; the bounty run goes on to its next
		// stage.
		Gm.RunDistance = Gm.GetEndDistance() - 1;
		Play.Keys("wait 10");
	}

	[Fact]
	public void InRunCoinShopAsksThePaySdkAndAnswersUnpaid()
	{
		Run();
		Play.Keys("left", "enter");
		Assert.Equal(GameUItype.buyCoinUI, Cursor.gameUItype);
		// The coin pack asks the port with code 5; unpaid, the coins stay at 0 and the panel stays
		// open.
		Play.Keys("wait 5", "enter", "wait 5", "enter");
		Assert.Contains("pay 5", AndroidJavaObject.Calls);
		Assert.Equal(0, Play.Saved("1032"));
		Assert.Equal(GameUItype.buyCoinUI, Cursor.gameUItype);
		Play.Keys("wait 5", "esc");
		// Escape closes the panel and the run resumes.
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
		NoErrors();
	}

	[Fact]
	public void BackgroundFishAndEnemiesAppearByLevel()
	{
		Run(3);
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name == "BgGame34(Clone)");
		// Background fish are children of an object named water.
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name.StartsWith("fish_") && t.parent.name == "water");
		Play.Keys("wait 150");
		// 150 frames, five seconds, bring at least one of these enemy kinds.
		string[] pool = { "npc1-paijipao(Clone)", "sanbing-pang(Clone)", "sanbing-Pang2(Clone)", "sanbing-Pang3(Clone)", "box(Clone)", "fly2-meiyuan(Clone)", "yulei(Clone)" };
		Assert.Contains(Engine.FindAll<Transform>(), t => pool.Contains(t.name));
		// Exactly five objects are tagged Fish.
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Fish").Length);
		NoErrors();
	}
}
