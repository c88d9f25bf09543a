/*
 * Part of UISelect: the start-menu branching, trigger tracking, purchase results and the timed
 * reward and notice popups. SuccessBuy turns the current buyType into a reward call plus a fixed
 * figure passed to GameManager.AllTakeRMB. Coin rewards go through ShowJiangli, which fills panel
 * 6 of UIManager.uiArrays, shows it and starts a coroutine that hides it one second later. The
 * three ShowJiangli variants share panel 6's widgets, so each one blanks the widgets the others
 * fill. ShowTixing does the same for panel 8 with a 1.5 second delay.
 */
using UnityEngine;
using System.Collections;

public partial class UISelect : MonoBehaviour {
	#region 开始菜单的方法

	void StartUI()
	{
		// StartFrom values other than 0, 1 and 2 leave every field and panel as it is.
		switch (UI.GetInstance().StartFrom) {
		case 0:
			UIManager._instance.ShowHuoDong(true);//显示活动界面
			UIManager._instance.uitype = UIType.huodong;
			break;
		case 1: 
			// Cases 1 and 2 only set fields of this class that are read elsewhere, and show no
			// panel; case 2 also sets the store fields.
			numbtnHeng = 0;numbtnShu = 0;break;
		case 2:
			numbtnHeng = 3;numbtnShu = 1;
			storeFromNum = 7;
			storeNumHeng = 0;
			rightNum = 0;
			break;
		}
	}

	#endregion

	private void OnTriggerEnter (Collider other) {
		// Both handlers store the name of the collider last reported, so collider_Name follows
		// whatever overlaps this object. Stay repeats on each physics step while the overlap
		// lasts.
		collider_Name = other.name;
	}

	private void OnTriggerStay (Collider other) {
		collider_Name = other.name;
	}

	public void SuccessBuy()
	{
		// Each paid type credits its reward and passes a fixed figure to AllTakeRMB; for example,
		// coin2 gives 6300 coins and 6. akong, and any value not listed, does nothing.
		switch (buyType) {
		case BuyType.akong: break;
		case BuyType.coin1:
			SuccessBuyCoin(2000);
			GameManager.GetInstance().AllTakeRMB = 2;
			break;
		case BuyType.coin2:
			SuccessBuyCoin(6300);
			GameManager.GetInstance().AllTakeRMB = 6;
			break;
		case BuyType.coin3:
			SuccessBuyCoin(8800);
			GameManager.GetInstance().AllTakeRMB = 8;
			break;
		case BuyType.coin4:
			SuccessBuyCoin(14400);
			GameManager.GetInstance().AllTakeRMB = 12;
			break;
		case BuyType.coin5:
			SuccessBuyCoin(28000);
			GameManager.GetInstance().AllTakeRMB = 20;
			break;
		case BuyType.VIP:
			SuccessOpenVIP();
			GameManager.GetInstance().AllTakeRMB = 25;
			break;
		case BuyType.stor1:
			SuccessBuyStore1();
			GameManager.GetInstance().AllTakeRMB = 10;
			break;
		case BuyType.stor2:
			SuccessBuyStore2();
			GameManager.GetInstance().AllTakeRMB = 10;
			break;
		case BuyType.stor3:
			SuccessBuyStore3();
			GameManager.GetInstance().AllTakeRMB = 15;
			break;
		case BuyType.stor4:
			SuccessBuyStore4();
			GameManager.GetInstance().AllTakeRMB = 10;
			break;
		case BuyType.stor5:
			SuccessBuyStore5();
			GameManager.GetInstance().AllTakeRMB = 29;
			break;
		case BuyType.stor6:
			SuccessBuyStore6();
			GameManager.GetInstance().AllTakeRMB = 29;
			break;
		case BuyType.stor7:
			SuccessBuyStore7();
			GameManager.GetInstance().AllTakeRMB = 20;
			break;
		}
	}

	/// <summary>
	/// 购买成功 获得钻石
	/// </summary>
	/// <param name="_num">获得钻石的数量</param>
	public void SuccessBuyCoin(int _num)
	{
		// After the credit, ShowJiangli shows panel 6 and starts its one-second hide. The extra
		// show call after it does not restart that timer.
		GameManager.GetInstance().SetAllCoinNum(_num);
		ShowJiangli(_num,"bigCoins");
		UIManager._instance.ShowOrHideScal(6, true);
	}

	IEnumerator HideShowJiangli()
	{
		// Every ShowJiangli call starts its own copy of this coroutine. When two rewards come less
		// than a second apart they share one panel, and the first copy hides it early for the
		// second.
		yield return new WaitForSeconds(1);
		UIManager._instance.ShowOrHideScal(6, false);
	}

	/// <summary>
	/// 显示奖励内容
	/// </summary>
	/// <param name="_jiangliNum">奖励数量</param>
	/// <param name="_jiangliSpriteName">奖励图片名字</param>
	public void ShowJiangli(int _jiangliNum , string _jiangliSpriteName)
	{
		soundManager.PlayJiangli(audio2);
		// Single-reward layout: the count reads "x" plus the number (2000 gives "x2000"). The
		// two-reward widgets are blanked so values left by ShowJiangli2 don't linger.
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeLabel").GetComponent<UILabel>().text = "x" + _jiangliNum;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeSprite").GetComponent<UISprite>().spriteName = _jiangliSpriteName;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite1").GetComponent<UISprite>().spriteName = "";
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite2").GetComponent<UISprite>().spriteName = "";
		
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel1").GetComponent<UILabel>().text = "";
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel2").GetComponent<UILabel>().text = "";
		
		UIManager._instance.ShowOrHideScal(6,true);
		
		StartCoroutine(HideShowJiangli());
	}

	/// <summary>
	///显示2个奖励
	/// </summary>
	public void ShowJiangli2(int _jiangliNum1,string _jiangliSpriteName1,int _jiangliNum2,string _jiangliSpriteName2)
	{
		soundManager.PlayJiangli(audio2);
		
		// Two-reward layout: the single-reward label and sprite are blanked, and each pair gets
		// its own sprite and "x" count.
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeLabel").GetComponent<UILabel>().text = "";
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeSprite").GetComponent<UISprite>().spriteName = "";
		
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite1").GetComponent<UISprite>().spriteName = _jiangliSpriteName1 ;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite2").GetComponent<UISprite>().spriteName = _jiangliSpriteName2 ;
		
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel1").GetComponent<UILabel>().text = "x" + _jiangliNum1;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel2").GetComponent<UILabel>().text = "x" + _jiangliNum2;
		
		UIManager._instance.ShowOrHideScal(6,true);
		
		StartCoroutine(HideShowJiangli());
	}

	/// <summary>
	/// 显示不是数值的奖励
	/// </summary>
	/// <param name="_jiangliName">奖励名字</param>
	/// <param name="_jiangliSpriteName">奖励图片名</param>
	public void ShowJiangli3(string _jiangliName, string _jiangliSpriteName)
	{
		soundManager.PlayJiangli(audio2);
		// Same layout as ShowJiangli, but the label takes the given name as it is, with no "x"
		// prefix.
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeLabel").GetComponent<UILabel>().text = _jiangliName;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeSprite").GetComponent<UISprite>().spriteName = _jiangliSpriteName;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite1").GetComponent<UISprite>().spriteName = "";
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite2").GetComponent<UISprite>().spriteName = "";
		
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel1").GetComponent<UILabel>().text = "";
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel2").GetComponent<UILabel>().text = "";
		
		UIManager._instance.ShowOrHideScal(6,true);
		
		StartCoroutine(HideShowJiangli());
	}

	void ShowTixing(string _neirong)
	{
		// The panel is shown before its text is set. Both happen in the same frame, and
		// CloseTixing hides the panel 1.5 seconds later.
		UIManager._instance.ShowOrHideScal(8, true);
		UIManager._instance.uiArrays[8].transform.Find("SpriteBg").transform.Find("tixingLabel").GetComponent<UILabel>().text = _neirong;
		StartCoroutine(CloseTixing());
	}
	IEnumerator CloseTixing()
	{
		yield return new WaitForSeconds(1.5f);
		UIManager._instance.ShowOrHideScal(8, false);
	}
	/// <summary>
	/// 显示当前完成任务状态
	/// </summary>
	void ShowDangqianTask()
	{
		// Copies keys 1049 to 1052 into TaskManager's four flags. Only a stored 1 sets a flag; any
		// other value clears it.
		if(FileData.GetInstance().LoadData("1049").num == 1)
		{
			TaskManager._instance.isFinishshangjinTask1 = true;
		}else{
			TaskManager._instance.isFinishshangjinTask1 = false;
		}
		if(FileData.GetInstance().LoadData("1050").num == 1)
		{
			TaskManager._instance.isFinishshangjinTask2 = true;
		}else{
			TaskManager._instance.isFinishshangjinTask2 = false;
		}
		if(FileData.GetInstance().LoadData("1051").num == 1)
		{
			TaskManager._instance.isFinishshangjinTask3 = true;
		}else{
			TaskManager._instance.isFinishshangjinTask3 = false;
		}
		if(FileData.GetInstance().LoadData("1052").num == 1)
		{
			TaskManager._instance.isFinishshangjinTask4 = true;
		}else{
			TaskManager._instance.isFinishshangjinTask4 = false;
		}
		
	}

	void PlayMoveSound()
	{
		// GetKeyDown is true only in the frame a key goes down, so this must be called every frame
		// to catch presses. An arrow and Return pressed together play both sounds.
		if(Input.GetKeyDown(KeyCode.UpArrow)||Input.GetKeyDown(KeyCode.LeftArrow)||Input.GetKeyDown(KeyCode.DownArrow)||Input.GetKeyDown(KeyCode.RightArrow)){
			soundManager.PlayMoveSound(audio1);
		}
		if(Input.GetKeyDown(KeyCode.Return)||Input.GetKeyDown(KeyCode.JoystickButton0)){
			soundManager.PlayOksound(audio1);
		}
	}
}
