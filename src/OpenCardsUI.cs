/*
 * Plays an intro animation for a spread of cards. After a delay, six cards spin and shrink into
 * the centre, then fly back out to where they started. Awake caches twelve child card objects.
 * Start records the local positions of the first six before any tween moves them, then WakeOne
 * stacks two timed tweens of each kind on each of those six. Four coroutines play sound clips at
 * fixed times alongside the animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenCardsUI : MonoBehaviour
{
	private GameObject card1;
	private GameObject card2;
	private GameObject card3;
	private GameObject card4;
	private GameObject card5;
	private GameObject card6;
	private GameObject card7;
	private GameObject card8;
	private GameObject card9;
	private GameObject card10;
	private GameObject card11;
	private GameObject card12;
	/// <summary>
	/// Holds all twelve cards, but only indices 0 to 5 (children card11 to card66) are animated.
	/// </summary>
	private GameObject[] cardsArray;
	/// <summary>
	/// Start positions of the six animated cards, used as the return targets of the second phase.
	/// </summary>
	private Vector3[] posArrays;
	private AudioSource audios;

	void Awake()
	{
		card1 = transform.Find ("OpenCardsBg/card11").gameObject;
		card2 = transform.Find ("OpenCardsBg/card22").gameObject;
		card3 = transform.Find ("OpenCardsBg/card33").gameObject;
		card4 = transform.Find ("OpenCardsBg/card44").gameObject;
		card5 = transform.Find ("OpenCardsBg/card55").gameObject;
		card6 = transform.Find ("OpenCardsBg/card66").gameObject;
		card7 = transform.Find ("OpenCardsBg/card1").gameObject;
		card8 = transform.Find ("OpenCardsBg/card2").gameObject;
		card9 = transform.Find ("OpenCardsBg/card3").gameObject;
		card10 = transform.Find ("OpenCardsBg/card4").gameObject;
		card11 = transform.Find ("OpenCardsBg/card5").gameObject;
		card12 = transform.Find ("OpenCardsBg/card6").gameObject;

		audios = GetComponent<AudioSource> ();
	}
	void Start ()
	{
		cardsArray = new GameObject[12] { card1, card2, card3, card4, card5, card6, card7, card8, card9, card10, card11, card12 };

		// Read before WakeOne adds any tween, so these are the untouched layout positions.
		posArrays = new Vector3[6]{ cardsArray [0].transform.localPosition, cardsArray [1].transform.localPosition, cardsArray [2].transform.localPosition, cardsArray [3].transform.localPosition, cardsArray [4].transform.localPosition, cardsArray [5].transform.localPosition };

		WakeOne ();

		// The coroutines run side by side, so the clips fire 1, 1.5, 2 and 2.5 seconds after
		// Start; the last one lands as the collapse begins.
		StartCoroutine (first1());
		StartCoroutine (first2());
		StartCoroutine (two1 ());
		StartCoroutine (two2 ());
	}

	// Update is called once per frame
	void Update ()
	{


	}

	IEnumerator first1()
	{
		yield return new WaitForSeconds (1f);


		SoundManager._instance.Play ("翻牌", audios);

	}

	IEnumerator first2()
	{
		yield return new WaitForSeconds (1.5f);


		SoundManager._instance.Play ("翻牌", audios);

	}

	IEnumerator two1()
	{
		yield return new WaitForSeconds (2f);

		SoundManager._instance.Play ("洗牌", audios);

	}

	IEnumerator two2()
	{
		yield return new WaitForSeconds (2.5f);

		SoundManager._instance.Play ("洗牌", audios);

	}



	private void WakeOne ()
	{
		// Phase one runs from 2.5 s to 3.0 s (delay 2.5 plus duration 0.5), and phase two starts
		// at its 3 s delay, so the two phases meet with no gap or overlap.
		for (int i = 0; i < 6; i++) {
			RotationPlayOne (cardsArray [i]);
			PositionPlayOne (cardsArray [i]);
			ScalPlayOne (cardsArray [i]);

			RotationPlayTwo (cardsArray [i]);
			PositionPlayTwo (cardsArray [i], posArrays [i]);
			ScalPlayTwo (cardsArray [i]);
		}
	}

	private void RotationPlayOne (GameObject _obj)
	{
		// The card must already carry a TweenRotation, whose animation curve is copied onto the
		// new tween.
		TweenRotation tempTween = _obj.GetComponent<TweenRotation> ();
	
		TweenRotation tween = _obj.AddComponent<TweenRotation> ();
		tween.from = new Vector3 (0, 0, tempTween.transform.localEulerAngles.z);
		// 3600 degrees is ten full turns in 0.5 seconds.
		tween.to = new Vector3 (0, 0, 3600);
		tween.duration = 0.5f;
		tween.delay = 2.5f;
		tween.animationCurve = tempTween.animationCurve;
		tween.callWhenFinished = "DesTween";

		tween.onFinished.Add (new EventDelegate (DesTween));
		tween.Play ();

	}
	/// <summary>
	/// Registered as the finish callback of both rotation tweens; its body is empty, so finishing
	/// triggers nothing further.
	/// </summary>
	private void DesTween (){

	}

	private void PositionPlayOne (GameObject _obj)
	{
		// Starts from the card's local position and tweens toward the local origin.
		Vector3 lastPos = _obj.transform.localPosition;
		TweenPosition tween = _obj.AddComponent<TweenPosition> ();
		tween.from = new Vector3 (lastPos.x, lastPos.y, lastPos.z);
		tween.to = new Vector3 (0, 0, 0);
		tween.duration = 0.5f;
		tween.delay = 2.5f;
		tween.Play ();

	}

	private void ScalPlayOne (GameObject _obj)
	{
		// Halves the card's scale during the collapse; ScalPlayTwo brings it back from 0.5 to 1.
		TweenScale tween = _obj.AddComponent<TweenScale> ();
		tween.from = new Vector3 (1, 1, 1);
		tween.to = new Vector3 (0.5f, 0.5f, 0.5f);
		tween.duration = 0.5f;
		tween.delay = 2.5f;

		tween.Play ();

	}


	private void RotationPlayTwo (GameObject _obj)
	{
		TweenRotation tempTween = _obj.GetComponent<TweenRotation> ();
	

		TweenRotation tween = _obj.AddComponent<TweenRotation> ();
		// Spins back from 3600 to 0, so the card ends at zero rotation whatever starting angle
		// RotationPlayOne read.
		tween.from = new Vector3 (0, 0, 3600);
		tween.to = new Vector3 (0, 0, 0);
		tween.duration = 0.5f;
		tween.delay = 3;
		tween.animationCurve = tempTween.animationCurve;
		tween.callWhenFinished = "DesTween";

		tween.onFinished.Add (new EventDelegate (DesTween));
		tween.Play ();

	}

	private void PositionPlayTwo (GameObject _obj, Vector3 _pos)
	{
		// _pos comes from posArrays, so each card returns to the position recorded in Start.
		Vector3 lastPos = _pos;
		TweenPosition tween = _obj.AddComponent<TweenPosition> ();
		tween.from = new Vector3 (0, 0, 0);
		tween.to = new Vector3 (lastPos.x, lastPos.y, lastPos.z);
		tween.duration = 0.5f;
		tween.delay = 3;
		tween.Play ();

	}

	private void ScalPlayTwo (GameObject _obj)
	{
		TweenScale tween = _obj.AddComponent<TweenScale> ();
		tween.from = new Vector3 (0.5f, 0.5f, 0.5f);
		tween.to = new Vector3 (1, 1, 1);
		tween.duration = 0.5f;
		tween.delay = 3;

		tween.Play ();

	}
}
