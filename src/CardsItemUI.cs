/*
 * Runs the card-draw panel: each frame it shows the coin total and the count saved under "1106",
 * and it grants a reward when a card is picked. At Start the four card sprites get four distinct
 * names from cardSpriteName. A pick arrives as an isSelectCard flag read in Update. The chosen
 * slot's sprite is then drawn by weighted roll, the other slots get the leftover names, and 1 s
 * later the reward matching the chosen sprite name is paid out.
 */
using UnityEngine;
using System.Collections;

public class CardsItemUI : MonoBehaviour {

	private UILabel coinLabel;
	private UILabel choumaLabel;
	private GameObject jiageObj;
	private UILabel btnlabel;
	private UISprite cardSprite1;
	private UISprite cardSprite2;
	private UISprite cardSprite3;
	private UISprite cardSprite4;

	/// <summary>
	/// Jiangli(string) pays out by exact match on these names, so a renamed entry falls to its
	/// default case and grants nothing.
	/// </summary>
	private string[] cardSpriteName;

	/// <summary>
	/// After any StartSprite1–4 sequence the four ids form a permutation of 0–3, so each sprite
	/// shows on exactly one card.
	/// </summary>
	private int id1;
	private int id2;
	private int id3;
	private int id4;

	private int gailv;
	private UISelect uiSelect;

	void Awake()
	{
		coinLabel = transform.Find("Texture/btnCardCoin/Label").GetComponent<UILabel>();
		choumaLabel = transform.Find("Texture/choema/Label").GetComponent<UILabel>();
		btnlabel = transform.Find("Texture/btnCardmo/Label").GetComponent<UILabel>();
		jiageObj = transform.Find("Texture/coinJiage").gameObject;
		cardSprite1 = transform.Find("Texture/card1/Sprite").GetComponent<UISprite>();
		cardSprite2 = transform.Find("Texture/card2/Sprite").GetComponent<UISprite>();
		cardSprite3 = transform.Find("Texture/card3/Sprite").GetComponent<UISprite>();
		cardSprite4 = transform.Find("Texture/card4/Sprite").GetComponent<UISprite>();
	}

	void Start () 
	{
		uiSelect = GameObject.Find("PanelSelect/GameObject").GetComponent<UISelect>();
		cardSpriteName = new string[4]{"jinbi","jinbi500","zhadan3","hudun3"};
		StartSprite1();
		StartSprite2();
		StartSprite3();
		StartSprite4();
		StartSprite();
	}

	void Update ()
	{
		Show();
		Jiangli();

	}
	void Show()
	{
		coinLabel.text = GameManager.GetInstance().GetAllCoinNum() + "";
		choumaLabel.text = FileData.GetInstance().LoadData("1106").num + "";

		// A count above zero hides the price object and switches the button label. Zero or less
		// shows the price again.
		if(FileData.GetInstance().LoadData("1106").num > 0)
		{
			jiageObj.SetActive(false);
			btnlabel.text = "免费摸牌";
		}
		else
		{
			jiageObj.SetActive(true);
			btnlabel.text = "摸牌";
		}
	}
	void StartSprite()
	{
		cardSprite1.spriteName = cardSpriteName[id1];
		cardSprite2.spriteName = cardSpriteName[id2];
		cardSprite3.spriteName = cardSpriteName[id3];
		cardSprite4.spriteName = cardSpriteName[id4];
	}
	/// <summary>
	/// Re-rolls by recursion until id1 differs from the other three ids. In Start all ids begin at
	/// 0, so id1 and id2 land in 1–3 and id3 takes the last value of 1–3. That forces id4 to 0, so
	/// card4 always starts as "jinbi".
	/// </summary>
	void StartSprite1()
	{
		id1 = Random.Range(0,4);
		if(id1 == id2 || id1 == id3 || id1 == id4)
		{
			StartSprite1();
		}
	}
	void StartSprite2()
	{
		id2 = Random.Range(0,4);
		if(id2 == id1 || id2 == id3 || id2 == id4)
		{
			StartSprite2();
		}
	}
	void StartSprite3()
	{
		id3 = Random.Range(0,4);
		if(id3 == id2 || id3 == id1 || id3 == id4)
		{
			StartSprite3();
		}
	}
	void StartSprite4()
	{
		id4 = Random.Range(0,4);
		if(id4 == id1 || id4 == id2 || id4 == id3)
		{
			StartSprite4();
		}
	}
	void Jiangli()
	{
		if(UIManager._instance.isSelectCard1 == true && UIManager._instance.isCardHaveLingqu == false)
		{
			// Zeroing all ids makes 0 a placeholder: the first two re-rolls must avoid both the
			// chosen id and 0, and the last re-roll takes whatever value is left. For example,
			// with id1=1, id2 lands in {2,3}, id3 takes the other one and id4 ends at 0.
			id1 = 0;
			id2 = 0;
			id3 = 0;
			id4 = 0;
			// gailv runs 1–100 because the int upper bound is exclusive. 1–60 (60%) gives index 1
			// "jinbi500", 61–90 (30%) gives index 0 "jinbi", 91–95 (5%) gives "zhadan3" and 96–100
			// (5%) gives "hudun3".
			gailv = Random.Range(1,101);
			if(gailv <= 60)
			{
				id1 = 1;
				StartSprite2();
				StartSprite3();
				StartSprite4();
			}
			else if(gailv <= 90)
			{
				id1 = 0;
				StartSprite2();
				StartSprite3();
				StartSprite4();
			}
			else if(gailv <= 95)
			{
				id1 = 2;
				StartSprite2();
				StartSprite3();
				StartSprite4();
			}
			else
			{
				id1 = 3;
				StartSprite2();
				StartSprite3();
				StartSprite4();
			}
			StartSprite();
			StartCoroutine(ShowJiangli1());
			// While this is true, all four branches are skipped, so further picks grant nothing
			// until it is set false again.
			UIManager._instance.isCardHaveLingqu = true;
			
		}
		if(UIManager._instance.isSelectCard2 == true && UIManager._instance.isCardHaveLingqu == false)
		{
			id1 = 0;
			id2 = 0;
			id3 = 0;
			id4 = 0;
			gailv = Random.Range(1,101);
			if(gailv <= 60)
			{
				id2 = 1;
				StartSprite1();
				StartSprite3();
				StartSprite4();
			}
			else if(gailv <= 90)
			{
				id2 = 0;
				StartSprite1();
				StartSprite3();
				StartSprite4();
			}
			else if(gailv <= 95)
			{
				id2 = 2;
				StartSprite1();
				StartSprite3();
				StartSprite4();
			}
			else
			{
				id2 = 3;
				StartSprite1();
				StartSprite3();
				StartSprite4();
			}
			StartSprite();
			StartCoroutine(ShowJiangli2());
			UIManager._instance.isCardHaveLingqu = true;
		}
		if(UIManager._instance.isSelectCard3 == true && UIManager._instance.isCardHaveLingqu == false)
		{
			id1 = 0;
			id2 = 0;
			id3 = 0;
			id4 = 0;
			gailv = Random.Range(1,101);
			if(gailv <= 60)
			{
				id3 = 1;
				StartSprite2();
				StartSprite1();
				StartSprite4();
			}
			else if(gailv <= 90)
			{
				id3 = 0;
				StartSprite2();
				StartSprite1();
				StartSprite4();
			}
			else if(gailv <= 95)
			{
				id3 = 2;
				StartSprite2();
				StartSprite1();
				StartSprite4();
			}
			else
			{
				id3 = 3;
				StartSprite2();
				StartSprite1();
				StartSprite4();
			}
			StartSprite();
			StartCoroutine(ShowJiangli3());
			UIManager._instance.isCardHaveLingqu = true;
		}
		if(UIManager._instance.isSelectCard4 == true && UIManager._instance.isCardHaveLingqu == false)
		{
			id1 = 0;
			id2 = 0;
			id3 = 0;
			id4 = 0;
			gailv = Random.Range(1,101);
			if(gailv <= 60)
			{
				id4 = 1;
				StartSprite2();
				StartSprite3();
				StartSprite1();
			}
			else if(gailv <= 90)
			{
				id4 = 0;
				StartSprite2();
				StartSprite3();
				StartSprite1();
			}
			else if(gailv <= 95)
			{
				id4 = 2;
				StartSprite2();
				StartSprite3();
				StartSprite1();
			}
			else
			{
				id4 = 3;
				StartSprite2();
				StartSprite3();
				StartSprite1();
			}
			StartSprite();
			StartCoroutine(ShowJiangli4());
			UIManager._instance.isCardHaveLingqu = true;
		}
	}
	IEnumerator ShowJiangli1()
	{
		// The 1 s wait lines up with the end of Card's reveal of the chosen card (0.5 s delay plus
		// a 0.5 s tween). The name read here was set by StartSprite inside Jiangli.
		yield return new WaitForSeconds(1f);
		Jiangli(cardSprite1.spriteName);
	}
	
	IEnumerator ShowJiangli2()
	{
		yield return new WaitForSeconds(1f);
		Jiangli(cardSprite2.spriteName);
	}
	
	IEnumerator ShowJiangli3()
	{
		yield return new WaitForSeconds(1f);
		Jiangli(cardSprite3.spriteName);
	}
	
	IEnumerator ShowJiangli4()
	{
		yield return new WaitForSeconds(1f);
		Jiangli(cardSprite4.spriteName);
	}
	IEnumerator close()
	{
		yield return new WaitForSeconds(1f);
		UIManager._instance.IsCanCloseCard = false;
	}
	void Jiangli(string _spr)
	{
		StartCoroutine(close());
		switch(_spr)
		{
		case "jinbi":
			// Each case shows the reward through uiSelect and then applies it. "jinbi" passes 1000
			// and "jinbi500" passes 500 to SetAllCoinNum, while the two item cases add 3 to the
			// count saved under "1033" or "1034".
			uiSelect.ShowJiangli(1000,"bigCoins");
			GameManager.GetInstance().SetAllCoinNum(1000);
			break;
		case "hudun3":
			uiSelect.ShowJiangli(3,"hudun");
			FileData.GetInstance().WriteData("1033",FileData.GetInstance().LoadData("1033").num + 3);
			break;
		case "jinbi500":
			uiSelect.ShowJiangli(500,"bigCoins");
			GameManager.GetInstance().SetAllCoinNum(500);
			break;
		case "zhadan3":
			uiSelect.ShowJiangli(3,"zhadan");
			FileData.GetInstance().WriteData("1034",FileData.GetInstance().LoadData("1034").num + 3);
			break;
		default:
			break;
		}
		
	}
	IEnumerator HideShowJiangli()
	{
		yield return new WaitForSeconds(1);
		UIManager._instance.ShowOrHideScal(6,false);
	}
	public void ShowJiangli(int _jiangliNum,string _jiangliSpriteName)
	{
		// Fills panel 6 with the main label "x"+count (500 becomes "x500") and the reward sprite,
		// and blanks the two secondary sprite and label slots. It then shows the panel and hides
		// it 1 s later through HideShowJiangli.
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeLabel").GetComponent<UILabel>().text = "x"+_jiangliNum;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeSprite").GetComponent<UISprite>().spriteName = _jiangliSpriteName;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite1").GetComponent<UISprite>().spriteName = string.Empty;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite2").GetComponent<UISprite>().spriteName = string.Empty;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel1").GetComponent<UILabel>().text =string.Empty;
		UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel2").GetComponent<UILabel>().text = string.Empty;
		UIManager._instance.ShowOrHideScal(6,true);


		StartCoroutine(HideShowJiangli());
	}
}
