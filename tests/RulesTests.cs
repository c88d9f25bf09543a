/*
 * Checks the game rules through the shared singletons. Each test starts from a deleted save file,
 * sets a game mode, a level or a stage, then changes counters or saved values and asserts the
 * result. Task tests set the counter that a task's text names to one below the number in the text
 * and then to that number. They run frames between the two steps so the managers can react. Tests
 * that change the mode or the stage set them back at the end, because later tests read the same
 * singletons.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TaskTextTests
{
	// What each task text names, with its number taken out, and the counter TaskManager checks for it.
	static readonly Dictionary<string, string> levelCounters = new Dictionary<string, string>
	{
		{ "击杀#个散兵", "killNum_Sanbing" }, { "击毁#个水雷", "killNum_lei" }, { "击杀#个炮兵", "killNum_Paobing" },
		{ "击落#架轰炸机", "killNum_Hongzhaji" }, { "击落#架直升机", "killNum_Zhishengji" }, { "击沉#艘潜艇", "killNum_Qianting" },
		{ "跳跃#次", "jumpNum" }, { "潜水#次", "downNum" }, { "吃掉#条小鱼", "getFishNum" }, { "无伤航行#米", "noHurtDistance" },
	};
	/// <summary>
	/// Maps each bounty task text to its counter, with the number in the text replaced by '#', in
	/// the same way as levelCounters.
	/// </summary>
	static readonly Dictionary<string, string> bountyCounters = new Dictionary<string, string>
	{
		{ "击杀#个敌人", "shangjinKill_npc" }, { "击毁#个水雷", "shangjinKill_shuilei" }, { "击落#架轰炸机", "shangjinKill_hongzhaji" },
		{ "击杀#个炮兵", "shangjinKill_paobing" }, { "击沉#艘潜艇", "shangjinKill_qianting" }, { "击杀#个散兵", "shangjinKill_sanbing" },
		{ "击落#架直升机", "shangjinKill_zhishengji" }, { "获得#金币", "shangjin_coinNum" }, { "获得#个筹码", "shangjin_choumaNum" },
		{ "潜水#次", "shangjin_down" }, { "跳跃#次", "shangjin_jump" }, { "吃掉#条小鱼", "shangjin_eatFish" },
		{ "达成#连杀", "shangjin_lianshaNum" }, { "无伤航行#米", "shangjin_noDamageDistance" }, { "航行#米", "shangjin_runDistance" },
		{ "使用#次道具", "shangjin_usedaojuNum" }, { "触发#次英雄时刻", "shangjin_yingxiongNum" },
	};

	/// <summary>
	/// Gives each task test a fresh save and the loaded scene. It adds a new TaskManager and passes
	/// one frame before the test reads the manager's finish flags.
	/// </summary>
	static TaskManager Manager()
	{
		FileData.GetInstance().DeleteFile();
		Engine.LoadFirstScene("Tasks");
		TaskManager manager = new GameObject("TaskManager").AddComponent<TaskManager>();
		Engine.Frame();
		return manager;
	}

	/// <summary>Sets the counter the text names to one below its number, then to its number.</summary>
	static void Count(Dictionary<string, string> counters, string text, int below)
	{
		// Only the first run of digits is used. A text holding 12 becomes its key with 12 replaced
		// by '#'. The counter is then set to 11 when below is 1, or to 12 when below is 0.
		Match number = Regex.Match(text, "[0-9]+");
		Assert.True(number.Success, text);
		string counter = counters[text.Replace(number.Value, "#")];
		// The counter is a public field of the Task singleton, found by its name, so every value
		// in the maps must match a field name exactly.
		typeof(Task).GetField(counter).SetValue(Task.Getinstance(), int.Parse(number.Value) - below);
	}

	[Fact]
	public void LevelTaskIsDoneExactlyWhenItsTextSays()
	{
		TaskManager manager = Manager();
		GameManager.GetInstance().game_Type = GameManager.Game_Type.GuanKa;
		for (int level = 1; level <= 30; level++)
		{
			GameManager.GetInstance().PLAY_LEVEL = level;
			for (int n = 1; n <= 2; n++)
			{
				// Resets the counters and both finish flags, so the result of one task cannot
				// carry into the next.
				Task.Getinstance().InItNum();
				manager.isFinshTask1 = manager.isFinshTask2 = false;
				Count(levelCounters, Task.Getinstance().LevelTaskLabel(n), 1);
				Engine.Frame();
				// One below the number must not finish the task. The failure message names the
				// level and the text.
				Assert.False(n == 1 ? manager.isFinshTask1 : manager.isFinshTask2, level + ": " + Task.Getinstance().LevelTaskLabel(n));
				Count(levelCounters, Task.Getinstance().LevelTaskLabel(n), 0);
				Engine.Frame();
				Assert.True(n == 1 ? manager.isFinshTask1 : manager.isFinshTask2, level + ": " + Task.Getinstance().LevelTaskLabel(n));
			}
		}
	}

	[Fact]
	public void BountyTaskIsDoneExactlyWhenItsTextSays()
	{
		Manager();
		GameManager.GetInstance().game_Type = GameManager.Game_Type.ShangJin;
		for (int stage = 1; stage <= 30; stage++)
		{
			GameManager.GetInstance().shangjinJieduan = stage;
			for (int n = 1; n <= 4; n++)
			{
				// Bounty task n is checked through saved key 1048 + n, so tasks 1 to 4 use keys
				// 1049 to 1052.
				string key = (1048 + n).ToString();
				Task.Getinstance().InItShangjinTask();
				Count(bountyCounters, Task.Getinstance().ShangjinTaskLabel(n), 1);
				Play.Frames(5);
				Assert.Equal(0, Play.Saved(key));
				Count(bountyCounters, Task.Getinstance().ShangjinTaskLabel(n), 0);
				Play.Frames(5);
				Assert.Equal(1, Play.Saved(key));
				// Clears the key so that the next stage's check starts from 0.
				FileData.GetInstance().WriteData(key, 0);
			}
		}
		// Restores the mode and the stage on the shared GameManager for the tests that follow.
		GameManager.GetInstance().game_Type = GameManager.Game_Type.GuanKa;
		GameManager.GetInstance().shangjinJieduan = 0;
	}
}

public class PlayerValueTests
{
	[Fact]
	public void WeaponLevelAndEquippedRunesChangeTheStatsTheyName()
	{
		FileData.GetInstance().DeleteFile();
		AllPlayerValue value = AllPlayerValue.GetInstance();
		GameManager.GetInstance().zidanType = 1;
		float damage = value.GetPlayerDamage(), distance = value.GetShootDistance(), interval = value.GetShootSpeed();

		// Every stat is compared with the value read before any key was written, so each assertion
		// shows the effect of one change.
		FileData.GetInstance().WriteData("1036", 3);
		Assert.True(value.GetPlayerDamage() > damage);

		FileData.GetInstance().WriteData("1066", 1);
		FileData.GetInstance().WriteData("1055", 1);
		// A value of 1 for these keys must leave both stats as they were. A value of 2 must raise
		// the distance and lower the interval.
		Assert.Equal(distance, value.GetShootDistance());
		Assert.Equal(interval, value.GetShootSpeed());

		FileData.GetInstance().WriteData("1066", 2);
		FileData.GetInstance().WriteData("1055", 2);
		Assert.True(value.GetShootDistance() > distance);
		Assert.True(value.GetShootSpeed() < interval);
		FileData.GetInstance().DeleteFile();
	}
}

public class GameManagerTests
{
	[Fact]
	public void EndDistanceFollowsTheLevelOrTheBountyStage()
	{
		GameManager game = GameManager.GetInstance();
		game.game_Type = GameManager.Game_Type.GuanKa;
		game.PLAY_LEVEL = 1;
		// Level 1 gives 800 and level 30 gives 20000. In bounty mode the stage decides the
		// distance instead, with 3900 at stage 3 and 44000 at stage 12.
		Assert.Equal(800, game.GetEndDistance());
		game.PLAY_LEVEL = 30;
		Assert.Equal(20000, game.GetEndDistance());
		game.game_Type = GameManager.Game_Type.ShangJin;
		game.shangjinJieduan = 3;
		Assert.Equal(3900, game.GetEndDistance());
		game.shangjinJieduan = 12;
		Assert.Equal(44000, game.GetEndDistance());
		game.game_Type = GameManager.Game_Type.GuanKa;
		game.shangjinJieduan = 0;
		game.PLAY_LEVEL = 1;
	}

	[Fact]
	public void SpendingCoinsTakesThemOffAndMarksTheSpendingTask()
	{
		FileData.GetInstance().DeleteFile();
		// Clears the static singleton field, so that GetInstance builds a new GameManager from the
		// freshly deleted save.
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		GameManager.GetInstance().SetAllCoinNum(1500);
		// SetAllCoinNum adds its argument, so 1500 and then -200 leave 1300. Key 1073 stays 0
		// after 200 spent and becomes 1 once the total spent reaches 1000.
		GameManager.GetInstance().SetAllCoinNum(-200);
		Assert.Equal(1300, GameManager.GetInstance().GetAllCoinNum());
		Assert.Equal(0, Play.Saved("1073"));
		GameManager.GetInstance().SetAllCoinNum(-800);
		Assert.Equal(1, Play.Saved("1073"));
	}

	[Fact]
	public void ChipsAndStockAddToWhatIsSaved()
	{
		FileData.GetInstance().DeleteFile();
		GameManager.GetInstance().AllChouma = 2;
		// The setter adds to the stored value instead of replacing it, so 2 and then 3 give 5, and
		// 2 and then -1 give 1.
		GameManager.GetInstance().AllChouma = 3;
		Assert.Equal(5, GameManager.GetInstance().AllChouma);
		GameManager.GetInstance().HuDunNum = 2;
		GameManager.GetInstance().HuDunNum = -1;
		Assert.Equal(1, GameManager.GetInstance().HuDunNum);
	}
}
