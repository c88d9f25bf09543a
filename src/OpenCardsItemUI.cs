/*
 * Deals six reward amounts onto six card labels, then reveals a reward when a card is picked.
 * Start shuffles the amounts in jiangliNum onto the labels. Update then polls GameSelect each
 * frame. On the first selection, the picked card gets one of the two smallest amounts, which is
 * stored in addCoin and shown in a tweened popup, and the other five cards are redrawn around it.
 * The static flags isCanAdd1 and isCanAdd2, which this class only ever clears, each add one credit
 * to the FileData entry under key 1032: either addCoin or the sum of all six amounts.
 */
using UnityEngine;

public class OpenCardsItemUI : MonoBehaviour
{
	private UILabel cardLabel1;
	private UILabel cardLabel2;
	private UILabel cardLabel3;
	private UILabel cardLabel4;
	private UILabel cardLabel5;
	private UILabel cardLabel6;
	private GameObject takeAllBtn;
	private GameObject showJiangliObj;
	private UILabel showjiangliLabel;
	/// <summary>
	/// Reward amounts at indices 0 to 5; each randomNum field holds an index into this array, so
	/// every card label shows one of these six values.
	/// </summary>
	private int[] jiangliNum;
	/// <summary>
	/// Indices chosen for cards 1 to 6. They start at 0, and the uniqueness checks in
	/// ShowCardLabel1 to 6 treat that 0 as taken until each field is really assigned.
	/// </summary>
	private int randomNum1, randomNum2,randomNum3,randomNum4,randomNum5,randomNum6;
	/// <summary>
	/// Set once the first selection has been revealed, so the reveal in ShowSelectOpen happens only
	/// once per instance.
	/// </summary>
	private bool isOpen;
	/// <summary>
	/// Nothing in this class sets it true; when it is true, ShowSelectOpen adds addCoin to the
	/// saved total once and clears it.
	/// </summary>
	public static bool isCanAdd1;

	/// <summary>
	/// Same one-shot pattern as isCanAdd1, but it credits the sum of all six amounts.
	/// </summary>
	public static bool isCanAdd2;
	/// <summary>
	/// Sum of all six amounts, computed in Start: with the table there, 100+200+1100+2200+3300+5000
	/// = 11900.
	/// </summary>
	public static int allCardsCoinNum = 0;



	// Use this for initialization
	void Awake(){

		// Child paths must match the object hierarchy; a missing path makes transform.Find return
		// null, and the chained call then throws.
		cardLabel1 = transform.Find ("OpenCardsBg/card1/Label1").GetComponent<UILabel> ();
		cardLabel2 = transform.Find ("OpenCardsBg/card2/Label2").GetComponent<UILabel> ();
		cardLabel3 = transform.Find ("OpenCardsBg/card3/Label3").GetComponent<UILabel> ();
		cardLabel4 = transform.Find ("OpenCardsBg/card4/Label4").GetComponent<UILabel> ();
		cardLabel5 = transform.Find ("OpenCardsBg/card5/Label5").GetComponent<UILabel> ();
		cardLabel6 = transform.Find ("OpenCardsBg/card6/Label6").GetComponent<UILabel> ();


		takeAllBtn = transform.Find ("OpenCardsBg/btnTakeAllgive").gameObject;

		showJiangliObj = transform.Find ("OpenCardsBg/showTakejiangli").gameObject;

		showjiangliLabel = transform.Find ("OpenCardsBg/showTakejiangli/Label").GetComponent<UILabel>();

	}
	void Start ()
	{
		// Must be assigned before the ShowCardLabel calls below, which index into it.
		jiangliNum = new int[6]{100,200,1100,2200,3300,5000};
			
		// Called in order 1 to 6, each method rerolls until its index differs from the other five
		// fields. Because unassigned fields are still 0, card 1 can't get 0 and card 2 can't get 0
		// or card 1's index. By card 6, indices 1 to 5 are all taken, so card 6 gets index 0 (100)
		// on this first deal.
		ShowCardLabel1 ();
		ShowCardLabel2 ();
		ShowCardLabel3 ();
		ShowCardLabel4 ();
		ShowCardLabel5 ();
		ShowCardLabel6 ();

		// Statics outlive the instance, so they are reset here so that an old value can't credit
		// coins on this instance's first frame.
		isCanAdd1 = false;
		isCanAdd2 = false;

		allCardsCoinNum = jiangliNum [0] + jiangliNum [1] + jiangliNum [2] + jiangliNum [3] + jiangliNum [4] + jiangliNum [5];
	}
	
	// Update is called once per frame
	void Update () {


		ShowSelectOpen ();



	}


	/// <summary>
	/// Draws an index from 0 to 5 and recurses until it matches none of the other five card
	/// indices, then shows that amount on card 1. At most five values are excluded, so a free index
	/// always exists and the recursion ends with probability 1. ShowCardLabel2 to 6 follow the same
	/// rule for their own card.
	/// </summary>
	private void ShowCardLabel1()
	{
		randomNum1 = Random.Range (0, 6);
		if (randomNum1 == randomNum5 || randomNum1 == randomNum2 || randomNum1 == randomNum3 || randomNum1 == randomNum4 || randomNum1 == randomNum6) {
			ShowCardLabel1 ();
		} else {
			cardLabel1.text = jiangliNum [randomNum1] + "";
		}


	}

	private void ShowCardLabel2()
	{
		randomNum2 = Random.Range (0, 6);
		if (randomNum2 == randomNum5 || randomNum2 == randomNum1 || randomNum2 == randomNum3 || randomNum2 == randomNum4 || randomNum2 == randomNum6) {
			ShowCardLabel2 ();
		} else {
			cardLabel2.text = jiangliNum [randomNum2] + "";
		}


	}

	private void ShowCardLabel3()
	{
		randomNum3 = Random.Range (0, 6);
		if (randomNum3 == randomNum1 || randomNum3 == randomNum2 || randomNum3 == randomNum5 || randomNum3 == randomNum4 || randomNum3 == randomNum6) {
			ShowCardLabel3 ();
		} else {
			cardLabel3.text = jiangliNum [randomNum3] + "";
		}


	}

	private void ShowCardLabel4()
	{
		randomNum4 = Random.Range (0, 6);
		if (randomNum4 == randomNum1 || randomNum4 == randomNum2 || randomNum4 == randomNum5 || randomNum4 == randomNum3 || randomNum4 == randomNum6) {
			ShowCardLabel4 ();
		} else {
			cardLabel4.text = jiangliNum [randomNum4] + "";
		}


	}

	private void ShowCardLabel5()
	{
		randomNum5 = Random.Range (0, 6);
		if (randomNum5 == randomNum1 || randomNum5 == randomNum2 || randomNum5 == randomNum3 || randomNum5 == randomNum4 || randomNum5 == randomNum6) {
			ShowCardLabel5 ();
		} else {
			cardLabel5.text = jiangliNum [randomNum5] + "";
		}


	}

	private void ShowCardLabel6()
	{
		randomNum6 = Random.Range (0, 6);
		if (randomNum6 == randomNum1 || randomNum6 == randomNum2 || randomNum6 == randomNum3 || randomNum6 == randomNum4 || randomNum6 == randomNum5) {
			ShowCardLabel6 ();
		} else {
			cardLabel6.text = jiangliNum [randomNum6] + "";
		}


	}

	/// <summary>
	/// Static, so the revealed amount stays available to the isCanAdd1 credit in any later frame.
	/// </summary>
	public static int addCoin = 0;

	private void ShowSelectOpen()
	{
		




		// isOpen limits the reveal to the first frame in which GameSelect reports a selection.
		if (!isOpen) {
			if (GameSelect._instance.isHaveSelect) {
				switch (GameSelect._instance.selectCardNum) {
				case 1:
						// Range(0, 2) excludes 2, so the picked card always gets index 0 or 1,
						// that is 100 or 200. The reward in addCoin and the popup text come from
						// that same index.
						randomNum1 = Random.Range (0, 2);
						addCoin = jiangliNum [randomNum1];
						cardLabel1.text = jiangliNum [randomNum1] + "";
						showjiangliLabel.text = cardLabel1.text;
					// The other five are then redrawn. Each redraw avoids the picked index and the
					// current indices of the rest, so the six cards end up showing six different
					// amounts.
					ShowCardLabel2 ();
					ShowCardLabel3 ();
					ShowCardLabel4 ();
					ShowCardLabel5 ();
					ShowCardLabel6 ();
					break;
				case 2:
					randomNum2 = Random.Range (0, 2);
					addCoin = jiangliNum [randomNum2];
					cardLabel2.text = jiangliNum [randomNum2] + "";
					showjiangliLabel.text = cardLabel2.text;
					ShowCardLabel1 ();
					ShowCardLabel3 ();
					ShowCardLabel4 ();
					ShowCardLabel5 ();
					ShowCardLabel6 ();
					break;
				case 3:
					randomNum3 = Random.Range (0, 2);
					addCoin = jiangliNum [randomNum3];
					cardLabel3.text = jiangliNum [randomNum3] + "";
					showjiangliLabel.text = cardLabel3.text;
					ShowCardLabel1 ();
					ShowCardLabel2 ();
					ShowCardLabel4 ();
					ShowCardLabel5 ();
					ShowCardLabel6 ();
					break;
				case 4:
					randomNum4 = Random.Range (0, 2);
					addCoin = jiangliNum [randomNum4];
					cardLabel4.text = jiangliNum [randomNum4] + "";
					showjiangliLabel.text = cardLabel4.text;
					ShowCardLabel1 ();
					ShowCardLabel2 ();
					ShowCardLabel3 ();
					ShowCardLabel5 ();
					ShowCardLabel6 ();
					break;
				case 5:
					randomNum5 = Random.Range (0, 2);
					addCoin = jiangliNum [randomNum5];
					cardLabel5.text = jiangliNum [randomNum5] + "";
					showjiangliLabel.text = cardLabel5.text;
					ShowCardLabel1 ();
					ShowCardLabel2 ();
					ShowCardLabel3 ();
					ShowCardLabel4 ();
					ShowCardLabel6 ();
					break;
				case 6:
					randomNum6 = Random.Range (0, 2);
					addCoin = jiangliNum [randomNum6];
					cardLabel6.text = jiangliNum [randomNum6] + "";
					showjiangliLabel.text = cardLabel6.text;
					ShowCardLabel1 ();
					ShowCardLabel2 ();
					ShowCardLabel3 ();
					ShowCardLabel4 ();
					ShowCardLabel5 ();
					break;



				// A selectCardNum outside 1 to 6 changes no card, but still marks the reveal done
				// and shows the popup with its previous text.
				default:
					break;
				}

				isOpen = true;
				// Moves the popup in; HideJiangliLabel plays the same tween backward 3 seconds
				// later.
				showJiangliObj.GetComponent<TweenPosition> ().PlayForward ();

				Invoke ("HideJiangliLabel",3f);
			}
		} 

		// Not guarded by isOpen: this runs on each frame in which isShowTakeAll is true, showing
		// the 11900 total and scheduling a hide 4 seconds later each time.
		if (GameSelect._instance.isShowTakeAll) {
			showjiangliLabel.text = allCardsCoinNum + "";
			showJiangliObj.GetComponent<TweenPosition> ().PlayForward ();

			Invoke ("HideJiangliLabel",4f);
		}

		if (isCanAdd1) {
			// Reads the stored number under key 1032, adds the revealed reward and writes the
			// result back. Clearing the flag right after makes it a one-time credit.
			int temNum = FileData.GetInstance ().LoadData ("1032").num;
			FileData.GetInstance ().WriteData ("1032", temNum + addCoin);
			isCanAdd1 = false;
		}

		if (isCanAdd2) {
			int temNum = FileData.GetInstance ().LoadData ("1032").num;
			// Adds the same sum as allCardsCoinNum; for example, a stored 500 becomes 12400.
			FileData.GetInstance ().WriteData ("1032", temNum + jiangliNum [0] + jiangliNum [1] + jiangliNum [2] + jiangliNum [3] + jiangliNum [4] + jiangliNum [5]);
			isCanAdd2 = false;
		}
	}

	/// <summary>
	/// Target of the delayed Invoke calls; it plays the popup tween backward to hide the popup.
	/// </summary>
	private void HideJiangliLabel()
	{
		showJiangliObj.GetComponent<TweenPosition> ().PlayReverse ();
	}

}
