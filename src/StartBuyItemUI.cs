/*
 * Updates the purchase menu every frame: it shows one of two title sprites for the GuanKa or
 * ShangJin mode and prints the total from GameManager.GetAllCoinNum().
 */
using UnityEngine;

public class StartBuyItemUI : MonoBehaviour
{



	private GameObject title1Obj;

	private GameObject title2Obj;

	private UILabel nowCoinLabel;

	public static bool isFirstStart = false;

	void Awake()
	{
		title1Obj = transform.Find ("buyMenu/titleSprite1").gameObject;
		title2Obj = transform.Find ("buyMenu/titleSprite2").gameObject;

		nowCoinLabel = transform.Find ("buyMenu/nowCoinBg/CoinNumLabel").GetComponent<UILabel> ();
	}

	void Start ()
	{


	}
	
	void Update ()
	{
		ShowTitle ();

		ShowNowCoin ();


	}

	private void ShowTitle()
	{
		// Modes other than these two leave both titles as they were.
		switch (GameManager.GetInstance().game_Type) {
		case GameManager.Game_Type.GuanKa:
			title1Obj.SetActive (true);
			title2Obj.SetActive (false);
			break;
		case GameManager.Game_Type.ShangJin:
			title1Obj.SetActive (false);
			title2Obj.SetActive (true);
			break;
		default:
			break;
		}
	}

	private void ShowNowCoin()
	{
		nowCoinLabel.text = GameManager.GetInstance ().GetAllCoinNum () + "";
	}
}
