/*
 * Refreshes the in-run HUD every frame by polling GameManager and AllPlayerValue: portrait, weapon
 * icon, health bar, ammo bar, coin count, distance and the HuDun and Qingping buy prompts. Awake
 * caches the child widgets by path, and Update calls each Show method in turn. The methods keep no
 * state of their own, so every value shown is recomputed from the singletons each frame. ShowZDnum
 * also writes back to GameManager, resetting zidanType to 1 once the remaining count reaches zero.
 */
using UnityEngine;

public class PlayerBarItemUI : MonoBehaviour
{

	private UISprite headSprite;

	private UISlider hpSlider;



	private UISprite zdSprite;
	private UISlider zdSlider;
	private UISprite[] zdNumSprite;


	private UILabel coinNumLabel;

	private UILabel distanceLabel;
	private UILabel targetDistanceLabel;

	private GameObject tishiObj;


	private GameObject buyHudunObj;
	private GameObject buyQingpingObj;
	private UILabel buyHudunLabel;
	private UILabel buyQingpingLabel;

	void Awake ()
	{
		headSprite = transform.Find ("HPbg/touxiang").GetComponent<UISprite> ();

		hpSlider = transform.Find ("HPbg").GetComponent<UISlider> ();


		zdSprite = transform.Find ("ZDbg/ZDsprite").GetComponent<UISprite> ();
		zdSlider = transform.Find ("ZDbg/SpriteBG").GetComponent<UISlider> ();



		coinNumLabel = transform.Find ("Coinbg/CoinNumLabel").GetComponent<UILabel> ();

		distanceLabel = transform.Find ("PathLengthbg/PathLengthLabel").GetComponent<UILabel> ();
		targetDistanceLabel = transform.Find ("PathLengthbg/targetLabel").GetComponent<UILabel> ();


		tishiObj = transform.Find ("caozuoBg").gameObject;


		buyHudunObj = transform.Find ("hudunBg/Buybg1").gameObject;
		buyQingpingObj = transform.Find ("qingpingBg/Buybg2").gameObject;


		buyHudunLabel = transform.Find ("hudunBg/numLabel1").GetComponent<UILabel> ();
		buyQingpingLabel = transform.Find ("qingpingBg/numLabel2").GetComponent<UILabel> ();
	}

	void Start ()
	{
		
	}
	
	void Update ()
	{
		ShowHead ();

		ShowZDname ();

		ShowHp ();
		ShowZDnum ();

		ShowCoinNum ();

		ShowDistance ();

		ShowTishiObj ();
		ShowQingpingBuy ();
		ShowHudunBuy ();

	}

	private void ShowHead ()
	{
		// playerType 1 to 8 picks a portrait sprite by name; any other value leaves the previous
		// sprite in place.
		switch (GameManager.GetInstance ().playerType) {
		case 1:
			headSprite.spriteName = "diaosiqingnian";
			break;
		case 2:
			headSprite.spriteName = "zhongjiezhe";
			break;
		case 3:
			headSprite.spriteName = "liehuomeigui";
			break;
		case 4:
			headSprite.spriteName = "chaoheizhanjing";
			break;
		case 5:
			headSprite.spriteName = "wuxingduizhang";
			break;
		case 6:
			headSprite.spriteName = "haidaonvwang";
			break;
		case 7:
			headSprite.spriteName = "xingjigongzhu";
			break;
		case 8:
			headSprite.spriteName = "zhanmusibang";
			break;
		default:
			break;
		}

	}

	private void ShowZDname ()
	{
		// Type 1 gets an empty sprite name, the type ShowZDnum falls back to when ammo runs out.
		// Types 2 to 12 map to named sprites, and any other value keeps the current one.
		switch (GameManager.GetInstance ().zidanType) {
		case 1:
			zdSprite.spriteName = "";
			break;
		case 2:
			zdSprite.spriteName = "jiguanqiang";
			break;
		case 3:
			zdSprite.spriteName = "huuoyantong";
			break;
		case 4:
			zdSprite.spriteName = "huoyanqiang";
			break;
		case 5:
			zdSprite.spriteName = "sandanqiang";
			break;
		case 6:
			zdSprite.spriteName = "hongsejiguang";
			break;
		case 7:
			zdSprite.spriteName = "zhuizongdaodan";
			break;
		case 8:
			zdSprite.spriteName = "jiguangqiang";
			break;
		case 9:
			zdSprite.spriteName = "shoulei";
			break;
		case 10:
			zdSprite.spriteName = "jianongpao";
			break;
		case 11:
			zdSprite.spriteName = "zuqiudan";
			break;
		case 12:
			zdSprite.spriteName = "liziqiang";
			break;
		default:
			break;
		}
	}



	private void ShowHp ()
	{
		// Skips the update when no Player object exists, leaving the bar at its last value.
		if (GameManager.GetInstance ().Player == null)
			return;
		
		// Fill is the current playerHP divided by the value from ShowPlayerHp.
		hpSlider.value = (GameManager.GetInstance ().Player.GetComponent<Player> ().playerHP) / (AllPlayerValue.GetInstance ().ShowPlayerHp ());








	}

	private void ShowZDnum ()
	{
		// Types 2 to 12 all use the same formula, (ShowZdnum() - ZDnowNum) / ShowZdnum(), the part
		// not yet used. Each skips the update when ShowZdnum() is 0 to avoid a zero divisor. Type
		// 1 and unknown types empty the bar.
		switch (GameManager.GetInstance ().zidanType) {

		case 2:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 3:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 4:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 5:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 6:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 7:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 8:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 9:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 10:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 11:
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;
		case 12:
			
			if (AllPlayerValue.GetInstance ().ShowZdnum () != 0) {
				zdSlider.value = (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum) / (AllPlayerValue.GetInstance ().ShowZdnum ());
			}

			break;

		default:
			zdSlider.value = 0;
		
			break;

		}

		// Runs after the switch for every type. When nothing remains, including when both values
		// are 0, zidanType drops back to 1, so the next frame clears the icon and sets the bar to
		// 0.
		if (AllPlayerValue.GetInstance ().ShowZdnum () - AllPlayerValue.GetInstance ().ZDnowNum <= 0) {
			GameManager.GetInstance ().zidanType = 1;
		}
	}

	private void ShowCoinNum ()
	{
		coinNumLabel.text = GameManager.GetInstance ().MomentCoinNum + "";
	}

	private void ShowDistance ()
	{
		distanceLabel.text = GameManager.GetInstance ().RunDistance + "";

		// In GuanKa mode the target reads "/" plus GetEndDistance() once RunDistance is above 0;
		// for example, 350 against an end of 1000 shows 350 and /1000. At 0 the target is blank.
		// ShangJin always blanks it, and other modes leave it unchanged.
		if (GameManager.GetInstance ().game_Type == GameManager.Game_Type.GuanKa) {
			if (GameManager.GetInstance ().RunDistance > 0) {
				targetDistanceLabel.text = "/" + GameManager.GetInstance ().GetEndDistance () + "";
			} else {
				targetDistanceLabel.text = "";
			}
		}

		if (GameManager.GetInstance ().game_Type == GameManager.Game_Type.ShangJin) {
			targetDistanceLabel.text = "";
		}

	}

	private void ShowTishiObj ()
	{
		// Hides the hint panel once distance reaches 100; nothing here shows it again.
		if (GameManager.GetInstance ().RunDistance >= 100) {
			tishiObj.SetActive (false);
		}
	}

	private void ShowQingpingBuy ()
	{
		// With at least one in stock, the count is shown and the buy prompt hidden; at 0 or below,
		// the label is blanked and the prompt shown. ShowHudunBuy follows the same rule for
		// HuDunNum.
		if (GameManager.GetInstance ().QingpingNum > 0) {
			buyQingpingLabel.text = GameManager.GetInstance ().QingpingNum + "";
			buyQingpingObj.SetActive (false);
		} else {
			buyQingpingLabel.text = "";
			buyQingpingObj.SetActive (true);
		}
	}

	private void ShowHudunBuy ()
	{
		if (GameManager.GetInstance ().HuDunNum > 0) {
			buyHudunLabel.text = GameManager.GetInstance ().HuDunNum + "";
			buyHudunObj.SetActive (false);
		} else {
			buyHudunLabel.text = "";
			buyHudunObj.SetActive (true);
		}
	}

}
