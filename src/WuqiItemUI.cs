/*
 * Shows the level of one upgradeable item slot and the prices on its two buttons, refreshing every
 * frame from saved data. Awake finds the shared labels and the five star sprites, then finds the
 * button pair named for wuqiUiType. Start fills the price table and the next-level texts. Each
 * Update calls Show, which turns the type into a FileData record id and passes it to Panduan.
 * Panduan reads that record's num as a level from 0 to 5 and sets the labels, coin prices and lit
 * stars to match.
 */
using UnityEngine;

public class WuqiItemUI : MonoBehaviour {

	public enum WuqiUIType
	{
		a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11,a12
	}

	/// <summary>
	/// Set in the inspector before Awake runs. Values a1 to a12 select both the button pair found
	/// in Awake and, in the same order, the record ids "1036" to "1047" used in Show.
	/// </summary>
	public WuqiUIType wuqiUiType;

	//下级：升级战力
	private UILabel nextLabel1;
	//+5%掉落率
	private UILabel nextLabel;

	//星星Sprite
	private UISprite starSprite1;
	private UISprite starSprite2;
	private UISprite starSprite3;
	private UISprite starSprite4;
	private UISprite starSprite5;

	//两个按钮
	private UISprite btn1;
	private UISprite btn2;
	//金币
	private GameObject coinObj1;
	private UILabel coinLabel1;
	private GameObject coinObj2;
	private UILabel coinLabel2;

	/// <summary>
	/// Price of each single upgrade step, indexed by the current level 0 to 4. It stays null until
	/// Start fills it.
	/// </summary>
	private int[] jiage;

	//下级label
	private string[] nextLvLabel;

	void Awake () 
	{
		// These paths are relative to this object. A missing child makes Transform.Find return
		// null, and the lookup then throws, leaving later fields unset.
		nextLabel1=transform.Find("SpriteTouxiang/message").GetComponent<UILabel>();
		nextLabel=transform.Find("SpriteTouxiang/messageNext").GetComponent<UILabel>();
		starSprite1=transform.Find("SpriteTouxiang/LV/star1").GetComponent<UISprite>();
		starSprite2=transform.Find("SpriteTouxiang/LV/star2").GetComponent<UISprite>();
		starSprite3=transform.Find("SpriteTouxiang/LV/star3").GetComponent<UISprite>();
		starSprite4=transform.Find("SpriteTouxiang/LV/star4").GetComponent<UISprite>();
		starSprite5=transform.Find("SpriteTouxiang/LV/star5").GetComponent<UISprite>();
		// The button names differ by type only in their stem, each with a 1 and a 2 suffix. Both
		// price labels sit at coin/Label under their button.
		switch(wuqiUiType)
		{
		case WuqiUIType.a1:
			btn1=transform.Find("btnShou1").GetComponent<UISprite>();
			btn2=transform.Find("btnShou2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnShou1/coin").gameObject;
			coinLabel1=transform.Find("btnShou1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnShou2/coin").gameObject;
			coinLabel2=transform.Find("btnShou2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a2:
			btn1=transform.Find("btnJi1").GetComponent<UISprite>();
			btn2=transform.Find("btnJi2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnJi1/coin").gameObject;
			coinLabel1=transform.Find("btnJi1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnJi2/coin").gameObject;
			coinLabel2=transform.Find("btnJi2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a3:
			btn1=transform.Find("btnHuo1").GetComponent<UISprite>();
			btn2=transform.Find("btnHuo2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnHuo1/coin").gameObject;
			coinLabel1=transform.Find("btnHuo1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnHuo2/coin").gameObject;
			coinLabel2=transform.Find("btnHuo2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a4:
			btn1=transform.Find("btnHuoYan1").GetComponent<UISprite>();
			btn2=transform.Find("btnHuoYan2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnHuoYan1/coin").gameObject;
			coinLabel1=transform.Find("btnHuoYan1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnHuoYan2/coin").gameObject;
			coinLabel2=transform.Find("btnHuoYan2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a5:
			btn1=transform.Find("btnSan1").GetComponent<UISprite>();
			btn2=transform.Find("btnSan2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnSan1/coin").gameObject;
			coinLabel1=transform.Find("btnSan1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnSan2/coin").gameObject;
			coinLabel2=transform.Find("btnSan2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a6:
			btn1=transform.Find("btnHong1").GetComponent<UISprite>();
			btn2=transform.Find("btnHong2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnHong1/coin").gameObject;
			coinLabel1=transform.Find("btnHong1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnHong2/coin").gameObject;
			coinLabel2=transform.Find("btnHong2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a7:
			btn1=transform.Find("btnZhui1").GetComponent<UISprite>();
			btn2=transform.Find("btnZhui2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnZhui1/coin").gameObject;
			coinLabel1=transform.Find("btnZhui1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnZhui2/coin").gameObject;
			coinLabel2=transform.Find("btnZhui2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a8:
			btn1=transform.Find("btnLan1").GetComponent<UISprite>();
			btn2=transform.Find("btnLan2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnLan1/coin").gameObject;
			coinLabel1=transform.Find("btnLan1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnLan2/coin").gameObject;
			coinLabel2=transform.Find("btnLan2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a9:
			btn1=transform.Find("btnLei1").GetComponent<UISprite>();
			btn2=transform.Find("btnLei2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnLei1/coin").gameObject;
			coinLabel1=transform.Find("btnLei1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnLei2/coin").gameObject;
			coinLabel2=transform.Find("btnLei2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a10:
			btn1=transform.Find("btnPao1").GetComponent<UISprite>();
			btn2=transform.Find("btnPao2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnPao1/coin").gameObject;
			coinLabel1=transform.Find("btnPao1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnPao2/coin").gameObject;
			coinLabel2=transform.Find("btnPao2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a11:
			btn1=transform.Find("btnQiu1").GetComponent<UISprite>();
			btn2=transform.Find("btnQiu2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnQiu1/coin").gameObject;
			coinLabel1=transform.Find("btnQiu1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnQiu2/coin").gameObject;
			coinLabel2=transform.Find("btnQiu2/coin/Label").GetComponent<UILabel>();
			break;
		case WuqiUIType.a12:
			btn1=transform.Find("btnLizi1").GetComponent<UISprite>();
			btn2=transform.Find("btnLizi2").GetComponent<UISprite>();
			coinObj1=transform.Find("btnLizi1/coin").gameObject;
			coinLabel1=transform.Find("btnLizi1/coin/Label").GetComponent<UILabel>();
			coinObj2=transform.Find("btnLizi2/coin").gameObject;
			coinLabel2=transform.Find("btnLizi2/coin/Label").GetComponent<UILabel>();
			break;
		}
	}

	void Start () {
		// Five steps cover levels 0 to 5, where index i is the price of going from level i to i +
		// 1. Unity runs Start before the first Update, so Panduan never sees these arrays null.
		jiage=new int[]{800,1500,5000,10000,20000};
		// Indexed like jiage. Level 5 reuses the last entry because there is no sixth.
		nextLvLabel=new string[]{"+5%掉落率","+10%掉落率","+20%掉落率","+30%掉落率","+50%掉落率"};
	}
	
	void Update () 
	{
		Show();
	}

	void Show()
	{
		// Each type maps to one record id in declaration order, from a1 with "1036" to a12 with
		// "1047".
		switch(wuqiUiType)
		{
		case WuqiUIType.a1:
			Panduan("1036");
			break;
		case WuqiUIType.a2:
			Panduan("1037");
			break;
		case WuqiUIType.a3:
			Panduan("1038");
			break;
		case WuqiUIType.a4:
			Panduan("1039");
			break;
		case WuqiUIType.a5:
			Panduan("1040");
			break;
		case WuqiUIType.a6:
			Panduan("1041");
			break;
		case WuqiUIType.a7:
			Panduan("1042");
			break;
		case WuqiUIType.a8:
			Panduan("1043");
			break;
		case WuqiUIType.a9:
			Panduan("1044");
			break;
		case WuqiUIType.a10:
			Panduan("1045");
			break;
		case WuqiUIType.a11:
			Panduan("1046");
			break;
		case WuqiUIType.a12:
			Panduan("1047");
			break;
		}
	}

	/// <summary>
	/// Treats the record's num as the current level. coinLabel1 gets the next single step's price,
	/// coinLabel2 gets 0.9 times the sum of all remaining steps, and the first level-many stars are
	/// enabled. A num outside 0 to 5 matches no case, so the display keeps whatever an earlier
	/// frame set.
	/// </summary>
	private void Panduan(string _id)
	{
		switch(FileData.GetInstance().LoadData(_id).num)
		{
		case 0:
			nextLabel1.text="下级：升级战力";
			nextLabel.text=nextLvLabel[0];
			coinObj1.SetActive(true);
			coinObj2.SetActive(true);
			coinLabel1.text=string.Empty+jiage[0];
			// At level 0, 800 + 1500 + 5000 + 10000 + 20000 = 37300, and times 0.9 that gives
			// 33570 on coinLabel2. coinLabel1 shows 800 and no star is lit.
			coinLabel2.text=string.Empty+(jiage[0]+jiage[1]+jiage[2]+jiage[3]+jiage[4])*0.9f;
			starSprite1.enabled=false;
			starSprite2.enabled=false;
			starSprite3.enabled=false;
			starSprite4.enabled=false;
			starSprite5.enabled=false;
			break;
		case 1:
			nextLabel1.text="下级：升级战力";
			nextLabel.text=nextLvLabel[1];
			coinObj1.SetActive(true);
			coinObj2.SetActive(true);
			coinLabel1.text=string.Empty+jiage[1];
			// At level 1, 1500 + 5000 + 10000 + 20000 = 36500, so coinLabel2 gets 32850 and
			// coinLabel1 gets 1500. One star is lit.
			coinLabel2.text=string.Empty+(jiage[1]+jiage[2]+jiage[3]+jiage[4])*0.9f;
			starSprite1.enabled=true;
			starSprite2.enabled=false;
			starSprite3.enabled=false;
			starSprite4.enabled=false;
			starSprite5.enabled=false;
			break;
		case 2:
			nextLabel1.text="下级：升级战力";
			nextLabel.text=nextLvLabel[2];
			coinObj1.SetActive(true);
			coinObj2.SetActive(true);
			coinLabel1.text=string.Empty+jiage[2];
			// At level 2, the remaining steps sum to 35000, and 35000 × 0.9 = 31500.
			coinLabel2.text=string.Empty+(jiage[2]+jiage[3]+jiage[4])*0.9f;
			starSprite1.enabled=true;
			starSprite2.enabled=true;
			starSprite3.enabled=false;
			starSprite4.enabled=false;
			starSprite5.enabled=false;
			break;
		case 3:
			nextLabel1.text="下级：升级战力";
			nextLabel.text=nextLvLabel[3];
			coinObj1.SetActive(true);
			coinObj2.SetActive(true);
			coinLabel1.text=string.Empty+jiage[3];
			// At level 3, the remaining steps sum to 30000, and 30000 × 0.9 = 27000.
			coinLabel2.text=string.Empty+(jiage[3]+jiage[4])*0.9f;
			starSprite1.enabled=true;
			starSprite2.enabled=true;
			starSprite3.enabled=true;
			starSprite4.enabled=false;
			starSprite5.enabled=false;
			break;
		case 4:
			nextLabel1.text="下级：升级战力";
			nextLabel.text=nextLvLabel[4];
			coinObj1.SetActive(true);
			coinObj2.SetActive(true);
			coinLabel1.text=string.Empty+jiage[4];
			// At level 4 only one step remains, so coinLabel2 shows 18000 against 20000 on
			// coinLabel1.
			coinLabel2.text=string.Empty+jiage[4]*0.9f;
			starSprite1.enabled=true;
			starSprite2.enabled=true;
			starSprite3.enabled=true;
			starSprite4.enabled=true;
			starSprite5.enabled=false;
			break;
		case 5:
			// Level 5 is the top. Both coin objects are hidden, so the price labels keep their old
			// text but are not shown. The second label stays on the last entry and all five stars
			// are lit.
			nextLabel1.text="已满级";
			nextLabel.text=nextLvLabel[4];
			coinObj1.SetActive(false);
			coinObj2.SetActive(false);
			starSprite1.enabled=true;
			starSprite2.enabled=true;
			starSprite3.enabled=true;
			starSprite4.enabled=true;
			starSprite5.enabled=true;
			break;
		}
	}
}
