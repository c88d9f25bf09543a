/*
 * Animates two index-matched sets of four card objects with NGUI tweens that are added at run
 * time: cardOpen (card1–card4) and cardClose (card11–card44). LateUpdate turns UIManager's isXipai
 * flag into a shuffle sequence and each isSelectCard flag into a reveal sequence that flips the
 * chosen slot first. Finished reveal tweens start a delayed sweep that destroys the tween
 * components. Every frame, the cardOpen rotations decide UIManager.isHaveMoPai.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the flip and shuffle tweens for the four cards; the UIManager flags it reads are one-shot
/// and cleared here once acted on, in LateUpdate, so every script's Update in that frame sees them.
/// </summary>
public class Card : MonoBehaviour {

	private GameObject card1;
	private GameObject card2;
	private GameObject card3;
	private GameObject card4;

	private GameObject card11;
	private GameObject card22;
	private GameObject card33;
	private GameObject card44;

	/// <summary>
	/// Slot i is cardOpen[i] paired with cardClose[i]. Both arrays are built in Start, which Unity
	/// runs before the first LateUpdate.
	/// </summary>
	private GameObject[] cardOpen;
	private GameObject[] cardClose;


	// Use this for initialization
	void Awake () 
	{
		card1 = transform.Find("card1").gameObject;
		card2 = transform.Find("card2").gameObject;
		card3 = transform.Find("card3").gameObject;
		card4 = transform.Find("card4").gameObject;

		card11 = transform.Find("card11").gameObject;
		card22 = transform.Find("card22").gameObject;
		card33 = transform.Find("card33").gameObject;
		card44 = transform.Find("card44").gameObject;
	}

	void Start () 
	{
		cardOpen = new GameObject[4]{card1,card2,card3,card4};
		cardClose = new GameObject[4]{card11,card22,card33,card44};
	}

	// LateUpdate runs after every Update of the frame, so CardsItemUI has read the flags first
	void LateUpdate () 
	{
		if(UIManager._instance.isXipai == true)
		{
			// For each slot i, cardOpen turns 0→90° over 0–0.5 s and cardClose turns 90→0° over
			// 0.5–1 s. cardClose then slides from x=-390+260i to the centre over 1–1.5 s and back
			// over 1.5–2 s, so the slots sit at x -390, -130, 130 and 390.
			for (int i = 0; i < cardOpen.Length; i++) 
			{
				Fan1(cardOpen[i]);
				Fan2(cardClose[i]);
				Shou(cardClose[i],-390+260*i);
				Fang(cardClose[i],-390+260*i);
			}
			UIManager._instance.isXipai = false;
		}
		if(UIManager._instance.isSelectCard1 == true)
		{
			// The chosen slot's cardClose turns away over 0–0.5 s and its cardOpen turns in over
			// 0.5–1 s, while the other three flip together over 1–2 s. The next three branches
			// repeat this with another chosen index.
			Open1(cardClose[0],0);
			Open2(cardOpen[0],0.5f);
			Open1(cardClose[1],1);
			Open2(cardOpen[1],1.5f);
			Open1(cardClose[2],1);
			Open2(cardOpen[2],1.5f);
			Open1(cardClose[3],1);
			Open2(cardOpen[3],1.5f);
			UIManager._instance.isSelectCard1 = false;

		}
		if(UIManager._instance.isSelectCard2 == true)
		{
			Open1(cardClose[0],1);
			Open2(cardOpen[0],1.5f);
			Open1(cardClose[1],0);
			Open2(cardOpen[1],0.5f);
			Open1(cardClose[2],1);
			Open2(cardOpen[2],1.5f);
			Open1(cardClose[3],1);
			Open2(cardOpen[3],1.5f);
			UIManager._instance.isSelectCard2 = false;
		}
		if(UIManager._instance.isSelectCard3 == true)
		{
			Open1(cardClose[0],1);
			Open2(cardOpen[0],1.5f);
			Open1(cardClose[1],1);
			Open2(cardOpen[1],1.5f);
			Open1(cardClose[2],0);
			Open2(cardOpen[2],0.5f);
			Open1(cardClose[3],1);
			Open2(cardOpen[3],1.5f);
			UIManager._instance.isSelectCard3 = false;
		}
		if(UIManager._instance.isSelectCard4 == true)
		{
			Open1(cardClose[0],1);
			Open2(cardOpen[0],1.5f);
			Open1(cardClose[1],1);
			Open2(cardOpen[1],1.5f);
			Open1(cardClose[2],1);
			Open2(cardOpen[2],1.5f);
			Open1(cardClose[3],0);
			Open2(cardOpen[3],0.5f);
			UIManager._instance.isSelectCard4 = false;
		}
		PanduanGuiwei();
	}

	void Fan1(GameObject _obj)
	{
		// AddComponent attaches a new tween on every call rather than reusing one, so tween
		// components pile up on an object until DsRota destroys them.
		TweenRotation tweenRotation = _obj.AddComponent<TweenRotation>();
		tweenRotation.from = new Vector3(0, 0, 0);
		tweenRotation.to = new Vector3(0, 90, 0);
		tweenRotation.duration = 0.5f;
		tweenRotation.delay = 0;
		tweenRotation.callWhenFinished = "Des1";
		tweenRotation.onFinished.Add(new EventDelegate(Des1));
		tweenRotation.Play(true);
	}
	void Fan2(GameObject _obj)
	{
		TweenRotation tweenRotation = _obj.AddComponent<TweenRotation>();
		tweenRotation.from = new Vector3(0, 90, 0);
		tweenRotation.to = new Vector3(0, 0, 0);
		tweenRotation.duration = 0.5f;
		tweenRotation.delay = 0.5f;
		tweenRotation.Play(true);
	}
	void Shou(GameObject _obj,float _from)
	{
		TweenPosition tweenPosition = _obj.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(_from, 15, 0);
		tweenPosition.to = new Vector3(0, 15, 0);
		tweenPosition.duration = 0.5f;
		tweenPosition.delay = 1f;
		tweenPosition.Play(true);
	}
	void Fang(GameObject _obj,float _to)
	{
		TweenPosition tweenPosition = _obj.AddComponent<TweenPosition>();
		tweenPosition.from = new Vector3(0, 15, 0);
		tweenPosition.to = new Vector3(_to, 15, 0);
		tweenPosition.duration = 0.5f;
		tweenPosition.delay = 1.5f;
		tweenPosition.callWhenFinished = "Des2";
		tweenPosition.onFinished.Add(new EventDelegate(Des2));
		tweenPosition.Play(true);
	}
	void Des1()
	{

	}
	IEnumerator yanchi2()
	{
		yield return new WaitForSeconds(0);
		for (int i = 0; i < cardOpen.Length; i++) 
		{
			Destroy(cardClose[i].GetComponent<TweenPosition>());
		}
	}
	void Des2()
	{
	}
	IEnumerator yanchi()
	{
		yield return new WaitForSeconds(0);
		for (int i = 0; i < cardOpen.Length; i++) 
		{
			Destroy(cardOpen[i].GetComponent<TweenPosition>());
			Destroy(cardOpen[i].GetComponent<TweenRotation>());

			Destroy(cardClose[i].GetComponent<TweenPosition>());
			Destroy(cardClose[i].GetComponent<TweenRotation>());
		}
	}
	void Open1(GameObject _obj,float _delayTime)
	{
		TweenRotation tweenRotation = _obj.AddComponent<TweenRotation>();
		tweenRotation.from = new Vector3(0, 0, 0);
		tweenRotation.to = new Vector3(0, 90, 0);
		tweenRotation.duration = 0.5f;
		tweenRotation.delay = _delayTime;
		tweenRotation.Play(true);
	}
	void Open2(GameObject _obj,float _delayTime)
	{
		TweenRotation tweenRotation = _obj.AddComponent<TweenRotation>();
		tweenRotation.from = new Vector3(0, 90, 0);
		tweenRotation.to = new Vector3(0, 0, 0);
		tweenRotation.duration = 0.5f;
		tweenRotation.delay = _delayTime;
		tweenRotation.callWhenFinished = "DestOpen";
		// Each of the four Open2 calls in a reveal registers DestOpen, so one reveal starts four
		// DsRota sweeps.
		tweenRotation.onFinished.Add(new EventDelegate(DestOpen));
		tweenRotation.Play(true);
	}
	void DestOpen()
	{
		StartCoroutine(DsRota());
	}
	IEnumerator DsRota()
	{
		// The chosen card's tween ends at 1 s, so the first sweep runs at 3 s, after the other
		// cards' tweens have ended at 2 s. GetComponent returns a single component, so one sweep
		// removes at most one tween of each type per object.
		yield return new WaitForSeconds(2);
		for (int i = 0; i < cardOpen.Length; i++) 
		{
			Destroy(cardOpen[i].GetComponent<TweenPosition>());
			Destroy(cardOpen[i].GetComponent<TweenRotation>());

			Destroy(cardClose[i].GetComponent<TweenPosition>());
			Destroy(cardClose[i].GetComponent<TweenRotation>());
		}
	}

	void PanduanGuiwei()
	{
		// localRotation is a quaternion, so .y is sin(half the Y angle): 0 at 0° and about 0.707
		// at 90°. isHaveMoPai is false only when all four cardOpen objects are exactly at 0°, and
		// any card mid-flip or edge-on makes it true.
		if(card1.transform.localRotation.y == 0)
		{
			if(card2.transform.localRotation.y == 0)
			{
				if(card3.transform.localRotation.y == 0)
				{
					if(card4.transform.localRotation.y == 0)
					{
						UIManager._instance.isHaveMoPai = false;
						return;
					}
				}
			}
		}
		UIManager._instance.isHaveMoPai = true;
	}
}
