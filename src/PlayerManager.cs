/*
 * Builds the player's boat and rider in the scene from prefabs loaded from Resources. Awake
 * publishes the component in _instance and loads the combo prefab, which GameManager.LianjiShow
 * uses. Start fills the character, boat and effect arrays, finds the spawn point, and spawns the
 * boat and rider. CreatPlayerAndShip picks the boat from GameManager.shipType, then ShowPlayer
 * picks the rider from playerType, parents it to that boat and records it in GameManager.Player.
 * QingKong drops the arrays and asks Unity to free the assets that are no longer referenced.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {

	/// <summary>
	/// Awake assigns this, so if several PlayerManager components exist, the last one to wake is
	/// the one the static points to.
	/// </summary>
	public static PlayerManager _instance;

	//characterimage obj
	private GameObject[] playerarray;

	//boatAniamiton obj
	private GameObject[] shipsarray;

	//effect
	private GameObject[] effectarrays;
				
	void Awake(){
		_instance = this;
		// Loading this in Awake makes it ready before any Start runs, because Unity calls every
		// Awake in a scene before the first Start.
		lianjiobj = Resources.Load("Prefabs/Bg/lianjiBg") as  GameObject;
	}
	// Use this for initialization
	void Start () {

		// Slot n-1 holds the rider for playerType n, so slot 8 serves type 9.
		playerarray = new GameObject[9];
		playerarray[0] = Resources.Load("Prefabs/player/people1") as  GameObject;
		playerarray[1] = Resources.Load("Prefabs/player/people2-zhongjiezhe") as  GameObject;
		playerarray[2] = Resources.Load("Prefabs/player/people3-lieyanmeigui") as  GameObject;
		playerarray[3] = Resources.Load("Prefabs/player/people4-chaoheitejing") as  GameObject;
		playerarray[4] = Resources.Load("Prefabs/player/people5-wuxingduizhang") as  GameObject;
		playerarray[5] = Resources.Load("Prefabs/player/people6-haidaonvwang") as  GameObject;
		playerarray[6] = Resources.Load("Prefabs/player/people7-xingjigongzhu") as  GameObject;
		playerarray[7] = Resources.Load("Prefabs/player/people8-james") as  GameObject;
		playerarray[8] = Resources.Load("Prefabs/player/IdleBox") as  GameObject;
	

		// Slot n-1 holds the boat for shipType n.
		shipsarray = new GameObject[9];
		shipsarray[0] = Resources.Load("Prefabs/Ship/Ship1qi") as  GameObject;
		shipsarray[1] = Resources.Load("Prefabs/Ship/Ship2he") as  GameObject;
		shipsarray[2] = Resources.Load("Prefabs/Ship/Ship3xun") as  GameObject;
		shipsarray[3] = Resources.Load("Prefabs/Ship/Ship4hei") as  GameObject;
		shipsarray[4] = Resources.Load("Prefabs/Ship/Ship5gao") as  GameObject;
		shipsarray[5] = Resources.Load("Prefabs/Ship/Ship6xing") as  GameObject;
		shipsarray[6] = Resources.Load("Prefabs/Ship/Ship7hai") as  GameObject;
		shipsarray[7] = Resources.Load("Prefabs/Ship/Ship8sha") as  GameObject;
		shipsarray[8] = Resources.Load("Prefabs/Ship/Ship9tian") as  GameObject;

		// These are only loaded and exposed through effectArrays, and this class spawns none of
		// them.
		effectarrays = new GameObject[4];
		effectarrays[0] = Resources.Load("Prefabs/player/fuhuoEffect2") as  GameObject;
		effectarrays[1] = Resources.Load("Prefabs/player/fuhuo-huaban") as  GameObject;
		effectarrays[2] = Resources.Load("Prefabs/player/fuhuoEffect1") as  GameObject;
		effectarrays[3] = Resources.Load("Prefabs/player/chongciEffect") as  GameObject;

		// When no active object is named creatPoint, Find returns null and reading gameObject
		// throws. Start then stops before anything is spawned.
		creatPoint = GameObject.Find("creatPoint").gameObject;


		// Spawns the slot 8 prefab at the spawn point on its own. It is not parented and not
		// stored in GameManager.Player, and the same prefab becomes the rider when playerType is
		// 9.
		Instantiate(playerArray[8], creatPoint.transform.position,Quaternion.identity);

		// The run's boat and rider, from the saved choice.
		CreatPlayerAndShip();
	}

	private GameObject lianjiobj;

	public GameObject lianjiObj{
		get{return lianjiobj;}
	}

	public GameObject[] playerArray{
		get{return playerarray;}
	}
	
	public GameObject[] shipsArray{
		get{return shipsarray;}
	}

	public GameObject[] effectArrays{
		get{return effectarrays;}
	}

	private GameObject creatPoint;
	/// <summary>
	/// These four flags have no logic of their own in this class and are only stored and returned
	/// through their properties.
	/// </summary>
	private bool isfly;
	public bool isFly{
		get{return isfly;}
		set{isfly = value;}
	}

	private bool isdown;
	public bool isDown{
		get{return isdown;}
		set{isdown = value;}
	}

	private bool isuseHuDun;//hudun
	public bool isUseHuDun{
		get{return isuseHuDun;}
		set{isuseHuDun = value;}
	}

	private bool isship5Wudi;
	public bool isShip5Wudi{
		get{return isship5Wudi;}
		set{isship5Wudi = value;}
	}


	void ShowPlayer(GameObject _parent){
		// Case n instantiates playerArray[n-1]. A playerType outside 1 to 9 spawns nothing and
		// leaves GameManager.Player unchanged.
		switch(GameManager.GetInstance().playerType){
		case 1:
			// The rider starts 0.01 lower on z than the boat, so a boat at z 0 puts it at z -0.01.
			// Setting transform.parent afterwards keeps that world position, and the rider then
			// moves with the boat.
			GameObject hero1onShip = Instantiate(playerArray[0], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			hero1onShip.transform.parent = _parent.transform;
			// Replaces any earlier reference with the rider just spawned.
			GameManager.GetInstance().Player = hero1onShip;
			break;
		case 2 :
			GameObject hero2onShip = Instantiate(playerArray[1], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			hero2onShip.transform.parent = _parent.transform;
			GameManager.GetInstance().Player = hero2onShip;
			break;
		case 3:
			GameObject hero3onShip = Instantiate(playerArray[2], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			hero3onShip.transform.parent = _parent.transform;
			GameManager.GetInstance().Player = hero3onShip;
			break;
		case 4:
			GameObject hero4onShip = Instantiate(playerArray[3], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			hero4onShip.transform.parent = _parent.transform;
			GameManager.GetInstance().Player = hero4onShip;
			break;
		case 5:
			GameObject hero5onShip = Instantiate(playerArray[4], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			hero5onShip.transform.parent = _parent.transform;
			GameManager.GetInstance().Player = hero5onShip;
			break;
		case 6:
			GameObject hero6onShip = Instantiate(playerArray[5], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			hero6onShip.transform.parent = _parent.transform;
			GameManager.GetInstance().Player = hero6onShip;
			break;
		case 7:
			GameObject hero7onShip = Instantiate(playerArray[6], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			hero7onShip.transform.parent = _parent.transform;
			GameManager.GetInstance().Player = hero7onShip;
			break;
		case 8:
			GameObject hero8onShip = Instantiate(playerArray[7], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			hero8onShip.transform.parent = _parent.transform;
			GameManager.GetInstance().Player = hero8onShip;
			break;
		case 9:
			GameObject cowonShip = Instantiate(playerArray[8], _parent.transform.position - new Vector3(0,0,0.01f),Quaternion.identity);
			cowonShip.transform.parent = _parent.transform;
			GameManager.GetInstance().Player = cowonShip;
			break;

		}
	}

	/// <summary>
	/// Spawns the boat for GameManager.shipType at creatPoint and then puts the character on it. A
	/// shipType outside 1..9 spawns neither. Must run after Start, since creatPoint and the arrays
	/// are set there.
	/// </summary>
	public void CreatPlayerAndShip(){

		// shipType n uses shipsArray[n-1], so 3 uses slot 2. The boat is spawned before ShowPlayer
		// so that the rider has a parent to attach to.
		switch(GameManager.GetInstance().shipType){
		case 1:
			GameObject moyunShip = Instantiate(shipsArray[0], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(moyunShip);
			break;
		case 2:
			GameObject xunhuanShip = Instantiate(shipsArray[1], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(xunhuanShip);
			break;
		case 3:
			GameObject fuhuaShip = Instantiate(shipsArray[2], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(fuhuaShip);
			break;
		case 4:
			GameObject xingkongShip = Instantiate(shipsArray[3], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(xingkongShip);
			break;
		case 5:
			GameObject luobuxiShip = Instantiate(shipsArray[4], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(luobuxiShip);
			break;
		case 6:
			GameObject shabalomaShip = Instantiate(shipsArray[5], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(shabalomaShip);
			break;
		case 7:
			GameObject haiyaoShip = Instantiate(shipsArray[6], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(haiyaoShip);
			break;
		case 8:
			GameObject headShip = Instantiate(shipsArray[7], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(headShip);
			break;
		case 9:
			GameObject tiankongShip = Instantiate(shipsArray[8], creatPoint.transform.position,Quaternion.identity);
			ShowPlayer(tiankongShip);
			break;

		}

	}

	/// <summary>
	/// Afterwards playerArray, shipsArray and effectArrays return null, so calling
	/// CreatPlayerAndShip again throws. lianjiobj is kept, so LianjiShow still works.
	/// </summary>
	public void QingKong(){
		playerarray = null;
		shipsarray = null;
		effectarrays = null;
		// The array references are cleared first because UnloadUnusedAssets only frees assets that
		// nothing references any more. GC.Collect then forces a managed collection straight away.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}


}
