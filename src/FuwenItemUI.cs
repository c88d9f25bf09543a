/*
 * Repaints one row of a shop or equipment panel on every frame, choosing what to show from the
 * public fuwenType and from numbers saved through FileData. Awake caches the child widgets, Start
 * fills three parallel tables (icon names, save keys, prices), and Update calls Fuzhi, which reads
 * those tables, so all three must have run first; Unity runs Awake and Start before the first
 * Update. Item rows turn a saved state of 0, 1 or 2 into the button sprite "buy", "xuanze" or
 * "yxz". Slot rows (Kong1 to Kong6) read a 1-based item number and, through ShowSprite and
 * ZhuangbeiName, show that item's icon and name.
 */
using UnityEngine;
public class FuwenItemUI : MonoBehaviour {


	#region UI  
	/// <summary>
	/// Icon sprite: set to a tubiao entry for item rows, and to the equipped item's icon or the
	/// empty-slot sprite for slot rows.
	/// </summary>
	private UISprite fuwenSprite;
	private UILabel fuwenName;
	private UILabel fuwenMessage;
	private UILabel fuwenjiage;
	/// <summary>
	/// Taken from this GameObject itself, not from a child; its sprite name is the button state
	/// that Fuzhi picks each frame.
	/// </summary>
	private UISprite fuwenbtn;
	/// <summary>
	/// Price group and lock overlay; every branch that touches them sets both to the same state,
	/// visible only while the item or slot is still unbought.
	/// </summary>
	private GameObject jiageObj;
	private GameObject suoObj;
	#endregion
	#region value
	/// <summary>
	/// Price per row, indexed like dataID. Entries 15 to 18 are the unlock prices for slots Kong3
	/// to Kong6, so the array is four longer than tubiao.
	/// </summary>
	private int[] jiage;
	/// <summary>
	/// Icon sprite names, one per item; a slot holding item number n shows tubiao[n-1].
	/// </summary>
	private string[] tubiao;
	/// <summary>
	/// Save keys passed to FileData.LoadData; index i is the item drawn with tubiao[i], and indices
	/// 15 to 18 are the unlock keys of slots Kong3 to Kong6.
	/// </summary>
	private string[] dataID;
	/// <summary>
	/// Chooses which branch of Fuzhi paints this row; public, so each row's instance can carry its
	/// own value, with Chujidanjia as the default.
	/// </summary>
	public FuWenType fuwenType=FuWenType.Chujidanjia;
	#endregion

	#region Unity method

	/// <summary>
	/// Paths are relative to this object; if one is missing, Find returns null and the following
	/// GetComponent or gameObject access throws, so the prefab's child names must match these
	/// strings.
	/// </summary>
	private void Awake()
	{
	
		fuwenSprite=transform.Find("fuwen-jinbijiabei/SpriteBg").GetComponent<UISprite>();
		fuwenName=transform.Find("fuwen-jinbijiabei/fuwenNameLabel").GetComponent<UILabel>();
		fuwenMessage=transform.Find("fuwen-jinbijiabei/jiesaolabel").GetComponent<UILabel>();
		fuwenjiage=transform.Find("fuwen-jinbijiabei/jiage/Label").GetComponent<UILabel>();
		fuwenbtn=GetComponent<UISprite>();
		jiageObj=transform.Find("fuwen-jinbijiabei/jiage").gameObject;
		suoObj=transform.Find("fuwen-jinbijiabei/SpriteBg/fuwenSprite").gameObject;
	}
	private void Start () 
	{
		// Index i lines up across the three arrays for items 0 to 14, and that order matches the
		// case numbers in ZhuangbeiName (item number = index + 1). Example: index 2 pairs icon
		// chujihuoli, key 1058 and price 2888.
		jiage = new int[]{10000,2888,2888,2888,3000,6888,6888,6888,6300,28000,28000,28000,10000,10000,10000,8800,8800,28000,28000};
		tubiao=new string[] {"jinbijiabei","chujishesu","chujihuoli","chujidanjia","mianfeidanyao","zhongjishesu","zhongjihuoli","zhongjidanjia","jinbicitie","gaojishesu","gaojihuoli","gaojidanjia","wangyuanjing","saoleiqi","jiasuqi"};
		dataID=new string[] {"1054","1055","1058","1061","1064","1056","1059","1062","1065","1057","1060","1063","1066","1067","1068","1094","1095","1096","1097"};
	}
	private void Update () 
	{
		// Runs every frame, so a purchase or equip saved elsewhere shows up without any event;
		// each pass makes several LoadData calls.
		Fuzhi();
	}
	#endregion

	#region private method
	/// <summary>
	/// Paints the row for fuwenType. For an item, the number saved at its key picks the button: 0
	/// gives buy with price and lock shown, 1 gives xuanze and 2 gives yxz, both with price and
	/// lock hidden. Any other number matches none of the checks, so the row keeps what an earlier
	/// frame set. Enum values with no case fall to default and change nothing.
	/// </summary>
	private void Fuzhi()
	{
		switch(fuwenType)
		{
		case FuWenType.Jinbijiabei:
			// Only the Jinbijiabei row also writes the total coin count: to UIManager's label when
			// UI.GetInstance().IsUI is true, otherwise to GameUIManager's.
			if(UI.GetInstance().IsUI)
			{
				UIManager._instance.fuwenLable.text=GameManager.GetInstance().GetAllCoinNum()+"";
			}else
			{
				GameUIManager._instance.fuwenLable.text=GameManager.GetInstance().GetAllCoinNum()+"";
			}
			fuwenSprite.spriteName=tubiao[0];
			fuwenName.text="金币加倍";
			fuwenMessage.text="获得金币数量将变成双倍";
			// The price text is "x" plus the number, e.g. "x10000" for this row; it is written
			// even when the price group ends up hidden.
			fuwenjiage.text="x"+jiage[0];
			// Each of the three checks reloads the value; since they test distinct numbers, at
			// most one of them fires.
			if(FileData.GetInstance().LoadData(dataID[0]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[0]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[0]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Chujishesu:
			fuwenSprite.spriteName=tubiao[1];
			fuwenName.text="初级射速";
			fuwenMessage.text="增加武器10%射速";
			fuwenjiage.text="x"+jiage[1];
			if(FileData.GetInstance().LoadData(dataID[1]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[1]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[1]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Chujihuoli:
			fuwenSprite.spriteName=tubiao[2];
			fuwenName.text="初级火力";
			fuwenMessage.text="增加武器10%伤害";
			fuwenjiage.text="x"+jiage[2];
			if(FileData.GetInstance().LoadData(dataID[2]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[2]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[2]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Chujidanjia:
			fuwenSprite.spriteName=tubiao[3];
			fuwenName.text="初级弹夹";
			fuwenMessage.text="增加武器10%弹药";
			fuwenjiage.text="x"+jiage[3];
			if(FileData.GetInstance().LoadData(dataID[3]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[3]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[3]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Mianfeidanyao:
			fuwenSprite.spriteName=tubiao[4];
			fuwenName.text="免费弹药";
			fuwenMessage.text="每局获得一种免费弹药";
			fuwenjiage.text="x"+jiage[4];
			if(FileData.GetInstance().LoadData(dataID[4]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[4]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[4]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Zhongjishesu:
			fuwenSprite.spriteName=tubiao[5];
			fuwenName.text="中级射速";
			fuwenMessage.text="增加武器15%射速";
			fuwenjiage.text="x"+jiage[5];
			if(FileData.GetInstance().LoadData(dataID[5]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[5]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[5]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Zhongjihuoli:
			fuwenSprite.spriteName=tubiao[6];
			fuwenName.text="中级火力";
			fuwenMessage.text="增加武器15%伤害";
			fuwenjiage.text="x"+jiage[6];
			if(FileData.GetInstance().LoadData(dataID[6]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[6]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[6]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Zhongjidanjia:
			fuwenSprite.spriteName=tubiao[7];
			fuwenName.text="中级弹夹";
			fuwenMessage.text="增加武器15%弹药";
			fuwenjiage.text="x"+jiage[7];
			if(FileData.GetInstance().LoadData(dataID[7]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[7]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[7]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Citie:
			fuwenSprite.spriteName=tubiao[8];
			fuwenName.text="金币磁铁";
			fuwenMessage.text="能自动吸取金币";
			fuwenjiage.text="x"+jiage[8];
			if(FileData.GetInstance().LoadData(dataID[8]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[8]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[8]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Gaojioshesu:
			fuwenSprite.spriteName=tubiao[9];
			fuwenName.text="高级射速";
			fuwenMessage.text="增加武器20%射速";
			fuwenjiage.text="x"+jiage[9];
			if(FileData.GetInstance().LoadData(dataID[9]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[9]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[9]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Gaojihuoli:
			fuwenSprite.spriteName=tubiao[10];
			fuwenName.text="高级火力";
			fuwenMessage.text="增加武器20%伤害";
			fuwenjiage.text="x"+jiage[10];
			if(FileData.GetInstance().LoadData(dataID[10]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[10]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[10]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Gaojidanjia:
			fuwenSprite.spriteName=tubiao[11];
			fuwenName.text="高级弹夹";
			fuwenMessage.text="增加武器20%弹药";
			fuwenjiage.text="x"+jiage[11];
			if(FileData.GetInstance().LoadData(dataID[11]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[11]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[11]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Wangyuanjing:
			fuwenSprite.spriteName=tubiao[12];
			fuwenName.text="望远镜";
			fuwenMessage.text="射程大幅增加";
			fuwenjiage.text="x"+jiage[12];
			if(FileData.GetInstance().LoadData(dataID[12]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[12]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[12]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
				
		case FuWenType.Saoleiqi:
			fuwenSprite.spriteName=tubiao[13];
			fuwenName.text="扫雷器";
			fuwenMessage.text="自动帮你消灭水雷";
			fuwenjiage.text="x"+jiage[13];
			if(FileData.GetInstance().LoadData(dataID[13]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[13]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[13]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;
		case FuWenType.Jiasuqi:
			fuwenSprite.spriteName=tubiao[14];
			fuwenName.text="加速器";
			fuwenMessage.text="配备大油箱，加速更敏捷";
			fuwenjiage.text="x"+jiage[14];
			if(FileData.GetInstance().LoadData(dataID[14]).num ==0)
			{
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}
			if(FileData.GetInstance().LoadData(dataID[14]).num == 1)
			{
				fuwenbtn.spriteName="xuanze";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			if(FileData.GetInstance().LoadData(dataID[14]).num ==2)
			{
				fuwenbtn.spriteName="yxz";
				jiageObj.SetActive(false);
				suoObj.SetActive(false);
			}
			break;

		// Kong1 and Kong2 have no unlock key: they always show the 移除 button and leave the price
		// group and lock as they were. Their equipped item numbers are saved under 1098 and 1099.
		case FuWenType.Kong1:
		
			fuwenbtn.spriteName="移除";
			ShowSprite("1098");
			ZhuangbeiName("1098");
			break;
			
		case FuWenType.Kong2:
	
			fuwenbtn.spriteName="移除";
			ShowSprite("1099");
			ZhuangbeiName("1099");
			break;
			
		case FuWenType.Kong3:

			// Kong3 to Kong6 share one pattern: the unlock key (1094 to 1097, the same as
			// dataID[15] to dataID[18]) is 0 while the slot is unbought, giving the buy button
			// with price jiage[15] to jiage[18]; any other value unlocks it, showing 移除 and the
			// icon of the item saved under 1100 to 1103. Example: Kong3 with 1094 = 0 shows
			// "x8800".
			if(FileData.GetInstance().LoadData("1094").num==0){
				fuwenjiage.text="x"+jiage[15];
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				// While the slot is locked, ShowSprite is not called, so the icon keeps whatever
				// an earlier frame set.
				suoObj.SetActive(true);
				}else
				{
				fuwenbtn.spriteName="移除";
			ShowSprite("1100");
			jiageObj.SetActive(false);
			suoObj.SetActive(false);
				}
			// Runs whether the slot is locked or not, so a locked slot still shows the name of its
			// saved item, or 未装备 when that number is 0 or below.
			ZhuangbeiName("1100");
			break;

		case FuWenType.Kong4:

			if(FileData.GetInstance().LoadData("1095").num==0){
				fuwenjiage.text="x"+jiage[16];
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
				suoObj.SetActive(true);
			}else
			{
				fuwenbtn.spriteName="移除";
			ShowSprite("1101");
			jiageObj.SetActive(false);
			suoObj.SetActive(false);
			}
			ZhuangbeiName("1101");
			break;

		case FuWenType.Kong5:

			if(FileData.GetInstance().LoadData("1096").num==0){
				fuwenjiage.text="x"+jiage[17];
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
						suoObj.SetActive(true);
			}else
			{
				fuwenbtn.spriteName="移除";
			ShowSprite("1102");
			jiageObj.SetActive(false);
			suoObj.SetActive(false);
			}
			ZhuangbeiName("1102");
			break;
		case FuWenType.Kong6:

			if(FileData.GetInstance().LoadData("1097").num==0){
				fuwenjiage.text="x"+jiage[18];
				fuwenbtn.spriteName="buy";
				jiageObj.SetActive(true);
						suoObj.SetActive(true);
			}else
			{
				fuwenbtn.spriteName="移除";
			ShowSprite("1103");
			jiageObj.SetActive(false);
			suoObj.SetActive(false);
			}
			ZhuangbeiName("1103");
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Reads a slot's saved item number n. For n above 0 it shows tubiao[n-1] and writes 2 to that
	/// item's own key dataID[n-1]; because Fuzhi calls this every frame, the write repeats on each
	/// frame while the slot holds the item. For 0 or below it shows the 道具槽 sprite and writes
	/// nothing.
	/// </summary>
	private void ShowSprite(string _id){

		// A saved value above 15 would index past tubiao and dataID and throw.
		if(FileData.GetInstance().LoadData(_id).num>0){
						fuwenSprite.spriteName=tubiao[FileData.GetInstance().LoadData(_id).num-1];
				}else
				{
						fuwenSprite.spriteName="道具槽";
				}
		if(FileData.GetInstance().LoadData(_id).num>0){
						// Example: slot value 3 gives dataID[2] = "1058" (初级火力), which is set to
						// 2.
						FileData.GetInstance().WriteData(dataID[FileData.GetInstance().LoadData(_id).num-1],2);
				}
	}
	/// <summary>
	/// Sets the name label from a slot's saved item number: 1 to 15 map to names in the same order
	/// as tubiao, 0 or below gives 未装备, and a number above 15 hits default and leaves the label
	/// unchanged.
	/// </summary>
	private void ZhuangbeiName(string _id){
		if(FileData.GetInstance().LoadData(_id).num>0){
						switch(FileData.GetInstance().LoadData(_id).num)
						{
						case 1:
								fuwenName.text="金币加倍";
								break;
						case 2:
								fuwenName.text="初级射速";
								break;
						case 3:
								fuwenName.text="初级火力";
								break;
						case 4:
								fuwenName.text="初级弹夹";
								break;
						case 5:
								fuwenName.text="免费弹药";
								break;
						case 6:
								fuwenName.text="中级射速";
								break;
						case 7:
								fuwenName.text="中级火力";
								break;
						case 8:
								fuwenName.text="中级弹夹";
								break;
						case 9:
								fuwenName.text="金币磁铁";
								break;
						case 10:
								fuwenName.text="高级射速";
								break;
						case 11:
								fuwenName.text="高级火力";
								break;
						case 12:
								fuwenName.text="高级弹夹";
								break;
						case 13:
								fuwenName.text="望远镜";
								break;
						case 14:
								fuwenName.text="扫雷器";
								break;
						case 15:
								fuwenName.text="加速器";
								break;
						default:
								break;	
						}
				}else{
						
						fuwenName.text="未装备";
					}
		
	}
				#endregion
	
}
