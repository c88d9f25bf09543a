/*
 * Keeps a menu panel's labels and red markers in step with saved values read through
 * FileData.GetInstance().LoadData(key).num and with the GameManager, Task and UI singletons. Awake
 * looks up every widget by child path. Start reads thirty per-level star counts once and shows
 * their sum. Update refreshes the level, coin, sprite and key 1070 text, the countdown and the
 * markers every frame. The star total is the only figure not refreshed after Start; the rest are
 * read again each frame, so values saved elsewhere appear on the next frame.
 */
using UnityEngine;

public class GongnengItemUI : MonoBehaviour {
	UISprite lvSprite;
	UILabel lvLabel;
	UILabel coinAllLabel;
	UILabel nowLevelLabel;
	UILabel nowStarNumLabel;
	UILabel nowTiliNumLabel;


	/// <summary>
	/// Holds the saved values of keys 1001 to 1030 in order, so index i comes from key 1001+i; for
	/// example, index 4 comes from key 1005.
	/// </summary>
	int[] levelStar;
	/// <summary>
	/// Accumulated by ShowNowStarLabel and starts at 0 as a field default.
	/// </summary>
	int allStarNum;
	UILabel jishiLabel;

	//红点
	UISprite renwuRed;
	UISprite xunzhangRed;
	UISprite cardRed;
	UISprite vipRed;

	void Awake () {
		// Each lookup goes by child path under this object. If a child is renamed or moved, Find
		// returns null and the following GetComponent call throws, so these paths must match the
		// panel's hierarchy.
		lvSprite = transform.Find("LvBtn").GetComponent<UISprite>();
		coinAllLabel = transform.Find("coinAddBtn").transform.Find("Label").GetComponent<UILabel>();
		nowLevelLabel = transform.Find("gaunkaBg").transform.Find("gaunkaLv").GetComponent<UILabel>();
		nowStarNumLabel = transform.Find("gaunkaBg").transform.Find("gaunkaxingNum").GetComponent<UILabel>();
		nowTiliNumLabel = transform.Find("shangjinBg").transform.Find("Label").GetComponent<UILabel>();
		jishiLabel = transform.Find("shangjinBg/time").GetComponent<UILabel>();

		// Marker fields and button paths don't pair by name: renwuRed sits under xianshilibaoBtn
		// and cardRed under renwuBtn, and ShowRed drives each field by its own set of keys.
		renwuRed = transform.Find("xianshilibaoBtn/red").GetComponent<UISprite>();
		xunzhangRed = transform.Find("jiangliBtn/red").GetComponent<UISprite>();
		cardRed = transform.Find("renwuBtn/red").GetComponent<UISprite>();
		vipRed = transform.Find("VIPBtn/red").GetComponent<UISprite>();
	}

	void Start () {
		// GetStar must run before ShowNowStarLabel, which sums the array it fills. InItAll here
		// gives the labels their values before the first Update.
		GetStar();
		ShowNowStarLabel();
		InItAll();
	}

	void Update () {
		// jishi is called before ShowTime, so the min and sec that ShowTime reads are the ones
		// left by this frame's call.
		UI.GetInstance().jishi();
		ShowTime();
		// InItAll runs every frame, so each label it touches reads its value again from storage or
		// the singletons every frame.
		InItAll();
		ShowRed();
	}

	void InItAll()
	{
		ShowLvSprite();
		ShowLvLabel();
		ShowAllCoinLabel();
		ShowNowLevelLabel();
		ShowNowTiliNum();
	}

	/// <summary>
	/// 得到所有的星星数量
	/// </summary>
	void GetStar()
	{
		// Each entry comes from its own LoadData call. The length of 30 is the bound that
		// ShowNowStarLabel loops over.
		levelStar = new int[30]{FileData.GetInstance().LoadData("1001").num,FileData.GetInstance().LoadData("1002").num,FileData.GetInstance().LoadData("1003").num,FileData.GetInstance().LoadData("1004").num,FileData.GetInstance().LoadData("1005").num,FileData.GetInstance().LoadData("1006").num,FileData.GetInstance().LoadData("1007").num,FileData.GetInstance().LoadData("1008").num,FileData.GetInstance().LoadData("1009").num,FileData.GetInstance().LoadData("1010").num,FileData.GetInstance().LoadData("1011").num,FileData.GetInstance().LoadData("1012").num,FileData.GetInstance().LoadData("1013").num,FileData.GetInstance().LoadData("1014").num,FileData.GetInstance().LoadData("1015").num,FileData.GetInstance().LoadData("1016").num,FileData.GetInstance().LoadData("1017").num,FileData.GetInstance().LoadData("1018").num,FileData.GetInstance().LoadData("1019").num,FileData.GetInstance().LoadData("1020").num,FileData.GetInstance().LoadData("1021").num,FileData.GetInstance().LoadData("1022").num,FileData.GetInstance().LoadData("1023").num,FileData.GetInstance().LoadData("1024").num,FileData.GetInstance().LoadData("1025").num,FileData.GetInstance().LoadData("1026").num,FileData.GetInstance().LoadData("1027").num,FileData.GetInstance().LoadData("1028").num,FileData.GetInstance().LoadData("1029").num,FileData.GetInstance().LoadData("1030").num};
	}

	/// <summary>
	/// 显示当前精灵图片
	/// </summary>
	void ShowLvSprite()
	{
		lvSprite.spriteName = Task.Getinstance().GetLvSprite();
	}


	void ShowLvLabel()
	{
	}

	void ShowAllCoinLabel()
	{
		// Appending an empty string turns the number into text; for example, 2000 becomes "2000".
		coinAllLabel.text = GameManager.GetInstance().GetAllCoinNum() + "";
	}

	/// <summary>
	/// 显示当前关卡
	/// </summary>
	void ShowNowLevelLabel()
	{
		// Values above 30 are shown as 30, so the label never reads higher. For example, 31 shows
		// "30" and 12 shows "12".
		if(FileData.GetInstance().LoadData("1069").num <= 30){
			nowLevelLabel.text = FileData.GetInstance().LoadData("1069").num + "";
		}else{
			nowLevelLabel.text = "30";
		}
	}
	/// <summary>
	/// 显示当前星星数量
	/// </summary>
	void ShowNowStarLabel()
	{
		// allStarNum is a field and is never reset, so calling this a second time would double the
		// total. It is safe only because it runs once, from Start.
		for (int i = 0; i < 30; i++) {
			// Example: three levels holding 3, 2 and 1 stars, with all the rest at 0, give a label
			// of "6".
			allStarNum += levelStar[i];
		}
		nowStarNumLabel.text = allStarNum + "";
	}
	/// <summary>
	/// 显示当期体力值
	/// </summary>
	void ShowNowTiliNum()
	{
		nowTiliNumLabel.text = FileData.GetInstance().LoadData("1070").num + "";
	}

	/// <summary>
	/// 显示体力恢复时间
	/// </summary>
	void ShowTime()
	{
		// The countdown only shows while the key 1070 value is below 10. At 10 or more the label
		// is cleared.
		if(FileData.GetInstance().LoadData("1070").num < 10){
			if(UI.GetInstance().sec >=10){
				// The minutes always get a leading zero and the seconds get one only below 10. For
				// example, min 3 and sec 7 give "03:07", and min 3 and sec 45 give "03:45".
				jishiLabel.text = "0" + UI.GetInstance().min + ":" + UI.GetInstance().sec;
			}else{
				jishiLabel.text = "0" + UI.GetInstance().min + ":" + "0"+UI.GetInstance().sec;
			}
		}else{
			jishiLabel.text = "";
		}
	}

	/// <summary>
	/// 所有功能的红色小标记
	/// </summary>
	void ShowRed(){
		// Markers are only updated while the menu type is gongnengMenu. On any other type they
		// keep whatever state they last had.
		if(UIManager._instance.uitype == UIType.gongnengMenu){
			// Any one of keys 1071 to 1074 equal to 1 turns this marker on. Every other value
			// counts as off.
			if(FileData.GetInstance().LoadData("1071").num == 1
			   ||FileData.GetInstance().LoadData("1072").num == 1
			    ||FileData.GetInstance().LoadData("1073").num == 1
			    ||FileData.GetInstance().LoadData("1074").num == 1){

				renwuRed.enabled = true;
			}else{
				renwuRed.enabled = false;
			}
			// The same rule applies over the 32 keys 1107 to 1138: a single key equal to 1 is
			// enough to show the marker.
			if(FileData.GetInstance().LoadData("1107").num == 1
			   ||FileData.GetInstance().LoadData("1108").num == 1
			    ||FileData.GetInstance().LoadData("1109").num == 1
			    ||FileData.GetInstance().LoadData("1110").num == 1
			    ||FileData.GetInstance().LoadData("1111").num == 1
			    ||FileData.GetInstance().LoadData("1112").num == 1
			    ||FileData.GetInstance().LoadData("1113").num == 1
			    ||FileData.GetInstance().LoadData("1114").num == 1
			    ||FileData.GetInstance().LoadData("1115").num == 1
			    ||FileData.GetInstance().LoadData("1116").num == 1
				||FileData.GetInstance().LoadData("1117").num == 1
				||FileData.GetInstance().LoadData("1118").num == 1
				||FileData.GetInstance().LoadData("1119").num == 1
				||FileData.GetInstance().LoadData("1120").num == 1
				||FileData.GetInstance().LoadData("1121").num == 1
				||FileData.GetInstance().LoadData("1122").num == 1
				||FileData.GetInstance().LoadData("1123").num == 1
				||FileData.GetInstance().LoadData("1124").num == 1
				||FileData.GetInstance().LoadData("1125").num == 1
				||FileData.GetInstance().LoadData("1126").num == 1
				||FileData.GetInstance().LoadData("1127").num == 1
				||FileData.GetInstance().LoadData("1128").num == 1
				||FileData.GetInstance().LoadData("1129").num == 1
				||FileData.GetInstance().LoadData("1130").num == 1
				||FileData.GetInstance().LoadData("1131").num == 1
				||FileData.GetInstance().LoadData("1132").num == 1
				||FileData.GetInstance().LoadData("1133").num == 1
				||FileData.GetInstance().LoadData("1134").num == 1
				||FileData.GetInstance().LoadData("1135").num == 1
				||FileData.GetInstance().LoadData("1136").num == 1
				||FileData.GetInstance().LoadData("1137").num == 1
				||FileData.GetInstance().LoadData("1138").num == 1){
				
				xunzhangRed.enabled = true;
			}else{
				xunzhangRed.enabled = false;
			}
			// Unlike the other markers, this one tests for any positive value rather than exactly
			// 1.
			if(FileData.GetInstance().LoadData("1106").num > 0){
				cardRed.enabled = true;
			}else{
				cardRed.enabled = false;
			}
			// The test is inverted here: the marker shows when key 1077 is 0 and hides for any
			// other value.
			if(FileData.GetInstance().LoadData("1077").num == 0){
				vipRed.enabled = true;
			}else{
				vipRed.enabled = false;
			}
		}
	}
}
