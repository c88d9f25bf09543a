/*
 * Fills a pause panel from shared game state. Awake caches every label, sprite and tick object
 * under both panel roots. Start, which OnEnable re-runs, writes the goal text, icons and skip
 * prices for the current mode. Update recounts the four ShangJin completion flags every frame. The
 * count FourTask leaves in finishNum is the only state passed between methods, and
 * ShowShangjinFinishLabel reads it straight after, so those two calls must keep that order. All
 * other data is read live from the GameManager, Task and TaskManager singletons, which must exist
 * before this panel is enabled.
 */
using UnityEngine;

/// <summary>
/// Pause panel for two modes: StopMenu shows the two level goals in GuanKa mode, StopMenu2 shows the
/// four bounty goals in ShangJin mode. Both child paths are looked up in Awake, so both panels must
/// exist under this object whatever the mode.
/// </summary>
public class StopItemUI : MonoBehaviour
{
	/// <summary>
	/// These labels for the two-goal panel are written only by ShowMessage, so they change only
	/// when the panel is enabled.
	/// </summary>
	UILabel targetLevelLabel;
	UILabel finishLabel;

	UISprite taskSprite1;
	UILabel taskLabel1;
	GameObject taskOKobj1;
	
	UISprite taskSprite2;
	UILabel taskLabel2;
	GameObject taskOKobj2;

	/// <summary>
	/// These are references for the four-goal panel. The tick objects and the finish label are
	/// rewritten every frame by Update, and the rest only on enable.
	/// </summary>
	UILabel shangjin_targetLabel;
	UILabel shangjin_finishLabel;

	UISprite shangjin_taskSprite1;
	UILabel shangjin_taskLabel1;
	GameObject shangjin_ok1;
	UILabel shangjin_buyCoinNum1;

	UISprite shangjin_taskSprite2;
	UILabel shangjin_taskLabel2;
	GameObject shangjin_ok2;
	UILabel shangjin_buyCoinNum2;

	UISprite shangjin_taskSprite3;
	UILabel shangjin_taskLabel3;
	GameObject shangjin_ok3;
	UILabel shangjin_buyCoinNum3;

	UISprite shangjin_taskSprite4;
	UILabel shangjin_taskLabel4;
	GameObject shangjin_ok4;
	UILabel shangjin_buyCoinNum4;

	//实现任务个数
	int finishNum;
	// Use this for initialization
	void Awake ()
	{
		// transform.Find returns null for a missing path, and calling GetComponent on that null
		// throws, so a renamed child under StopMenu stops the whole lookup here.
		targetLevelLabel = transform.Find ("StopMenu/targetBg/Label").GetComponent<UILabel> ();
		finishLabel = transform.Find ("StopMenu/finishBg/Label").GetComponent<UILabel> ();

		taskSprite1 = transform.Find ("StopMenu/renwu1Sprite").GetComponent<UISprite> ();	
		taskLabel1 = transform.Find ("StopMenu/renwu1Sprite/Label").GetComponent<UILabel> ();	
		taskOKobj1 = transform.Find ("StopMenu/renwu1Sprite/isOkBg/ok").gameObject;

		taskSprite2 = transform.Find ("StopMenu/renwu2Sprite").GetComponent<UISprite> ();	
		taskLabel2 = transform.Find ("StopMenu/renwu2Sprite/Label").GetComponent<UILabel> ();	
		taskOKobj2 = transform.Find ("StopMenu/renwu2Sprite/isOkBg/ok").gameObject;		

		
		//赏金
		shangjin_targetLabel = transform.Find ("StopMenu2/targetBg/Label").GetComponent<UILabel> ();
		shangjin_finishLabel = transform.Find ("StopMenu2/finishBg/Label").GetComponent<UILabel> ();

		shangjin_taskSprite1 = transform.Find ("StopMenu2/renwu1Sprite").GetComponent<UISprite> ();
		shangjin_taskLabel1 = transform.Find ("StopMenu2/renwu1Sprite/Label").GetComponent<UILabel> ();
		shangjin_ok1 = transform.Find ("StopMenu2/renwu1Sprite/isOkBg/ok").gameObject;
		// Each skip button's price label sits under btntiaoguoN inside the matching renwuN sprite,
		// with N the same task index from 1 to 4.
		shangjin_buyCoinNum1 = transform.Find ("StopMenu2/renwu1Sprite/btntiaoguo1/coinNum").GetComponent<UILabel> ();

		shangjin_taskSprite2 = transform.Find ("StopMenu2/renwu2Sprite").GetComponent<UISprite> ();
		shangjin_taskLabel2 = transform.Find ("StopMenu2/renwu2Sprite/Label").GetComponent<UILabel> ();
		shangjin_ok2 = transform.Find ("StopMenu2/renwu2Sprite/isOkBg/ok").gameObject;
		shangjin_buyCoinNum2 = transform.Find ("StopMenu2/renwu2Sprite/btntiaoguo2/coinNum").GetComponent<UILabel> ();

		
		shangjin_taskSprite3 = transform.Find ("StopMenu2/renwu3Sprite").GetComponent<UISprite> ();
		shangjin_taskLabel3 = transform.Find ("StopMenu2/renwu3Sprite/Label").GetComponent<UILabel> ();
		shangjin_ok3 = transform.Find ("StopMenu2/renwu3Sprite/isOkBg/ok").gameObject;
		shangjin_buyCoinNum3 = transform.Find ("StopMenu2/renwu3Sprite/btntiaoguo3/coinNum").GetComponent<UILabel> ();

		shangjin_taskSprite4 = transform.Find ("StopMenu2/renwu4Sprite").GetComponent<UISprite> ();
		shangjin_taskLabel4 = transform.Find ("StopMenu2/renwu4Sprite/Label").GetComponent<UILabel> ();
		shangjin_ok4 = transform.Find ("StopMenu2/renwu4Sprite/isOkBg/ok").gameObject;
		shangjin_buyCoinNum4 = transform.Find ("StopMenu2/renwu4Sprite/btntiaoguo4/coinNum").GetComponent<UILabel> ();
	}

	/// <summary>
	/// The mode is checked twice rather than with else, so a game type other than GuanKa or
	/// ShangJin writes no goal text at all.
	/// </summary>
	void Start ()
	{
		if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa) {
			ShowMessage ();
		}
		if (GameManager.GetInstance ().game_Type == GameManager.Game_Type.ShangJin) {
			ShowShangjinMessage ();
		}
	}
	/// <summary>
	/// Unity calls Awake, then OnEnable, then Start, so on first activation the refresh runs twice.
	/// On every later re-enable only this call runs, and it is what updates the text when the pause
	/// panel is reopened.
	/// </summary>
	void OnEnable(){
		Start ();
	}

	// Update is called once per frame
	void Update ()
	{
		// These calls run in every mode, so the ShangJin ticks and percentage are kept current
		// even while the GuanKa panel is in use. FourTask must come first because it sets
		// finishNum.
		FourTask ();
		ShowShangjinFinishLabel ();
	}

	void ShowMessage ()
	{

		// Appending string.Empty turns the level number into text for the label.
		targetLevelLabel.text = GameManager.GetInstance ().PLAY_LEVEL + string.Empty;
		taskLabel1.text = Task.Getinstance ().LevelTaskLabel (1);
		taskLabel2.text = Task.Getinstance ().LevelTaskLabel (2);
		
		taskSprite1.spriteName = Task.Getinstance ().GetTaskSpriteLevel (1);
		taskSprite2.spriteName = Task.Getinstance ().GetTaskSpriteLevel (2);
		
		// Each tick is shown or hidden from its flag every time, so reopening the panel after a
		// flag changes shows the current state.
		if (TaskManager._instance.isFinshTask1) {
			taskOKobj1.SetActive (true);
		} else {
			taskOKobj1.SetActive (false);
		}
		
		if (TaskManager._instance.isFinshTask2) {
			taskOKobj2.SetActive (true);
		} else {
			taskOKobj2.SetActive (false);
		}
		// The two goals are worth 50 each: both finished shows 100, exactly one shows 50, and none
		// shows 0.
		if (TaskManager._instance.isFinshTask1 && TaskManager._instance.isFinshTask2) {
			finishLabel.text = "100";
		} else if (TaskManager._instance.isFinshTask1 || TaskManager._instance.isFinshTask2) {
			finishLabel.text = "50";
		} else {
			finishLabel.text = "0";
		}
		
	}

	/// <summary>
	/// Walks all sixteen combinations of the four flags as a binary tree. On every path each tick
	/// is set to match its flag, and finishNum ends as the number of true flags. Example: flags
	/// true, false, true, false turn ok1 on, ok2 off, ok3 on and ok4 off, and end with finishNum 2.
	/// </summary>
	void FourTask ()
	{			
		if (TaskManager._instance.isFinishshangjinTask1) {
			shangjin_ok1.SetActive (true);
			if (TaskManager._instance.isFinishshangjinTask2) {
				shangjin_ok2.SetActive (true);
				if (TaskManager._instance.isFinishshangjinTask3) {
					shangjin_ok3.SetActive (true);
					if (TaskManager._instance.isFinishshangjinTask4) {
						shangjin_ok4.SetActive (true);
						finishNum = 4;
					} else {
						finishNum = 3;
						shangjin_ok4.SetActive (false);
					}
				} else {
					shangjin_ok3.SetActive (false);
					if (TaskManager._instance.isFinishshangjinTask4) {
						shangjin_ok4.SetActive (true);
						finishNum = 3;
					} else {
						finishNum = 2;
						shangjin_ok4.SetActive (false);
					}
				}
			} else {
				shangjin_ok2.SetActive (false);
				if (TaskManager._instance.isFinishshangjinTask3) {
					shangjin_ok3.SetActive (true);
					if (TaskManager._instance.isFinishshangjinTask4) {
						shangjin_ok4.SetActive (true);
						finishNum = 3;
					} else {
						shangjin_ok4.SetActive (false);
						finishNum = 2;
					}
				} else {
					shangjin_ok3.SetActive (false);
					if (TaskManager._instance.isFinishshangjinTask4) {
						shangjin_ok4.SetActive (true);
						finishNum = 2;
					} else {
						shangjin_ok4.SetActive (false);		
						finishNum = 1;
					}
				}
			}
		} else {
			shangjin_ok1.SetActive (false);
			if (TaskManager._instance.isFinishshangjinTask2) {
				shangjin_ok2.SetActive (true);
				if (TaskManager._instance.isFinishshangjinTask3) {
					shangjin_ok3.SetActive (true);
					if (TaskManager._instance.isFinishshangjinTask4) {
						shangjin_ok4.SetActive (true);
						finishNum = 3;
					} else {
						shangjin_ok4.SetActive (false); 
						finishNum = 2;
					}
				} else {
					shangjin_ok3.SetActive (false);
					if (TaskManager._instance.isFinishshangjinTask4) {
						shangjin_ok4.SetActive (true);
						finishNum = 2;
					} else {
						shangjin_ok4.SetActive (false); 	
						finishNum = 1;
					}
				}
			} else {
				shangjin_ok2.SetActive (false);
				if (TaskManager._instance.isFinishshangjinTask3) {
					shangjin_ok3.SetActive (true);
					if (TaskManager._instance.isFinishshangjinTask4) {
						shangjin_ok4.SetActive (true);
						finishNum = 2;
					} else {
						shangjin_ok4.SetActive (false);  
						finishNum = 1;
					}
				} else {
					shangjin_ok3.SetActive (false);
					if (TaskManager._instance.isFinishshangjinTask4) {
						shangjin_ok4.SetActive (true);
						finishNum = 1;
					} else {
						shangjin_ok4.SetActive (false);
						finishNum = 0;
					}
				}
			}
		}
	}

	void ShowShangjinMessage ()
	{
		// The target is one more than the player level, with an x prefix and a fixed suffix, so a
		// player level of 2 shows x3 followed by the suffix.
		shangjin_targetLabel.text = "x" + (GameManager.GetInstance ().GetPlayerLv () + 1) + "分数";
		// Sprites, labels and prices come from Task by index 1 to 4 and are written once per
		// enable, not every frame.
		ShowShangjinTaskSprite ();
		ShowShangjinTaskLabel ();
		ShowShangjinbuyNum ();
	}

	void ShowShangjinFinishLabel ()
	{
		// Each finished goal is worth 25, so finishNum 3 shows 75. A value outside 0 to 4 hits
		// default and leaves the previous text, but FourTask only produces 0 to 4.
		switch (finishNum) {
		case 0:		
			shangjin_finishLabel.text = "0";
			break;

		case 1:		
			shangjin_finishLabel.text = "25";
			break;
		
		case 2:		
			shangjin_finishLabel.text = "50";
			break;


		case 3:		
			shangjin_finishLabel.text = "75";
			break;

		case 4:		
			shangjin_finishLabel.text = "100";
			break;

		default:		
			break;
	}
}

void ShowShangjinTaskSprite ()
{
		// The index passed to GetTaskSprite matches the renwuN child the sprite was found under.
		shangjin_taskSprite1.spriteName = Task.Getinstance ().GetTaskSprite (1);
		shangjin_taskSprite2.spriteName = Task.Getinstance ().GetTaskSprite (2);		
		shangjin_taskSprite3.spriteName = Task.Getinstance ().GetTaskSprite (3);		
		shangjin_taskSprite4.spriteName = Task.Getinstance ().GetTaskSprite (4);		
}
	void ShowShangjinTaskLabel ()
	{
		shangjin_taskLabel1.text = Task.Getinstance ().ShangjinTaskLabel (1);
		shangjin_taskLabel2.text = Task.Getinstance ().ShangjinTaskLabel (2);
		shangjin_taskLabel3.text = Task.Getinstance ().ShangjinTaskLabel (3);
		shangjin_taskLabel4.text = Task.Getinstance ().ShangjinTaskLabel (4);
	}
	void ShowShangjinbuyNum ()
	{
		// GetBuyNum takes no task index, so all four skip buttons show the same price, fetched
		// once per label.
		shangjin_buyCoinNum1.text = "x" + Task.Getinstance ().GetBuyNum ();
		shangjin_buyCoinNum2.text = "x" + Task.Getinstance ().GetBuyNum ();
		shangjin_buyCoinNum3.text = "x" + Task.Getinstance ().GetBuyNum ();
		shangjin_buyCoinNum4.text = "x" + Task.Getinstance ().GetBuyNum ();
	}
}
