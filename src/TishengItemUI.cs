/*
 * Drives the tishengBg panel with the same four-goal logic as the ShangJin pause panel, but
 * without any game-mode check. Awake caches every child reference. Start, which OnEnable re-runs,
 * writes the target, task icons, task text and skip prices. Update recounts the four TaskManager
 * flags into finishNum each frame and turns that count into the percentage label. finishNum is the
 * only state shared between methods: FourTask sets it, and ShowShangjinFinishLabel reads it
 * straight after.
 */
using UnityEngine;

public class TishengItemUI : MonoBehaviour
{

	/// <summary>
	/// The target label is written on enable, and the finish label is rewritten every frame from
	/// finishNum.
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

	/// <summary>
	/// This is the count of finished goals, from 0 to 4, and only FourTask writes it. It stays at
	/// its default of 0 until the first Update.
	/// </summary>
	int finishNum;
	// Use this for initialization
	void Awake ()
	{
		// A missing child path makes Find return null and the chained GetComponent throw, so every
		// path below must exist under tishengBg before the object wakes.
		shangjin_targetLabel = transform.Find ("tishengBg/targetBg/Label").GetComponent<UILabel> ();
		shangjin_finishLabel = transform.Find ("tishengBg/finishBg/Label").GetComponent<UILabel> ();
		
		shangjin_taskSprite1 = transform.Find ("tishengBg/renwu1Sprite").GetComponent<UISprite> ();
		shangjin_taskLabel1 = transform.Find ("tishengBg/renwu1Sprite/Label").GetComponent<UILabel> ();
		shangjin_ok1 = transform.Find ("tishengBg/renwu1Sprite/isOkBg/ok").gameObject;
		shangjin_buyCoinNum1 = transform.Find ("tishengBg/renwu1Sprite/btntiaoguo1/coinNum").GetComponent<UILabel> ();
		
		shangjin_taskSprite2 = transform.Find ("tishengBg/renwu2Sprite").GetComponent<UISprite> ();
		shangjin_taskLabel2 = transform.Find ("tishengBg/renwu2Sprite/Label").GetComponent<UILabel> ();
		shangjin_ok2 = transform.Find ("tishengBg/renwu2Sprite/isOkBg/ok").gameObject;
		shangjin_buyCoinNum2 = transform.Find ("tishengBg/renwu2Sprite/btntiaoguo2/coinNum").GetComponent<UILabel> ();
		
		
		shangjin_taskSprite3 = transform.Find ("tishengBg/renwu3Sprite").GetComponent<UISprite> ();
		shangjin_taskLabel3 = transform.Find ("tishengBg/renwu3Sprite/Label").GetComponent<UILabel> ();
		shangjin_ok3 = transform.Find ("tishengBg/renwu3Sprite/isOkBg/ok").gameObject;
		shangjin_buyCoinNum3 = transform.Find ("tishengBg/renwu3Sprite/btntiaoguo3/coinNum").GetComponent<UILabel> ();
		
		shangjin_taskSprite4 = transform.Find ("tishengBg/renwu4Sprite").GetComponent<UISprite> ();
		shangjin_taskLabel4 = transform.Find ("tishengBg/renwu4Sprite/Label").GetComponent<UILabel> ();
		shangjin_ok4 = transform.Find ("tishengBg/renwu4Sprite/isOkBg/ok").gameObject;
		shangjin_buyCoinNum4 = transform.Find ("tishengBg/renwu4Sprite/btntiaoguo4/coinNum").GetComponent<UILabel> ();

	}
	/// <summary>
	/// Unlike StopItemUI, no mode check guards this call, so this panel always shows the four-goal
	/// text from Task.
	/// </summary>
	void Start ()
	{
		ShowShangjinMessage ();
	}
	/// <summary>
	/// Because Unity runs OnEnable before Start, the first activation refreshes twice. Later
	/// re-enables rely on this call alone to pick up new goals.
	/// </summary>
	void OnEnable(){
		Start ();
	}
	// Update is called once per frame
	void Update ()
	{
		// FourTask must run first so that the label reads this frame's count rather than the
		// previous frame's.
		FourTask ();
		ShowShangjinFinishLabel ();
	}
	/// <summary>
	/// Branches over all sixteen flag combinations, and every leaf sets each tick to its flag and
	/// finishNum to the number of true flags. Example: with only flags 2 and 4 true, ok1 goes off,
	/// ok2 on, ok3 off and ok4 on, and finishNum ends at 2.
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
		// The target is one more than the player level, with an x prefix and a fixed suffix, so
		// level 0 shows x1.
		shangjin_targetLabel.text = "x" + (GameManager.GetInstance ().GetPlayerLv () + 1) + "分数";
		ShowShangjinTaskSprite ();
		ShowShangjinTaskLabel ();
		ShowShangjinbuyNum ();
	}
	
	void ShowShangjinFinishLabel ()
	{
		// Each finished goal is worth 25, so 1 shows 25 and 4 shows 100. The default case keeps
		// the old text.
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
		// Task indices 1 to 4 line up with the renwu1Sprite to renwu4Sprite children.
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
		// The same GetBuyNum result, with an x prefix, goes on all four skip buttons.
		shangjin_buyCoinNum1.text = "x" + Task.Getinstance ().GetBuyNum ();
		shangjin_buyCoinNum2.text = "x" + Task.Getinstance ().GetBuyNum ();
		shangjin_buyCoinNum3.text = "x" + Task.Getinstance ().GetBuyNum ();
		shangjin_buyCoinNum4.text = "x" + Task.Getinstance ().GetBuyNum ();
	}
}
