using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The play scene "Game": each job played with keys, as from the host.</summary>
public class PlayTests
{
	static GameManager Gm { get { return GameManager.GetInstance(); } }
	static GameSelect Cursor { get { return GameSelect._instance; } }
	static Player Rider { get { return Gm.Player.GetComponent<Player>(); } }

	/// <summary>
	/// A new session on a fresh save holding the coins, loading "Game" as the menu's loading panel
	/// does (level, or bounty mode); the guide is marked seen unless asked for.
	/// </summary>
	static void Load(int level, int coins = 0, bool bounty = false, bool guide = false)
	{
		foreach (System.Type t in new[] { typeof(GameManager), typeof(Task), typeof(AllPlayerValue) })
			t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Play.Start();
		Prefabs();
		FlileData.GetInstance().WriteDate("1032", coins);
		FlileData.GetInstance().WriteDate("1035", guide ? 0 : 1);
		Gm.PLAY_LEVEL = level;
		Gm.game_Type = bounty ? GameManager.Game_Type.ShangJin : GameManager.Game_Type.GuanKa;
		Time.timeScale = 1;
		AndroidJavaObject.Calls.Clear();
		Debug.Logged.Clear();
		Engine.LoadFirstScene("Game");
		Play.Keys("wait 40");
	}

	/// <summary>Loads the run and closes the pre-run shop (up to its close button, Enter).</summary>
	static void Run(int level = 1, int coins = 0, bool bounty = false)
	{
		Load(level, coins, bounty);
		Play.Keys("up", "enter", "wait 20");
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
	}

	static void NoErrors()
	{
		Assert.DoesNotContain(Debug.Logged, l => l.Contains("Exception"));
	}

	static bool Active(string path)
	{
		return GameObject.Find(path) != null;
	}

	static string Text(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// What the prefabs carry, set on the placeholders every instance is copied from: the boat's
	/// PlayeMove, the rider's frames and muzzle, the pistol bullet's ZiDan and trigger box.
	/// </summary>
	static void Prefabs()
	{
		Resources.Load<GameObject>("Prefabs/Ship/Ship1qi").GetComponent<PlayeMove>();
		GameObject rider = Resources.Load<GameObject>("Prefabs/player/people1");
		Player p = rider.GetComponent<Player>();
		p.spriteArrayIdle = p.spriteArrayDie = p.spriteArrayShootUp10 = new Sprite[2];
		p.playerShootPointMid = rider.transform.Find("shootPoint");
		ZiDan shot = Resources.Load<GameObject>("Prefabs/zidan/player/1ZD-shouqiang").GetComponent<ZiDan>();
		shot.moveSpeed = 10;
		shot.GetComponent<BoxCollider2D>().isTrigger = true;
	}

	/// <summary>An object placed by the test as a prefab would be: tag, trigger box and script.</summary>
	static T Placed<T>(string tag, Vector3 position) where T : Component
	{
		GameObject g = new GameObject(tag) { tag = tag };
		g.transform.position = position;
		g.AddComponent<BoxCollider2D>().isTrigger = true;
		return g.AddComponent<T>();
	}

	static void LevelEnd()
	{
		Gm.RunDistance = Gm.GetEndDistance() - 1;
		Play.Keys("wait 30");
		Assert.Equal(GameUItype.overUI, Cursor.gameUItype);
	}

	[Fact]
	public void PreRunShopSellsAWeaponForCoinsRefusesWithoutAndTheFirstRunShowsTheGuide()
	{
		Load(1, 0, guide: true);
		Play.Keys("enter");
		Assert.Equal(GameUItype.buyCoinUI, Cursor.gameUItype);
		Assert.True(Active("UI Root/PanelBuyCoin"));

		Load(1, 100, guide: true);
		Assert.Equal(GameUItype.startBuyUI, Cursor.gameUItype);
		Play.Keys("enter");
		Assert.Equal(20, Play.Saved("1032"));
		Assert.Equal(2, Gm.zidanType);
		Assert.True(Active("UI Root/PanelGame/xinshouyindao"));
		Assert.Equal(GameManager.Game_State.Stop, Gm.game_State);
		Play.Keys("wait 5", "enter", "wait 30");
		Assert.False(Active("UI Root/PanelGame/xinshouyindao"));
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
		Assert.True(Gm.RunDistance > 0);
		NoErrors();
	}

	[Fact]
	public void RunningSpeedsUpJumpsDivesAndTheHudShowsIt()
	{
		Run();
		Transform ship = Gm.Player.transform.parent;
		float x = ship.position.x;
		Input.Hold(KeyCode.RightArrow);
		Play.Frames(15);
		Input.Release(KeyCode.RightArrow);
		Assert.True(ship.position.x > x + 1);
		Play.Keys("up", "wait 30");
		Assert.Equal(1, Task.Getinstance().jumpNum);
		Play.Keys("down", "wait 30");
		Assert.Equal(1, Task.Getinstance().downNum);
		Assert.InRange(int.Parse(Text("UI Root/PanelGame/PathLengthbg/PathLengthLabel")), Gm.RunDistance - 1, Gm.RunDistance);
		Assert.Equal("/800", Text("UI Root/PanelGame/PathLengthbg/targetLabel"));
		Assert.Equal("0", Text("UI Root/PanelGame/Coinbg/CoinNumLabel"));
		Assert.Equal(1f, GameObject.Find("UI Root/PanelGame/HPbg").GetComponent<UISlider>().value);
		NoErrors();
	}

	[Fact]
	public void PlayerShootsTheNearestEnemyInRangeAndTheKillCountsAndDropsLoot()
	{
		Run();
		Vector3 at = Gm.Player.transform.position + new Vector3(3, 0, 0);
		NPC enemy = Placed<NPC>("Enemy", at);
		enemy.npcType = NpcType.b;
		Play.Keys("wait 30");
		Assert.True(enemy == null);
		Assert.Equal(1, Task.Getinstance().killNum_Sanbing);
		Assert.Equal(1, Task.Getinstance().shangjinKill_npc);
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name.EndsWith("(Clone)") && t.position == at);
		NoErrors();
	}

	[Fact]
	public void EnemyBulletHurtsThePlayerAndTheShieldKeepsItOff()
	{
		Run(1, 800);
		Gm.Player.tag = "Player";
		Gm.Player.AddComponent<BoxCollider2D>();
		Shot();
		Assert.Equal(AllPlayerValue.GetInstance().ShowPlayerHp() - 62.5f, Rider.playerHP);
		Play.Keys("left", "left", "enter");
		Assert.True(PlayerManager._instance.isUseHuDun);
		Shot();
		Assert.Equal(AllPlayerValue.GetInstance().ShowPlayerHp() - 62.5f, Rider.playerHP);
		Assert.False(PlayerManager._instance.isUseHuDun);
		NoErrors();
	}

	/// <summary>An enemy's bullet (type q) flying right into the player from 3 units behind.</summary>
	static void Shot()
	{
		ZiDan shot = Placed<ZiDan>("ZDnpc", Gm.Player.transform.position - new Vector3(3, 0, 0));
		shot.zidanType = ZiDanType.q;
		shot.moveSpeed = 20;
		Play.Keys("wait 10");
	}

	[Fact]
	public void BombBoughtWithCoinsAndShieldTakenFromStock()
	{
		Run(1, 2000);
		FlileData.GetInstance().WriteDate("1033", 1);
		Play.Keys("left", "enter", "wait 20");
		Assert.Equal(500, Play.Saved("1032"));
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name == "fuhuoEffect2(Clone)");
		Play.Keys("left", "enter");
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
		Play.Keys("enter");
		Assert.Equal(GameUItype.buyDaojuUI, Cursor.gameUItype);
		Assert.Equal(GameManager.Game_State.Stop, Gm.game_State);
		Play.Keys("down", "enter");
		Assert.Equal(1, Play.Saved("1055"));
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
		Play.Keys("wait 10", "enter");
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
		Assert.True(Gm.RunDistance > distance);
		Play.Keys("wait 10", "esc", "wait 10", "left", "enter", "wait 40");
		Assert.Equal(GameUItype.startBuyUI, Cursor.gameUItype);
		Assert.Equal(0, Gm.RunDistance);
		NoErrors();
		Play.Keys("up", "enter", "wait 20", "esc", "wait 10", "right", "enter", "wait 5");
		Assert.Equal("UI", Engine.SceneName);
		Assert.Equal(1, UI.GetInstance().StartFrom);
		Assert.Equal(0, Gm.RunDistance);
	}

	[Fact]
	public void ReviveIsFreeOnceThenAsksToPayUnpaidAndDeclineGoesToTheResults()
	{
		Run();
		Rider.playerHP = 0;
		Play.Keys("wait 5");
		Assert.Equal(GameUItype.fuHuoUI, Cursor.gameUItype);
		Assert.Equal("免费", Text("UI Root/PanelFuhuo/fuhuoBg/btnFuhuo/Sprite/Label"));
		Play.Keys("enter", "wait 20");
		Assert.Equal(AllPlayerValue.GetInstance().ShowPlayerHp(), Rider.playerHP);
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
		Rider.playerHP = 0;
		Play.Keys("wait 5", "enter", "wait 5", "enter");
		Assert.Contains("pay 14", AndroidJavaObject.Calls);
		Assert.Equal(0, Rider.playerHP);
		Assert.Equal(GameUItype.fuHuoUI, Cursor.gameUItype);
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
		Assert.True(Active("UI Root/PanelOver/overBg/wintitle/star11"));
		Assert.False(Active("UI Root/PanelOver/overBg/wintitle/star22"));
		Assert.Equal("11+0", Text("UI Root/PanelOver/overBg/giveBg/Label"));
		Assert.Equal(11, Play.Saved("1032"));
		Assert.Equal("跳跃2次", Text("UI Root/PanelOver/overBg/renwu2Sprite/Label"));
		Assert.Equal(1, Play.Saved("1001"));
		Assert.Equal(2, Play.Saved("1069"));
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
		Assert.Contains(Play.Saved("1032") - coins, new[] { 100, 200 });
		Assert.Equal((Play.Saved("1032") - coins) + "", Text("UI Root/PanelOpenCards/OpenCardsBg/showTakejiangli/Label"));
		NoErrors();
	}

	[Fact]
	public void LevelTasksAreMarkedWhenTheirCountersReachTheGoal()
	{
		Run();
		Task.Getinstance().killNum_Sanbing = 5;
		Play.Keys("esc");
		Assert.True(Active("UI Root/PanelStop/StopMenu/renwu1Sprite/isOkBg/ok"));
		Assert.False(Active("UI Root/PanelStop/StopMenu/renwu2Sprite/isOkBg/ok"));
		Assert.Equal("50", Text("UI Root/PanelStop/StopMenu/finishBg/Label"));
		Play.Keys("wait 10", "enter", "up", "wait 30", "up", "wait 30");
		LevelEnd();
		Assert.True(Active("UI Root/PanelOver/overBg/renwu2Sprite/isOkBg/ok"));
		Assert.True(Active("UI Root/PanelOver/overBg/wintitle/star33"));
		Assert.Equal(3, Play.Saved("1001"));
		NoErrors();
	}

	[Fact]
	public void UnharmedDistanceGrowsWithTheRunUntilTheFirstHit()
	{
		Run(5);
		Play.Keys("wait 30");
		Assert.True(Gm.RunDistance > 30);
		Assert.Equal(Gm.RunDistance, Task.Getinstance().noHurtDistance);
		Rider.TakeDamage(1);
		int unharmed = Task.Getinstance().noHurtDistance;
		Play.Keys("wait 30");
		Assert.True(Gm.RunDistance >= unharmed + 30);
		Assert.Equal(unharmed, Task.Getinstance().noHurtDistance);
		NoErrors();
	}

	[Fact]
	public void TheFishEatingShipCountsTheFishItEats()
	{
		Run();
		Chuan ship = Placed<Chuan>("Ship", new Vector3(0, -2, 0));
		ship.shipType = ShipType.h;
		ship.anim = ship.GetComponent<Animator>();
		Component fish = Placed<Transform>("Fish", new Vector3(0, -2, 0));
		Play.Keys("wait 5");
		Assert.True(fish == null);
		Assert.Equal(1, Task.Getinstance().getFishNum);
		Assert.Equal(1, Task.Getinstance().shangjin_eatFish);
		NoErrors();
	}

	[Fact]
	public void BountyStagesAdvanceTasksCompleteSkipsAreBoughtAndCompletionLevelsUp()
	{
		Run(1, 1000, true);
		Assert.Equal(1, Gm.shangjinJieduan);
		LevelEnd0();
		Assert.Equal(2, Gm.shangjinJieduan);
		Assert.Equal(GameUItype.startBuyUI, Cursor.gameUItype);
		Play.Keys("wait 20", "up", "enter", "wait 20");
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name == "BgGame34(Clone)");
		Task.Getinstance().shangjin_down = 3;
		Play.Keys("esc", "wait 10", "down", "enter", "wait 5");
		Assert.Equal(800, Play.Saved("1032"));
		Assert.Equal(1, Play.Saved("1049"));
		Assert.Equal(1, Play.Saved("1050"));
		Assert.True(Active("UI Root/PanelStop/StopMenu2/renwu2Sprite/isOkBg/ok"));
		Task.Getinstance().shangjin_choumaNum = 1;
		Task.Getinstance().shangjin_runDistance = 5000;
		Play.Keys("esc", "wait 10");
		Rider.playerHP = 0;
		Play.Keys("wait 5", "right", "enter");
		Assert.Equal(GameUItype.daChengUI, Cursor.gameUItype);
		Play.Keys("wait 5", "enter");
		Assert.Equal(1, Play.Saved("1048"));
		Assert.Equal(0, Play.Saved("1049"));
		NoErrors();
	}

	/// <summary>Bounty mode: runs to the end of the stage.</summary>
	static void LevelEnd0()
	{
		Gm.RunDistance = Gm.GetEndDistance() - 1;
		Play.Keys("wait 10");
	}

	[Fact]
	public void InRunCoinShopAsksThePaySdkAndAnswersUnpaid()
	{
		Run();
		Play.Keys("left", "enter");
		Assert.Equal(GameUItype.buyCoinUI, Cursor.gameUItype);
		Play.Keys("wait 5", "enter", "wait 5", "enter");
		Assert.Contains("pay 5", AndroidJavaObject.Calls);
		Assert.Equal(0, Play.Saved("1032"));
		Assert.Equal(GameUItype.buyCoinUI, Cursor.gameUItype);
		Play.Keys("wait 5", "esc");
		Assert.Equal(GameManager.Game_State.Play, Gm.game_State);
		NoErrors();
	}

	[Fact]
	public void BackgroundFishAndEnemiesAppearByLevel()
	{
		Run(3);
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name == "BgGame34(Clone)");
		Assert.Contains(Engine.FindAll<Transform>(), t => t.name.StartsWith("fish_") && t.parent.name == "water");
		Play.Keys("wait 150");
		string[] pool = { "npc1-paijipao(Clone)", "sanbing-pang(Clone)", "sanbing-Pang2(Clone)", "sanbing-Pang3(Clone)", "box(Clone)", "fly2-meiyuan(Clone)", "yulei(Clone)" };
		Assert.Contains(Engine.FindAll<Transform>(), t => pool.Contains(t.name));
		NoErrors();
	}
}
