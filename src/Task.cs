/*
 * Holds one shared instance with this run's level-task and bounty-task counters, and turns the
 * current level or bounty stage into task texts and icon names. Each table lists a task as a goal
 * kind with a target count. The kind indexes the text array and the icon array, and the count is
 * formatted into the text. Lookups read PLAY_LEVEL or shangjinJieduan from GameManager at call
 * time and give an empty string for a level, stage or slot outside the table. Each reset method
 * clears its own counters and also sets isNoDamage back to true.
 */
using UnityEngine;

/// <summary>
/// 任务: 本局的计数 (TaskManager 据此判定), 以及关卡任务和赏金任务的文字、图标.
/// </summary>
public class Task {

	/// <summary>
	/// Created on the first Getinstance call and never replaced afterwards, so the counters persist
	/// until a reset method runs.
	/// </summary>
	private static Task instance;

	public static Task Getinstance(){
		if(instance == null) {
			instance = new Task();
		}
		return instance;
	}

	//关卡任务计数
	public int killNum_Sanbing;
	public int killNum_lei;
	public int killNum_Paobing;
	public int killNum_Hongzhaji;
	public int killNum_Zhishengji;
	public int killNum_Qianting;
	public int jumpNum;
	public int downNum;
	public int getFishNum;
	public int noHurtDistance;

	//赏金任务计数
	public int shangjinKill_npc;
	public int shangjinKill_shuilei;
	public int shangjinKill_hongzhaji;
	public int shangjinKill_paobing;
	public int shangjinKill_qianting;
	public int shangjinKill_sanbing;
	public int shangjinKill_zhishengji;
	/// <summary>
	/// DiaoLuo adds one here for each coin picked up, and adds one to shangjin_choumaNum for each
	/// chip.
	/// </summary>
	public int shangjin_coinNum;
	public int shangjin_choumaNum;
	public int shangjin_down;
	public int shangjin_jump;
	public int shangjin_eatFish;
	public int shangjin_lianshaNum;
	public int shangjin_noDamageDistance;
	public int shangjin_runDistance;
	public int shangjin_usedaojuNum;
	public int shangjin_yingxiongNum;

	//本局还没受过伤 (Player 受伤时置为 false)
	public bool isNoDamage = true;

	/// <summary>
	/// 关卡计数清零, 新的一局重新计.
	/// </summary>
	public void InItNum(){
		killNum_Sanbing = 0;
		killNum_lei = 0;
		killNum_Paobing = 0;
		killNum_Hongzhaji = 0;
		killNum_Zhishengji = 0;
		killNum_Qianting = 0;
		jumpNum = 0;
		downNum = 0;
		getFishNum = 0;
		noHurtDistance = 0;
		// Every bounty counter is left as it was; isNoDamage is the only field this shares with
		// InItShangjinTask.
		isNoDamage = true;
	}

	/// <summary>
	/// 赏金计数清零 (每局开始, 以及升级后换下一组任务时).
	/// </summary>
	public void InItShangjinTask(){
		shangjinKill_npc = 0;
		shangjinKill_shuilei = 0;
		shangjinKill_hongzhaji = 0;
		shangjinKill_paobing = 0;
		shangjinKill_qianting = 0;
		shangjinKill_sanbing = 0;
		shangjinKill_zhishengji = 0;
		shangjin_coinNum = 0;
		shangjin_choumaNum = 0;
		shangjin_down = 0;
		shangjin_jump = 0;
		shangjin_eatFish = 0;
		shangjin_lianshaNum = 0;
		shangjin_noDamageDistance = 0;
		shangjin_runDistance = 0;
		shangjin_usedaojuNum = 0;
		shangjin_yingxiongNum = 0;
		// Both reset methods clear isNoDamage, so either one starts a fresh no-damage run.
		isNoDamage = true;
	}

	//任务种类: 每种对应一句说明和一个图标 (两个数组的顺序同此)
	private enum Mubiao {
		/// <summary>
		/// (int)mubiao indexes both arrays. A kind inserted here without a matching entry in each
		/// array shifts every later text and icon, and a kind past the arrays' end throws
		/// IndexOutOfRangeException.
		/// </summary>
		Sanbing, Shuilei, Paobing, Hongzhaji, Zhishengji, Qianting, Npc,
		Tiaoyue, Qianshui, Chiyu, Wushang, Juli, Jinbi, Chouma, Liansha, Daoju, Yingxiong
	}
	/// <summary>
	/// Each text holds one {0}, which string.Format fills with the target count; for example, Chiyu
	/// with 10 gives 吃掉10条小鱼.
	/// </summary>
	private static readonly string[] mubiaoLabel = {
		"击杀{0}个散兵", "击毁{0}个水雷", "击杀{0}个炮兵", "击落{0}架轰炸机", "击落{0}架直升机", "击沉{0}艘潜艇", "击杀{0}个敌人",
		"跳跃{0}次", "潜水{0}次", "吃掉{0}条小鱼", "无伤航行{0}米", "航行{0}米", "获得{0}金币", "获得{0}个筹码", "达成{0}连杀", "使用{0}次道具", "触发{0}次英雄时刻"
	};
	/// <summary>
	/// The seven kill kinds share one icon; every other kind has its own.
	/// </summary>
	private static readonly string[] mubiaoSprite = {
		"击杀图标", "击杀图标", "击杀图标", "击杀图标", "击杀图标", "击杀图标", "击杀图标",
		"跳跃图标", "潜水图标", "吃鱼图标", "无伤图标", "距离图标", "获得金币", "获得筹码", "连杀图标", "道具图标", "英雄时刻"
	};

	/// <summary>
	/// One task: a goal kind and the target count shown in its text.
	/// </summary>
	private struct Renwu {
		public Mubiao mubiao;
		public int num;
	}
	/// <summary>
	/// Builds a Renwu in one call, so each table entry stays a single expression.
	/// </summary>
	private static Renwu R(Mubiao _mubiao, int _num){
		Renwu _renwu;
		_renwu.mubiao = _mubiao;
		_renwu.num = _num;
		return _renwu;
	}

	//关卡 1..30 的两个任务, 与 TaskManager.IsFinishTaskForLevel 的条件一一对应
	private static readonly Renwu[,] levelRenwu = {
		{R(Mubiao.Sanbing, 5), R(Mubiao.Tiaoyue, 2)},	// 1
		{R(Mubiao.Sanbing, 6), R(Mubiao.Tiaoyue, 5)},	// 2
		{R(Mubiao.Shuilei, 3), R(Mubiao.Qianshui, 2)},	// 3
		{R(Mubiao.Paobing, 2), R(Mubiao.Qianshui, 5)},	// 4
		{R(Mubiao.Shuilei, 6), R(Mubiao.Wushang, 600)},	// 5
		{R(Mubiao.Hongzhaji, 2), R(Mubiao.Chiyu, 3)},	// 6
		{R(Mubiao.Hongzhaji, 4), R(Mubiao.Tiaoyue, 10)},	// 7
		{R(Mubiao.Sanbing, 20), R(Mubiao.Chiyu, 6)},	// 8
		{R(Mubiao.Qianshui, 6), R(Mubiao.Wushang, 800)},	// 9
		{R(Mubiao.Shuilei, 5), R(Mubiao.Chiyu, 8)},	// 10
		{R(Mubiao.Zhishengji, 2), R(Mubiao.Qianshui, 8)},	// 11
		{R(Mubiao.Paobing, 3), R(Mubiao.Qianshui, 5)},	// 12
		{R(Mubiao.Qianting, 3), R(Mubiao.Chiyu, 10)},	// 13
		{R(Mubiao.Qianshui, 8), R(Mubiao.Wushang, 1200)},	// 14
		{R(Mubiao.Wushang, 800), R(Mubiao.Chiyu, 10)},	// 15
		{R(Mubiao.Zhishengji, 6), R(Mubiao.Wushang, 1000)},	// 16
		{R(Mubiao.Qianshui, 15), R(Mubiao.Wushang, 1500)},	// 17
		{R(Mubiao.Sanbing, 40), R(Mubiao.Chiyu, 10)},	// 18
		{R(Mubiao.Tiaoyue, 20), R(Mubiao.Chiyu, 10)},	// 19
		{R(Mubiao.Sanbing, 40), R(Mubiao.Chiyu, 12)},	// 20
		{R(Mubiao.Paobing, 10), R(Mubiao.Tiaoyue, 20)},	// 21
		{R(Mubiao.Shuilei, 15), R(Mubiao.Wushang, 2000)},	// 22
		{R(Mubiao.Sanbing, 50), R(Mubiao.Chiyu, 20)},	// 23
		{R(Mubiao.Zhishengji, 10), R(Mubiao.Wushang, 2500)},	// 24
		{R(Mubiao.Tiaoyue, 30), R(Mubiao.Wushang, 3000)},	// 25
		{R(Mubiao.Tiaoyue, 20), R(Mubiao.Chiyu, 40)},	// 26
		{R(Mubiao.Qianshui, 30), R(Mubiao.Wushang, 5000)},	// 27
		{R(Mubiao.Paobing, 30), R(Mubiao.Tiaoyue, 35)},	// 28
		{R(Mubiao.Zhishengji, 25), R(Mubiao.Wushang, 4000)},	// 29
		{R(Mubiao.Wushang, 6000), R(Mubiao.Chiyu, 50)}	// 30
	};

	//赏金阶段 1..30 的四个任务, 与 TaskManager.FinishShangjinTask 的条件一一对应
	private static readonly Renwu[,] shangjinRenwu = {
		{R(Mubiao.Npc, 20), R(Mubiao.Tiaoyue, 3), R(Mubiao.Jinbi, 50), R(Mubiao.Chiyu, 10)},	// 1
		{R(Mubiao.Paobing, 5), R(Mubiao.Qianshui, 3), R(Mubiao.Chouma, 1), R(Mubiao.Juli, 5000)},	// 2
		{R(Mubiao.Qianting, 5), R(Mubiao.Jinbi, 80), R(Mubiao.Wushang, 1000), R(Mubiao.Liansha, 3)},	// 3
		{R(Mubiao.Zhishengji, 5), R(Mubiao.Jinbi, 50), R(Mubiao.Liansha, 5), R(Mubiao.Yingxiong, 2)},	// 4
		{R(Mubiao.Hongzhaji, 5), R(Mubiao.Tiaoyue, 5), R(Mubiao.Daoju, 2), R(Mubiao.Chiyu, 15)},	// 5
		{R(Mubiao.Sanbing, 10), R(Mubiao.Daoju, 2), R(Mubiao.Chouma, 2), R(Mubiao.Chiyu, 20)},	// 6
		{R(Mubiao.Npc, 30), R(Mubiao.Tiaoyue, 3), R(Mubiao.Daoju, 2), R(Mubiao.Jinbi, 100)},	// 7
		{R(Mubiao.Hongzhaji, 10), R(Mubiao.Qianshui, 5), R(Mubiao.Yingxiong, 3), R(Mubiao.Liansha, 4)},	// 8
		{R(Mubiao.Shuilei, 10), R(Mubiao.Qianshui, 5), R(Mubiao.Juli, 3000), R(Mubiao.Yingxiong, 5)},	// 9
		{R(Mubiao.Shuilei, 5), R(Mubiao.Jinbi, 100), R(Mubiao.Wushang, 1500), R(Mubiao.Chiyu, 20)},	// 10
		{R(Mubiao.Npc, 100), R(Mubiao.Tiaoyue, 10), R(Mubiao.Jinbi, 100), R(Mubiao.Chiyu, 20)},	// 11
		{R(Mubiao.Paobing, 10), R(Mubiao.Qianshui, 10), R(Mubiao.Chouma, 2), R(Mubiao.Juli, 10000)},	// 12
		{R(Mubiao.Qianting, 10), R(Mubiao.Jinbi, 130), R(Mubiao.Wushang, 2000), R(Mubiao.Liansha, 5)},	// 13
		{R(Mubiao.Zhishengji, 10), R(Mubiao.Jinbi, 100), R(Mubiao.Liansha, 6), R(Mubiao.Yingxiong, 4)},	// 14
		{R(Mubiao.Hongzhaji, 10), R(Mubiao.Tiaoyue, 10), R(Mubiao.Daoju, 3), R(Mubiao.Chiyu, 30)},	// 15
		{R(Mubiao.Sanbing, 50), R(Mubiao.Daoju, 4), R(Mubiao.Chouma, 3), R(Mubiao.Chiyu, 40)},	// 16
		{R(Mubiao.Npc, 150), R(Mubiao.Tiaoyue, 10), R(Mubiao.Daoju, 2), R(Mubiao.Jinbi, 120)},	// 17
		{R(Mubiao.Hongzhaji, 20), R(Mubiao.Qianshui, 10), R(Mubiao.Yingxiong, 8), R(Mubiao.Liansha, 4)},	// 18
		{R(Mubiao.Shuilei, 20), R(Mubiao.Qianshui, 10), R(Mubiao.Juli, 5000), R(Mubiao.Yingxiong, 8)},	// 19
		{R(Mubiao.Shuilei, 10), R(Mubiao.Jinbi, 150), R(Mubiao.Wushang, 2500), R(Mubiao.Chiyu, 50)},	// 20
		{R(Mubiao.Npc, 500), R(Mubiao.Tiaoyue, 30), R(Mubiao.Jinbi, 200), R(Mubiao.Chiyu, 50)},	// 21
		{R(Mubiao.Paobing, 20), R(Mubiao.Qianshui, 30), R(Mubiao.Chouma, 5), R(Mubiao.Juli, 50000)},	// 22
		{R(Mubiao.Qianting, 20), R(Mubiao.Jinbi, 230), R(Mubiao.Wushang, 5000), R(Mubiao.Liansha, 8)},	// 23
		{R(Mubiao.Zhishengji, 20), R(Mubiao.Jinbi, 300), R(Mubiao.Liansha, 7), R(Mubiao.Yingxiong, 10)},	// 24
		{R(Mubiao.Hongzhaji, 20), R(Mubiao.Tiaoyue, 20), R(Mubiao.Daoju, 5), R(Mubiao.Chiyu, 80)},	// 25
		{R(Mubiao.Sanbing, 100), R(Mubiao.Daoju, 5), R(Mubiao.Chouma, 5), R(Mubiao.Chiyu, 100)},	// 26
		{R(Mubiao.Npc, 1000), R(Mubiao.Tiaoyue, 40), R(Mubiao.Daoju, 6), R(Mubiao.Jinbi, 300)},	// 27
		{R(Mubiao.Hongzhaji, 30), R(Mubiao.Qianshui, 40), R(Mubiao.Yingxiong, 20), R(Mubiao.Liansha, 10)},	// 28
		{R(Mubiao.Shuilei, 50), R(Mubiao.Qianshui, 50), R(Mubiao.Juli, 80000), R(Mubiao.Yingxiong, 20)},	// 29
		{R(Mubiao.Shuilei, 30), R(Mubiao.Jinbi, 350), R(Mubiao.Wushang, 8000), R(Mubiao.Chiyu, 200)}	// 30
	};

	//第 _n 个任务; 没有这一关(阶段)或这一条时返回 false
	private static bool GetRenwu(Renwu[,] _biao, int _level, int _n, out Renwu _renwu){
		// The out value must be set before the early return; callers ignore it when false comes
		// back.
		_renwu = default(Renwu);
		// Rows are levels or stages 1..30, and columns are slots, two for levels and four for
		// bounty stages. Everything is 1-based, so level 0, level 31 or slot 3 on the level table
		// returns false.
		if(_level < 1 || _level > _biao.GetLength(0) || _n < 1 || _n > _biao.GetLength(1))
			return false;
		// Shifts to 0-based indexes; for example, level 3 slot 2 reads [2,1], which is Qianshui 2.
		_renwu = _biao[_level - 1, _n - 1];
		return true;
	}

	private static string Label(Renwu[,] _biao, int _level, int _n){
		Renwu _renwu;
		if(!GetRenwu(_biao, _level, _n, out _renwu))
			return string.Empty;
		// Level 5 slot 2 is Wushang with 600, so the text is 无伤航行600米.
		return string.Format(mubiaoLabel[(int)_renwu.mubiao], _renwu.num);
	}

	private static string SpriteName(Renwu[,] _biao, int _level, int _n){
		Renwu _renwu;
		if(!GetRenwu(_biao, _level, _n, out _renwu))
			return string.Empty;
		// The icon depends only on the kind, not on the count.
		return mubiaoSprite[(int)_renwu.mubiao];
	}

	/// <summary>
	/// 当前关卡 (PLAY_LEVEL) 第 _n 个任务的说明, 例如第1关第1个: "击杀5个散兵".
	/// </summary>
	public string LevelTaskLabel(int _n){
		// A PLAY_LEVEL outside 1..30 gives an empty string.
		return Label(levelRenwu, GameManager.GetInstance().PLAY_LEVEL, _n);
	}

	/// <summary>
	/// 当前赏金阶段 (shangjinJieduan) 第 _n 个任务的说明; 菜单里 (阶段 0) 是第1阶段的.
	/// </summary>
	public string ShangjinTaskLabel(int _n){
		// Stage 0 reads as stage 1. A stage above 30 still fails the range check and gives an
		// empty string.
		return Label(shangjinRenwu, System.Math.Max(GameManager.GetInstance().shangjinJieduan, 1), _n);
	}

	//赏金任务图标
	public string GetTaskSprite(int _n){
		// Uses the same stage rule as ShangjinTaskLabel, so the text and the icon come from the
		// same row.
		return SpriteName(shangjinRenwu, System.Math.Max(GameManager.GetInstance().shangjinJieduan, 1), _n);
	}

	//关卡任务图标
	public string GetTaskSpriteLevel(int _n){
		// Uses the same row and slot as LevelTaskLabel, so the icon matches the text.
		return SpriteName(levelRenwu, GameManager.GetInstance().PLAY_LEVEL, _n);
	}

	/// <summary>
	/// 玩家等级图标 "lv0".."lv30" (等级存于 1048, 30 级封顶).
	/// </summary>
	public string GetLvSprite(){
		// Clamping keeps the name within lv0..lv30: level 34 gives lv30, and a negative level
		// gives lv0.
		return "lv" + Mathf.Clamp(GameManager.GetInstance().GetPlayerLv(), 0, 30);
	}

	/// <summary>
	/// 跳过一个赏金任务的金币价格, 随赏金阶段 (1..30) 上涨, 每阶段 100.
	/// </summary>
	public int GetBuyNum(){
		// Stage 0 costs 100, the same as stage 1. Stage 12 costs 1200, and any stage past 30 stays
		// at 3000.
		return 100 * Mathf.Clamp(GameManager.GetInstance().shangjinJieduan, 1, 30);
	}
}
