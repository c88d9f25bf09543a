/*
 * Keeps one ship slot's button sprite and its "coin" child in step with saved data, re-checking
 * every frame. Awake uses shipUITyue to pick which child button this instance controls. Update
 * calls Show, which reads FileData records. For slots a2 to a9, a zero in the slot's own record
 * shows the "buy" sprite with the coin near the button. Otherwise the coin moves down, and the
 * sprite depends on whether record "1105" holds this slot's position. Slot a1 skips the purchase
 * check.
 */
using UnityEngine;

public class ShipItemUI : MonoBehaviour {

	public enum ShipUIType
	{
		a1,a2,a3,a4,a5,a6,a7,a8,a9
	}

	/// <summary>
	/// Set in the inspector before Awake runs. Values a1 to a9 map to the child buttons btnShip1 to
	/// btnShip9 and to the positions 1 to 9 that Show compares with record "1105". Changing it
	/// after Awake changes which records Show reads, but not which button it writes to.
	/// </summary>
	public ShipItemUI.ShipUIType shipUITyue;

	/// <summary>
	/// Show moves this "coin" child between two local positions rather than hiding it.
	/// </summary>
	private GameObject jiageObj;
	private UISprite btnSprite;

	void Awake () {
		// Transform.Find returns null for a missing child, so a renamed "coin" or btnShipN object
		// makes Awake throw here. If btnSprite is left unset, Show fails on every frame.
		jiageObj=transform.Find("coin").gameObject;
		switch(shipUITyue)
		{
		case ShipItemUI.ShipUIType.a1:
			btnSprite=transform.Find("btnShip1").GetComponent<UISprite>();
			break;
		case ShipItemUI.ShipUIType.a2:
			btnSprite=transform.Find("btnShip2").GetComponent<UISprite>();
			break;
		case ShipItemUI.ShipUIType.a3:
			btnSprite=transform.Find("btnShip3").GetComponent<UISprite>();
			break;
		case ShipItemUI.ShipUIType.a4:
			btnSprite=transform.Find("btnShip4").GetComponent<UISprite>();
			break;
		case ShipItemUI.ShipUIType.a5:
			btnSprite=transform.Find("btnShip5").GetComponent<UISprite>();
			break;
		case ShipItemUI.ShipUIType.a6:
			btnSprite=transform.Find("btnShip6").GetComponent<UISprite>();
			break;
		case ShipItemUI.ShipUIType.a7:
			btnSprite=transform.Find("btnShip7").GetComponent<UISprite>();
			break;
		case ShipItemUI.ShipUIType.a8:
			btnSprite=transform.Find("btnShip8").GetComponent<UISprite>();
			break;
		case ShipItemUI.ShipUIType.a9:
			btnSprite=transform.Find("btnShip9").GetComponent<UISprite>();
			break;
		}
	}

	void Start () {
	
	}

	/// <summary>
	/// Show is polled, so a value that other code saves into FileData appears by the next frame
	/// without any call into this component.
	/// </summary>
	void Update () 
	{
		Show();
	}

	void Show()
	{
		switch(shipUITyue)
		{
			// Slot a1 has no purchase record and never moves jiageObj, so its coin stays where the
			// scene places it. Only the comparison of "1105" with 1 picks its sprite.
			case ShipItemUI.ShipUIType.a1:
			if(FileData.GetInstance().LoadData("1105").num==1)
			{
				btnSprite.spriteName="btnYichuzhan";
			}else
			{
				btnSprite.spriteName="btnXiuxi";
			}
			break;
			// For a2, record "1090" at 0 gives "buy" with the coin at y = -78. Any other value
			// moves the coin to y = -250 and shows "btnYichuzhan" only when "1105" equals 2. Cases
			// a3 to a9 repeat this with their own records and positions 3 to 9.
			case ShipItemUI.ShipUIType.a2:
			if(FileData.GetInstance().LoadData("1090").num==0)
			{
				jiageObj.transform.localPosition=new Vector3(-15,-78,0);
				btnSprite.spriteName="buy";
			}else
			{
				jiageObj.transform.localPosition=new Vector3(-15,-250,0);
				if(FileData.GetInstance().LoadData("1105").num==2)
				{
					btnSprite.spriteName="btnYichuzhan";
				}else
				{
					btnSprite.spriteName="btnXiuxi";
				}
			}
			break;
			case ShipItemUI.ShipUIType.a3:
			if(FileData.GetInstance().LoadData("1087").num==0)
			{
				jiageObj.transform.localPosition=new Vector3(-15,-78,0);
				btnSprite.spriteName="buy";
			}else
			{
				jiageObj.transform.localPosition=new Vector3(-15,-250,0);
				if(FileData.GetInstance().LoadData("1105").num==3)
				{
					btnSprite.spriteName="btnYichuzhan";
				}else
				{
					btnSprite.spriteName="btnXiuxi";
				}
			}
			break;
			case ShipItemUI.ShipUIType.a4:
			if(FileData.GetInstance().LoadData("1088").num==0)
			{
				jiageObj.transform.localPosition=new Vector3(-15,-78,0);
				btnSprite.spriteName="buy";
			}else
			{
				jiageObj.transform.localPosition=new Vector3(-15,-250,0);
				if(FileData.GetInstance().LoadData("1105").num==4)
				{
					btnSprite.spriteName="btnYichuzhan";
				}else
				{
					btnSprite.spriteName="btnXiuxi";
				}
			}
			break;
			case ShipItemUI.ShipUIType.a5:
			if(FileData.GetInstance().LoadData("1086").num==0)
			{
				jiageObj.transform.localPosition=new Vector3(-15,-78,0);
				btnSprite.spriteName="buy";
			}else
			{
				jiageObj.transform.localPosition=new Vector3(-15,-250,0);
				if(FileData.GetInstance().LoadData("1105").num==5)
				{
					btnSprite.spriteName="btnYichuzhan";
				}else
				{
					btnSprite.spriteName="btnXiuxi";
				}
			}
			break;
			case ShipItemUI.ShipUIType.a6:
			if(FileData.GetInstance().LoadData("1093").num==0)
			{
				jiageObj.transform.localPosition=new Vector3(-15,-78,0);
				btnSprite.spriteName="buy";
			}else
			{
				jiageObj.transform.localPosition=new Vector3(-15,-250,0);
				if(FileData.GetInstance().LoadData("1105").num==6)
				{
					btnSprite.spriteName="btnYichuzhan";
				}else
				{
					btnSprite.spriteName="btnXiuxi";
				}
			}
			break;
			case ShipItemUI.ShipUIType.a7:
			if(FileData.GetInstance().LoadData("1089").num==0)
			{
				jiageObj.transform.localPosition=new Vector3(-15,-78,0);
				btnSprite.spriteName="buy";
			}else
			{
				jiageObj.transform.localPosition=new Vector3(-15,-250,0);
				if(FileData.GetInstance().LoadData("1105").num==7)
				{
					btnSprite.spriteName="btnYichuzhan";
				}else
				{
					btnSprite.spriteName="btnXiuxi";
				}
			}
			break;
			case ShipItemUI.ShipUIType.a8:
			if(FileData.GetInstance().LoadData("1092").num==0)
			{
				jiageObj.transform.localPosition=new Vector3(-15,-78,0);
				btnSprite.spriteName="buy";
			}else
			{
				jiageObj.transform.localPosition=new Vector3(-15,-250,0);
				if(FileData.GetInstance().LoadData("1105").num==8)
				{
					btnSprite.spriteName="btnYichuzhan";
				}else
				{
					btnSprite.spriteName="btnXiuxi";
				}
			}
			break;
			case ShipItemUI.ShipUIType.a9:
			if(FileData.GetInstance().LoadData("1091").num==0)
			{
				jiageObj.transform.localPosition=new Vector3(-15,-78,0);
				btnSprite.spriteName="buy";
			}else
			{
				jiageObj.transform.localPosition=new Vector3(-15,-250,0);
				if(FileData.GetInstance().LoadData("1105").num==9)
				{
					btnSprite.spriteName="btnYichuzhan";
				}else
				{
					btnSprite.spriteName="btnXiuxi";
				}
			}
			break;
		}
	}
}
