/*
 * Holds one run's flags and tuning values in fields. It also exposes saved counters whose setters
 * add the assigned value to the stored number instead of replacing it, so assigning 5 raises a
 * count by 5 and assigning -1 takes one away. GetEndDistance picks the finish distance from fixed
 * tables by game mode and stage. LianjiShow compares that finish with RunDistance and game_State
 * to decide whether to show the combo prefab that PlayerManager loaded.
 */
using UnityEngine;

/// <summary>
/// Plain C# singleton, not a MonoBehaviour. It keeps the run state, and most counters read from or
/// write to FileData under numeric keys.
/// </summary>
public class GameManager {



	/// <summary>
	/// In GuanKa mode GetEndDistance uses this as an index into a 31-entry table, so it must stay
	/// between 0 and 30 or that lookup throws IndexOutOfRangeException.
	/// </summary>
	public int PLAY_LEVEL = 1;

	//是否跳过新手提示
	public bool istiaoguo;

	public bool isHaveFreeZD;
	//连击数（NGUI）
	public float lianjiNum;
	public bool isChangeBgIdle;
	//game
	public bool isChangeBgGame;

	//对外单例
	private static GameManager instance;

	/// <summary>
	/// The first call creates the instance and later calls return the same object. It is held in a
	/// static field and is not a component, so no scene owns it.
	/// </summary>
	public static GameManager GetInstance(){
		if(instance == null) {
			instance = new GameManager();
		}
		return instance;
	}

	public GameObject Player;

	//目标小岛屿
	public GameObject targetEnemy;

	public bool IsCanJump{
		get {return isCanJump;}
		set {isCanJump = value;}
	}
	private bool isCanJump = true;

	public int zidanType = 1;



	public float zidanDamage;

	//人物选项
	public int playerType{
		// Reads key 1104 on every access, and PlayerManager.ShowPlayer maps the values 1 to 9 onto
		// its character prefabs.
		get{return  FileData.GetInstance().LoadData("1104").num;}
		set{playerTypes = value;}
	}
	public int playerTypes = 0;


	public int shipType{
		// Reads key 1105 on every access, and CreatPlayerAndShip spawns a boat only for the values
		// 1 to 9.
		get{return  FileData.GetInstance().LoadData("1105").num;}
		set{shipTypes = value;}
	}
	private int shipTypes = 0;

	public int RunDistance{
		get{return runDistance;}
		set{runDistance = value;}
	}

	private int runDistance;//run

	public Game_State game_State;
	public enum Game_State{
		Play,Stop,GameOver
	}

	public Game_Type game_Type;
	public enum Game_Type{
		GuanKa,ShangJin
	}

	public bool isWin;

	public float zidanCreatSpeed = 0.5f;
	public float zidanMoveSpeed = 3f;
	

	/// <summary>
	/// Stage for ShangJin mode. GetEndDistance uses it as a table index up to 9 and extends the
	/// distance past that.
	/// </summary>
	public int shangjinJieduan;
	private int playerLv;//lv
	private int shangjinBestRun;//-top



	public bool isPlay;



	public int QingpingNum{
		get{ return FileData.GetInstance().LoadData("1034").num;}
		// Assignment accumulates: with 3 saved, QingpingNum = 2 stores 5, and QingpingNum = -1
		// then stores 4.
		set{FileData.GetInstance().WriteData("1034",FileData.GetInstance().LoadData("1034").num+value);}
	}

	public int HuDunNum{
		get{ return FileData.GetInstance().LoadData("1033").num;}
		set{FileData.GetInstance().WriteData("1033",FileData.GetInstance().LoadData("1033").num+value);}
	}

	public int TIli{
		get{ return FileData.GetInstance().LoadData("1070").num;}
		set{FileData.GetInstance().WriteData("1070",FileData.GetInstance().LoadData("1070").num+value);}
	}

	private float loseCoinGailv = 87;
	private float loseChoumaGailv = 1;
	private float loseHudunGailv = 1;
	private float loseHpGailv = 3;
	private float loseZDGailv = 3;

	private int[] endDistanceArrays;
	private int endDistance;



	private int qingPingNum;
	private int huDunNum;
	private int allCoinNum;
	private int allChoumaNum;
	private int momentCoinNum;

	public float playSpeed = 1;
	public bool isQuiet;//playtimequit

	public int GetAllCoinNum(){
		// Reloads key 1032 on every call, and allCoinNum keeps only the last value read.
		allCoinNum = FileData.GetInstance().LoadData("1032").num;
		return allCoinNum;
	}

	private float huaCoinNum;

	public void SetAllCoinNum(int _addNum){
		FileData.GetInstance().WriteData("1032",GetAllCoinNum()+_addNum);

		// huaCoinNum lives only in memory, so the spending tally starts over when the process
		// restarts, while the flag under key 1073 stays saved. Example: spending 600 and then 500
		// gives -1100, which crosses the threshold. Gains never reduce the tally.
		if(_addNum<0){
			// huaCoinNum sums the spending (negative), so key 1073 is set to 1 once 1000 coins are spent.
			huaCoinNum += _addNum;
			if(huaCoinNum<=-1000){
				if(FileData.GetInstance().LoadData("1073").num==0){
					FileData.GetInstance().WriteData("1073",1);
				}
			}
		}
	}

	public int AllTakeRMB{
		get{return FileData.GetInstance().LoadData("1167").num;}
		// Accumulates like the counters above, adding the assigned value to what key 1167 holds.
		set{FileData.GetInstance().WriteData("1167",FileData.GetInstance().LoadData("1167").num+value);}
	}

	public int GetPlayerLv(){
		playerLv = FileData.GetInstance().LoadData("1048").num;
		return playerLv;
	}
			
	public void SetPlayerLv(int _addNum){
		// Adds to the saved level instead of setting it, the same way SetAllCoinNum works with
		// coins.
		FileData.GetInstance().WriteData("1048",GetPlayerLv()+_addNum);
	}

	public int MomentCoinNum{
		get{return momentCoinNum;}
		set{momentCoinNum = value;}
	}
			
	public int AllChouma{
		get{return FileData.GetInstance().LoadData("1106").num;}
		set{FileData.GetInstance().WriteData("1106",FileData.GetInstance().LoadData("1106").num+value);}
	}


	
	public float LoseChoumaGailv{
		get{return loseChoumaGailv;}
		set{loseChoumaGailv = value;}
	}


	public float LoseZDGailv{
		get{return loseZDGailv;}
		set{loseZDGailv = value;}
	}
		
	public float LoseHpGailv{
		get{return loseHpGailv;}
		set{loseHpGailv = value;}
	}

	public float LoseCoinGailv{
		get{return loseCoinGailv;}
		set{loseCoinGailv = value;}
	}
			
	public float LoseHudunGailv{
		get{return loseHudunGailv;}
		set{loseHudunGailv = value;}
	}

	//对应关卡的终点
	public int GetEndDistance(){
		// Example: PLAY_LEVEL 5 gives 2300 and PLAY_LEVEL 1 gives 800, while entry 0 is 0.
		if(game_Type == Game_Type.GuanKa){
			endDistanceArrays = new int[31]{0,800,
				1200,1800,2000,2300,2500,2800,2900,3000,
				2500,2500,2500,2500,2600,4000,
				2700,2700,2800,2900,5500,
				3200,3500,3800,4000,7000,6000,7000,8000,9000,20000};
			endDistance = endDistanceArrays[PLAY_LEVEL];
		}
		if(game_Type == Game_Type.ShangJin){
			endDistanceArrays = new int[10]{0,1200,2500,3900,5500,8000,10000,13000,16000,20000};
			// Stages 0 to 9 come from the table, so stage 3 gives 3900. Higher stages give 20000
			// plus 2000 per stage, so stage 10 gives 40000. A negative stage throws
			// IndexOutOfRangeException.
			if(shangjinJieduan <=9)
				endDistance = endDistanceArrays[shangjinJieduan];
			else
				endDistance = endDistanceArrays[9] + shangjinJieduan*2000;
		}

		return endDistance;
	}

	public int GetBestRun{
		get{return shangjinBestRun;}
		set{shangjinBestRun = value;}
	}

	//连击
	public void LianjiShow(){
		// The combo shows only while the state is Play and the run is more than 20 units short of
		// the finish. With a finish of 800 it stops at distance 780.
		if(GameManager.GetInstance().RunDistance<GameManager.GetInstance().GetEndDistance() -20 && GameManager.GetInstance().game_State == Game_State.Play){
			GameObject.Find("Panellianji").transform.position = GameObject.Find("liangjiPoint").transform.position;
			// lianjiObj is loaded in PlayerManager.Awake, so this needs that component to exist.
			// GameObject.Find returns null when Panellianji or liangjiPoint is missing, and these
			// lines then throw NullReferenceException.
			NGUITools.AddChild(GameObject.Find("Panellianji").gameObject, PlayerManager._instance.lianjiObj);

		}
	}


}
