/*
 * Drives a preview character's Animator from playerID and fires a matching bullet prefab. Update
 * compares playerID with lastPlayerID; on a change it re-arms the isCan parameter. For IDs 1 to 8
 * it then sets the matching bool1 to bool8 parameter true and the other seven false, and
 * isHaveChange blocks further passes until the ID changes again. Shoot, while the menu type is
 * guankaMessage, instantiates the prefab at index playerID-1 at the point of the same index. Awake
 * gathers the eight points and Start loads the eight prefabs, so Shoot relies on both having run.
 */
using UnityEngine;

public class UIplayer : MonoBehaviour {
	/// <summary>
	/// Expected to be 1 to 8. Other values set no animation bool and make Shoot spawn nothing.
	/// </summary>
	public int playerID;

	//动画机
	Animator animPlayerID;
	/// <summary>
	/// Starts at 0, so a playerID of 0 never counts as a change.
	/// </summary>
	int lastPlayerID = 0;//上一个更换的编号
	/// <summary>
	/// This flag is public, so another script that sets it to false makes Update apply the current
	/// ID again, as long as isCan is still true.
	/// </summary>
	public bool isHaveChange;//是否有更换

	//预设体
	GameObject[] Zd;
	//位置
	Transform[] point;



	// Use this for initialization
	void Awake () {
		// The Animator must define the bool parameters isCan and bool1 to bool8, because Update
		// reads and writes them by name.
		animPlayerID = GetComponent<Animator>();
		point = new Transform[8];
		// point[i] is the child named point(i+1) and is the spawn spot for prefab Zd[i].
		point[0] =transform.Find("point1").transform;
		point[1] =transform.Find("point2").transform;
		point[2] =transform.Find("point3").transform;
		point[3] =transform.Find("point4").transform;
		point[4] =transform.Find("point5").transform;
		point[5] =transform.Find("point6").transform;
		point[6] =transform.Find("point7").transform;
		point[7] =transform.Find("point8").transform;
	}
	void Start () {
		Zd = new GameObject[8];
		// The index order pairs with point and with playerID-1. Resources.Load looks these paths
		// up under a Resources folder, and the cast gives null if nothing loads.
		Zd[0] =  Resources.Load("Prefabs/zidan/UI/2ZD-jiguanqiang") as GameObject;
		Zd[1] =  Resources.Load("Prefabs/zidan/UI/9ZD-shoulei") as GameObject;
		Zd[2] =  Resources.Load("Prefabs/zidan/UI/7ZD-zhuizong") as GameObject;
		Zd[3] =  Resources.Load("Prefabs/zidan/UI/8ZD-blueJiguang") as GameObject;
		Zd[4] =  Resources.Load("Prefabs/zidan/UI/11ZD-zuqiu") as GameObject;
		Zd[5] =  Resources.Load("Prefabs/zidan/UI/10ZD-jianongpao") as GameObject;
		Zd[6] =  Resources.Load("Prefabs/zidan/UI/12ZD-liziqiang") as GameObject;
		Zd[7] =  Resources.Load("Prefabs/zidan/UI/6ZD-redJigaung") as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: when playerID goes from 2 to 5, isCan is set true, isHaveChange is cleared and
		// lastPlayerID becomes 5. In the same frame, bool5 is then set true, the other seven are
		// set false and isCan is set false.
		if(lastPlayerID != playerID)
		{
			isHaveChange = false;
			animPlayerID.SetBool("isCan",true);
			lastPlayerID = playerID;
		}
		// Both gates are needed. isHaveChange stops repeats in later frames, and isCan is read
		// back from the Animator, so a false value there also skips this block.
		if(!isHaveChange&&animPlayerID.GetBool("isCan")){
			switch(playerID)
			{
			case 1:
				// The check before setting does not change the result: bool1 ends up true either
				// way.
				if(!animPlayerID.GetBool("bool1")){
					animPlayerID.SetBool("bool1",true);
				}
				animPlayerID.SetBool("bool2",false);
				animPlayerID.SetBool("bool3",false);
				animPlayerID.SetBool("bool4",false);
				animPlayerID.SetBool("bool5",false);
				animPlayerID.SetBool("bool6",false);
				animPlayerID.SetBool("bool7",false);
				animPlayerID.SetBool("bool8",false);
				animPlayerID.SetBool("isCan",false);
				break;
			case 2:
				if(!animPlayerID.GetBool("bool2")){
					animPlayerID.SetBool("bool2",true);
				}
				animPlayerID.SetBool("bool1",false);
				animPlayerID.SetBool("bool3",false);
				animPlayerID.SetBool("bool4",false);
				animPlayerID.SetBool("bool5",false);
				animPlayerID.SetBool("bool6",false);
				animPlayerID.SetBool("bool7",false);
				animPlayerID.SetBool("bool8",false);
				animPlayerID.SetBool("isCan",false);
				break;
			case 3:
				if(!animPlayerID.GetBool("bool3")){
					animPlayerID.SetBool("bool3",true);
				}
				animPlayerID.SetBool("bool1",false);
				animPlayerID.SetBool("bool2",false);
				animPlayerID.SetBool("bool4",false);
				animPlayerID.SetBool("bool5",false);
				animPlayerID.SetBool("bool6",false);
				animPlayerID.SetBool("bool7",false);
				animPlayerID.SetBool("bool8",false);
				animPlayerID.SetBool("isCan",false);
				break;
			case 4:
				if(!animPlayerID.GetBool("bool4")){
					animPlayerID.SetBool("bool4",true);
				}
				animPlayerID.SetBool("bool1",false);
				animPlayerID.SetBool("bool2",false);
				animPlayerID.SetBool("bool3",false);
				animPlayerID.SetBool("bool5",false);
				animPlayerID.SetBool("bool6",false);
				animPlayerID.SetBool("bool7",false);
				animPlayerID.SetBool("bool8",false);
				animPlayerID.SetBool("isCan",false);
				break;
			case 5:
				if(!animPlayerID.GetBool("bool5")){
					animPlayerID.SetBool("bool5",true);
				}
				animPlayerID.SetBool("bool1",false);
				animPlayerID.SetBool("bool2",false);
				animPlayerID.SetBool("bool3",false);
				animPlayerID.SetBool("bool4",false);
				animPlayerID.SetBool("bool6",false);
				animPlayerID.SetBool("bool7",false);
				animPlayerID.SetBool("bool8",false);
				animPlayerID.SetBool("isCan",false);
				break;
			case 6:
				if(!animPlayerID.GetBool("bool6")){
					animPlayerID.SetBool("bool6",true);
				}
				animPlayerID.SetBool("bool1",false);
				animPlayerID.SetBool("bool2",false);
				animPlayerID.SetBool("bool3",false);
				animPlayerID.SetBool("bool4",false);
				animPlayerID.SetBool("bool5",false);
				animPlayerID.SetBool("bool7",false);
				animPlayerID.SetBool("bool8",false);
				animPlayerID.SetBool("isCan",false);
				break;
			case 7:
				if(!animPlayerID.GetBool("bool7")){
					animPlayerID.SetBool("bool7",true);
				}
				animPlayerID.SetBool("bool1",false);
				animPlayerID.SetBool("bool2",false);
				animPlayerID.SetBool("bool3",false);
				animPlayerID.SetBool("bool4",false);
				animPlayerID.SetBool("bool5",false);
				animPlayerID.SetBool("bool6",false);
				animPlayerID.SetBool("bool8",false);
				animPlayerID.SetBool("isCan",false);
				break;
			case 8:
				if(!animPlayerID.GetBool("bool8")){
					animPlayerID.SetBool("bool8",true);
				}
				animPlayerID.SetBool("bool1",false);
				animPlayerID.SetBool("bool2",false);
				animPlayerID.SetBool("bool3",false);
				animPlayerID.SetBool("bool4",false);
				animPlayerID.SetBool("bool5",false);
				animPlayerID.SetBool("bool6",false);
				animPlayerID.SetBool("bool7",false);
				animPlayerID.SetBool("isCan",false);
				break;
			}
			// Set even when playerID matched no case, so an out-of-range ID is also applied only
			// once per change.
			isHaveChange = true;
		}


	}

	/// <summary>
	/// 实例化子弹
	/// </summary>
	public void Shoot()
	{
		// Shots are only spawned on the guankaMessage screen; elsewhere the call does nothing.
		if(UIManager._instance.uitype == UIType.guankaMessage){
			switch(playerID)
			{
				case 1:
				// Each case uses index playerID-1 for both arrays; for example, playerID 3 spawns
				// Zd[2] at point[2], with no rotation.
				Instantiate(Zd[0],point[0].position,Quaternion.identity);
					break;
				case 2:
				Instantiate(Zd[1],point[1].position,Quaternion.identity);
					break;
				case 3:
					Instantiate(Zd[2],point[2].position,Quaternion.identity);
					break;
				case 4:
					Instantiate(Zd[3],point[3].position,Quaternion.identity);
					break;
				case 5:
					Instantiate(Zd[4],point[4].position,Quaternion.identity);
					break;
				case 6:
					Instantiate(Zd[5],point[5].position,Quaternion.identity);
					break;
				case 7:
					Instantiate(Zd[6],point[6].position,Quaternion.identity);
					break;
				case 8:
					Instantiate(Zd[7],point[7].position,Quaternion.identity);
					break;
			}

		}
	}
}
