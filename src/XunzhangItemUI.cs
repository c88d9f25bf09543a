/*
 * Keeps a grid of 32 buttons in step with saved progress values and reorders them by state every
 * frame. Awake locates the buttons, the coin label and two helper objects, and Start packs the
 * buttons into btnArrays. Update first maps each button's saved value to one of three sprites,
 * then Paixu moves buttons by swapping their world positions. State-1 buttons are lifted above all
 * others and state-2 buttons are pushed below the rest, leaving state 0 in the middle. The coin
 * label is refreshed only while UIManager.uitype is UIType.xunzhang.
 */
using UnityEngine;

public class XunzhangItemUI : MonoBehaviour {
	
	private UILabel coinLabel;
	private GameObject btnXunzhang1;
	private GameObject btnXunzhang2;
	private GameObject btnXunzhang3;
	private GameObject btnXunzhang4;
	private GameObject btnXunzhang5;
	private GameObject btnXunzhang6;
	private GameObject btnXunzhang7;
	private GameObject btnXunzhang8;
	private GameObject btnXunzhang9;
	private GameObject btnXunzhang10;
	private GameObject btnXunzhang11;
	private GameObject btnXunzhang12;
	private GameObject btnXunzhang13;
	private GameObject btnXunzhang14;
	private GameObject btnXunzhang15;
	private GameObject btnXunzhang16;
	private GameObject btnXunzhang17;
	private GameObject btnXunzhang18;
	private GameObject btnXunzhang19;
	private GameObject btnXunzhang20;
	private GameObject btnXunzhang21;
	private GameObject btnXunzhang22;
	private GameObject btnXunzhang23;
	private GameObject btnXunzhang24;
	private GameObject btnXunzhang25;
	private GameObject btnXunzhang26;
	private GameObject btnXunzhang27;
	private GameObject btnXunzhang28;
	private GameObject btnXunzhang29;
	private GameObject btnXunzhang30;
	private GameObject btnXunzhang31;
	private GameObject btnXunzhang32;

	private GameObject kongObj;
	private GameObject kongObj2;
	private GameObject[] btnArrays;

	void Awake()
	{
		// The coin label lives two levels up the hierarchy, outside this object's subtree. If that
		// nesting changes, Find returns null and GetComponent throws during Awake.
		coinLabel = transform.parent.parent.transform.Find("Texture/btnXunzhangCoin/Label").GetComponent<UILabel>();
		btnXunzhang1 = transform.Find("Grid/BtnXunzhang1").gameObject;
		btnXunzhang2 = transform.Find("Grid/BtnXunzhang2").gameObject;
		btnXunzhang3 = transform.Find("Grid/BtnXunzhang3").gameObject;
		btnXunzhang4 = transform.Find("Grid/BtnXunzhang4").gameObject;
		btnXunzhang5 = transform.Find("Grid/BtnXunzhang5").gameObject;
		btnXunzhang6 = transform.Find("Grid/BtnXunzhang6").gameObject;
		btnXunzhang7 = transform.Find("Grid/BtnXunzhang7").gameObject;
		btnXunzhang8 = transform.Find("Grid/BtnXunzhang8").gameObject;
		btnXunzhang9 = transform.Find("Grid/BtnXunzhang9").gameObject;
		btnXunzhang10 = transform.Find("Grid/BtnXunzhang10").gameObject;
		btnXunzhang11 = transform.Find("Grid/BtnXunzhang11").gameObject;
		btnXunzhang12 = transform.Find("Grid/BtnXunzhang12").gameObject;
		btnXunzhang13 = transform.Find("Grid/BtnXunzhang13").gameObject;
		btnXunzhang14 = transform.Find("Grid/BtnXunzhang14").gameObject;
		btnXunzhang15 = transform.Find("Grid/BtnXunzhang15").gameObject;
		btnXunzhang16 = transform.Find("Grid/BtnXunzhang16").gameObject;
		btnXunzhang17 = transform.Find("Grid/BtnXunzhang17").gameObject;
		btnXunzhang18 = transform.Find("Grid/BtnXunzhang18").gameObject;
		btnXunzhang19 = transform.Find("Grid/BtnXunzhang19").gameObject;
		btnXunzhang20 = transform.Find("Grid/BtnXunzhang20").gameObject;
		btnXunzhang21 = transform.Find("Grid/BtnXunzhang21").gameObject;
		btnXunzhang22 = transform.Find("Grid/BtnXunzhang22").gameObject;
		btnXunzhang23 = transform.Find("Grid/BtnXunzhang23").gameObject;
		btnXunzhang24 = transform.Find("Grid/BtnXunzhang24").gameObject;
		btnXunzhang25 = transform.Find("Grid/BtnXunzhang25").gameObject;
		btnXunzhang26 = transform.Find("Grid/BtnXunzhang26").gameObject;
		btnXunzhang27 = transform.Find("Grid/BtnXunzhang27").gameObject;
		btnXunzhang28 = transform.Find("Grid/BtnXunzhang28").gameObject;
		btnXunzhang29 = transform.Find("Grid/BtnXunzhang29").gameObject;
		btnXunzhang30 = transform.Find("Grid/BtnXunzhang30").gameObject;
		btnXunzhang31 = transform.Find("Grid/BtnXunzhang31").gameObject;
		btnXunzhang32 = transform.Find("Grid/BtnXunzhang32").gameObject;
		kongObj = transform.Find("kong").gameObject;
		kongObj2 = transform.Find("kong2").gameObject;
	}
	
	void Start () {
		btnArrays = new GameObject[32]{btnXunzhang1,btnXunzhang2,btnXunzhang3,btnXunzhang4,btnXunzhang5,
			btnXunzhang6,btnXunzhang7,btnXunzhang8,btnXunzhang9,btnXunzhang10,btnXunzhang11,btnXunzhang12,
			btnXunzhang13,btnXunzhang14,btnXunzhang15,btnXunzhang16,btnXunzhang17,btnXunzhang18,btnXunzhang19,
			btnXunzhang20,btnXunzhang21,btnXunzhang22,btnXunzhang23,btnXunzhang24,btnXunzhang25,btnXunzhang26,
			btnXunzhang27,btnXunzhang28,btnXunzhang29,btnXunzhang30,btnXunzhang31,btnXunzhang32};
	}

	void OnEnable()
	{
	}


	void Update () 
	{
		// Sprites are refreshed before sorting because Paixu decides every move from the sprite
		// names.
		ShowBtnSprite();
		Paixu();
	}
	void Paixu()
	{
		if(UIManager._instance.uitype == UIType.xunzhang)
		{
			coinLabel.text = GameManager.GetInstance().GetAllCoinNum() + "";
		}
		//       可领取  
		for (int i = 0; i < btnArrays.Length; i++) 
		{
			// A swap happens only when a button i that is not state 1 sits higher than a state-1
			// button j; i then takes j's lower position and j takes i's. State-1 buttons only rise
			// and the others only sink, so after this pass no other button sits above any state-1
			// button. Equal heights, as within one row, are left alone.
			for (int j = 0; j < btnArrays.Length; j++) 
			{
				if(btnArrays[j].GetComponent<UISprite>().spriteName == "可领取" && btnArrays[i].GetComponent<UISprite>().spriteName != "可领取")
				{
					if(btnArrays[i].transform.position.y > btnArrays[j].transform.position.y)
					{
						// kongObj only parks i's position during the three-step swap, and its own
						// transform is moved as a side effect.
						kongObj.transform.position = btnArrays[i].transform.position;
						btnArrays[i].transform.position = btnArrays[j].transform.position;
						btnArrays[j].transform.position = kongObj.transform.position;

					}
				}
			}
		}
		//       已领取  
		for (int i = 0; i < btnArrays.Length; i++) 
		{
			// This mirror pass swaps down any state-2 button that sits higher than another button.
			// State-2 buttons already sit below every state-1 button, so these swaps only touch
			// buttons that are neither state 1 nor state 2. The first pass's ordering therefore
			// survives.
			for (int j = 0; j < btnArrays.Length; j++) 
			{
				if(btnArrays[j].GetComponent<UISprite>().spriteName == "已领取" && btnArrays[i].GetComponent<UISprite>().spriteName != "已领取")
				{
					if(btnArrays[j].transform.position.y > btnArrays[i].transform.position.y)
					{
						kongObj2.transform.position = btnArrays[i].transform.position;
						btnArrays[i].transform.position = btnArrays[j].transform.position;
						btnArrays[j].transform.position = kongObj2.transform.position;
					}
				}
			}
		}
	}
	void PanduanBtnState(GameObject _obj,string _id)
	{
		// Values other than 0, 1 or 2 leave the sprite as it was, so such a button keeps its
		// previous state for sorting.
		switch(FileData.GetInstance().LoadData(_id).num)
		{
		case 0:
			_obj.GetComponent<UISprite>().spriteName = "未完成";
			break;
		case 1:
			_obj.GetComponent<UISprite>().spriteName = "可领取";
			break;
		case 2:
			_obj.GetComponent<UISprite>().spriteName = "已领取";
			break;
		default:
			break;
		}
	}
	void ShowBtnSprite()
	{
		// Each call does one save lookup, so all 32 ids are read every frame. Button n pairs with
		// id 1106+n, so button 32 reads "1138".
		PanduanBtnState(btnXunzhang1,"1107");
		PanduanBtnState(btnXunzhang2,"1108");
		PanduanBtnState(btnXunzhang3,"1109");
		PanduanBtnState(btnXunzhang4,"1110");
		PanduanBtnState(btnXunzhang5,"1111");
		PanduanBtnState(btnXunzhang6,"1112");
		PanduanBtnState(btnXunzhang7,"1113");
		PanduanBtnState(btnXunzhang8,"1114");
		PanduanBtnState(btnXunzhang9,"1115");
		PanduanBtnState(btnXunzhang10,"1116");
		PanduanBtnState(btnXunzhang11,"1117");
		PanduanBtnState(btnXunzhang12,"1118");
		PanduanBtnState(btnXunzhang13,"1119");
		PanduanBtnState(btnXunzhang14,"1120");
		PanduanBtnState(btnXunzhang15,"1121");
		PanduanBtnState(btnXunzhang16,"1122");
		PanduanBtnState(btnXunzhang17,"1123");
		PanduanBtnState(btnXunzhang18,"1124");
		PanduanBtnState(btnXunzhang19,"1125");
		PanduanBtnState(btnXunzhang20,"1126");
		PanduanBtnState(btnXunzhang21,"1127");
		PanduanBtnState(btnXunzhang22,"1128");
		PanduanBtnState(btnXunzhang23,"1129");
		PanduanBtnState(btnXunzhang24,"1130");
		PanduanBtnState(btnXunzhang25,"1131");
		PanduanBtnState(btnXunzhang26,"1132");
		PanduanBtnState(btnXunzhang27,"1133");
		PanduanBtnState(btnXunzhang28,"1134");
		PanduanBtnState(btnXunzhang29,"1135");
		PanduanBtnState(btnXunzhang30,"1136");
		PanduanBtnState(btnXunzhang31,"1137");
		PanduanBtnState(btnXunzhang32,"1138");
	}
	
}
