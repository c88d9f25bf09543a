/*
 * Acts as a scene singleton that holds the bullet, muzzle-effect and explosion prefabs and spawns
 * bullets at a given shoot point with that point's rotation. Awake publishes the instance. Start
 * loads the prefab arrays from Resources and reads the twelve weapon levels from FileData. Any
 * spawn method called before Start, or after QingKong has cleared the arrays, would index a null
 * array. Update also runs the combo timeout: it ends the GameManager combo count after four
 * seconds have built up in jishiTimer.
 */
using UnityEngine;

//子弹管理
public class ZiDanManager : MonoBehaviour
{
	//该实例
	public static ZiDanManager _instance = null;
	
	//射枪
	private int shouqiangLvs = 0;
	/// <summary>
	/// Weapon levels are plain stored values with no range check; InItZDlv fills all twelve from
	/// save data, and any caller may overwrite them later.
	/// </summary>
	public int shouqiangLv
	{
		get
		{
			return shouqiangLvs;
		}
		set
		{
			shouqiangLvs = value;
		}
	}
	//机关炮
	private int jiguanqiangLvs = 0;
	public int jiguanqiangLv
	{
		get
		{
			return jiguanqiangLvs;
		}
		set
		{
			jiguanqiangLvs = value;
		}
	}
	//火箭筒
	private int huojiantongLvs = 0;
	public int huojiantongLv
	{
		get
		{
			return huojiantongLvs;
		}
		set
		{
			huojiantongLvs = value;
		}
	}
	//火焰
	private int huoyanLvs = 0;
	public int huoyanLv
	{
		get
		{
			return huoyanLvs;
		}
		set
		{
			huoyanLvs = value;
		}
	}
	//三弹喷射枪
	private int sandanqiangLvs = 0;
	public int sandanqiangLv
	{
		get
		{
			return sandanqiangLvs;
		}
		set
		{
			sandanqiangLvs = value;
		}
	}
	//红激光
	private int honjiguangLvs = 0;
	public int honjiguangLv
	{
		get
		{
			return honjiguangLvs;
		}
		set
		{
			honjiguangLvs = value;
		}
	}
	//追踪
	private int zhuizongLvs = 0;
	public int zhuizongLv
	{
		get
		{
			return zhuizongLvs;
		}
		set
		{
			zhuizongLvs = value;
		}
	}
	//蓝激光
	private int lanjiguangLvs = 0;
	public int lanjiguangLv
	{
		get
		{
			return lanjiguangLvs;
		}
		set
		{
			lanjiguangLvs = value;
		}
	}
	//手榴弹
	private int shouleiLvs = 0;
	public int shouleiLv
	{
		get
		{
			return shouleiLvs;
		}
		set
		{
			shouleiLvs = value;
		}
	}
	//加农炮
	private int jianongpaoLvs = 0;
	public int jianongpaoLv
	{
		get
		{
			return jianongpaoLvs;
		}
		set
		{
			jianongpaoLvs = value;
		}
	}
	//足球
	private int zuqiuLvs = 0;
	public int zuqiuLv
	{
		get
		{
			return zuqiuLvs;
		}
		set
		{
			zuqiuLvs = value;
		}
	}
	//粒子枪
	private int liziqiangLvs = 0;
	public int liziqiangLv
	{
		get
		{
			return liziqiangLvs;
		}
		set
		{
			liziqiangLvs = value;
		}
	}
	//计时
	private float jishiTimers;
	/// <summary>
	/// Combo timer in seconds, advanced by Update only while a combo is running; its public setter
	/// is the only way it is lowered.
	/// </summary>
	public float jishiTimer
	{
		get
		{
			return jishiTimers;
		}
		set
		{
			jishiTimers = value;
		}
	}
	/// <summary>
	/// 初始化
	/// </summary>
	void Awake()
	{
		// There is no duplicate check, so if several of these exist, the one whose Awake runs last
		// is the one kept.
		_instance = this;	
	}

	/// <summary>
	/// Each Resources.Load ... as GameObject yields null when the path is missing, and that null
	/// only surfaces later as a failed Instantiate. The array index is the lookup key everywhere
	/// else: for example zidan[n-1] is the player bullet for zidanType n.
	/// </summary>
	void Start ()
	{
		zidans = new GameObject[12];
		zidans[0]=Resources.Load("Prefabs/zidan/player/1ZD-shouqiang") as GameObject;
		zidans[1]=Resources.Load("Prefabs/zidan/player/2ZD-jiguanqiang") as GameObject;
		zidans[2]=Resources.Load("Prefabs/zidan/player/3ZD-huojiantong") as GameObject;
		zidans[3]=Resources.Load("Prefabs/zidan/player/4ZD-fire") as GameObject;
		zidans[4]=Resources.Load("Prefabs/zidan/player/5ZD-sandan") as GameObject;
		zidans[5]=Resources.Load("Prefabs/zidan/player/6ZD-redJigaung") as GameObject;
		zidans[6]=Resources.Load("Prefabs/zidan/player/7ZD-zhuizong") as GameObject;
		zidans[7]=Resources.Load("Prefabs/zidan/player/8ZD-blueJiguang") as GameObject;
		zidans[8]=Resources.Load("Prefabs/zidan/player/9ZD-shoulei") as GameObject;
		zidans[9]=Resources.Load("Prefabs/zidan/player/10ZD-jianongpao") as GameObject;
		zidans[10]=Resources.Load("Prefabs/zidan/player/11ZD-zuqiu") as GameObject;
		zidans[11]=Resources.Load("Prefabs/zidan/player/12ZD-liziqiang") as GameObject;

		zidanship = new GameObject[2];
		zidanship[0]=Resources.Load("Prefabs/zidan/player/ZD-Ship9") as GameObject;
		zidanship[1]=Resources.Load("Prefabs/zidan/player/ship7-ZD") as GameObject;

		zidannpc = new GameObject[6];
		zidannpc[0]=Resources.Load("Prefabs/zidan/player/zidan-paijipao") as GameObject;
		zidannpc[1]=Resources.Load("Prefabs/zidan/player/ZD-NPCsanbing") as GameObject;
		zidannpc[2]=Resources.Load("Prefabs/zidan/player/fly_ZD1") as GameObject;
		zidannpc[3]=Resources.Load("Prefabs/zidan/player/fly_ZD2") as GameObject;
		zidannpc[4]=Resources.Load("Prefabs/zidan/player/fly_ZD3") as GameObject;
		zidannpc[5]=Resources.Load("Prefabs/zidan/player/qiantingShootZD") as GameObject;

		shooteffect = new GameObject[5];
		shooteffect[0]=Resources.Load("Prefabs/shootEffect/effect-shouqiang") as GameObject;
		shooteffect[1]=Resources.Load("Prefabs/shootEffect/effect-sandanqiang") as GameObject;
		shooteffect[2]=Resources.Load("Prefabs/shootEffect/effect-liziqiang") as GameObject;
		shooteffect[3]=Resources.Load("Prefabs/shootEffect/effect-redjiguang") as GameObject;
		shooteffect[4]=Resources.Load("Prefabs/shootEffect/effect-bluejiguang") as GameObject;

		npcshootEffect = new GameObject[1];
		npcshootEffect[0]=Resources.Load("Prefabs/zidan/player/paijipaoZD-Effect") as GameObject;

		baoZhaEffect = new GameObject[7];
		baoZhaEffect[0]=Resources.Load("Prefabs/baozha/smallBaozhaEffect") as GameObject;
		baoZhaEffect[1]=Resources.Load("Prefabs/baozha/baozhaEffect") as GameObject;
		baoZhaEffect[2]=Resources.Load("Prefabs/baozha/baozhaEffectshuiDa") as GameObject;
		baoZhaEffect[3]=Resources.Load("Prefabs/baozha/baozhaEffectshuiXiao") as GameObject;
		baoZhaEffect[4]=Resources.Load("Prefabs/baozha/baozhaEff1") as GameObject;
		baoZhaEffect[5]=Resources.Load("Prefabs/baozha/baozha2") as GameObject;
		baoZhaEffect[6]=Resources.Load("Prefabs/baozha/baozha3") as GameObject;

		//载入数据
		InItZDlv();
	}
		
	/// <summary>
	/// While a combo is running, frame times are summed. At 0.02 s per frame, the 200th frame
	/// pushes the total past 4 and the combo count drops to 0. This method never clears jishiTimer
	/// itself.
	/// </summary>
	void Update ()
	{
		//连击
		if(GameManager.GetInstance().lianjiNum>0)
		{
			jishiTimer+=Time.deltaTime;
			if(jishiTimer>4f)
			{
				GameManager.GetInstance().lianjiNum=0;
			}
		}
	}
	//子弹
	private GameObject[] zidans;
	/// <summary>
	/// Each accessor returns the array object itself, so a caller that writes an element changes
	/// the prefab used by every later spawn.
	/// </summary>
	public GameObject[] zidan
	{
		get
		{
			return zidans;
		}
	}
	//飞船的子弹
	private GameObject[] zidanship;
	public GameObject[] zidanShip
	{
		get
		{
			return zidanship;
		}
	}
	//npc子弹
	private GameObject[] zidannpc;
	public GameObject[] zidanNpc
	{
		get
		{
			return zidannpc;
		}
	}
	//发射特效
	private GameObject[] shooteffect;
	public GameObject[] shootEffect
	{
		get
		{
			return shooteffect;
		}
	}
	//NPC发射特效
	private GameObject[] npcshootEffect;
	public GameObject[] npcShootEffect
	{
		get
		{
			return npcshootEffect;
		}
	}
	//爆炸特效
	private GameObject[] baoZhaEffect;
	public GameObject[] baozhaEffect
	{
		get
		{
			return baoZhaEffect;
		}
	}
	//载入武器等级数据
	private void InItZDlv()
	{
		// Keys run from 1036 to 1047 in the same order as the zidan prefabs, so the level for
		// zidanType n is under key 1035+n. For example, zidanType 5, the triple-shot gun, reads
		// key 1040.
		shouqiangLv=FileData.GetInstance().LoadData("1036").num;
		jiguanqiangLv=FileData.GetInstance().LoadData("1037").num;
		huojiantongLv=FileData.GetInstance().LoadData("1038").num;
		huoyanLv=FileData.GetInstance().LoadData("1039").num;
		sandanqiangLv=FileData.GetInstance().LoadData("1040").num;
		honjiguangLv=FileData.GetInstance().LoadData("1041").num;
		zhuizongLv=FileData.GetInstance().LoadData("1042").num;
		lanjiguangLv=FileData.GetInstance().LoadData("1043").num;
		shouleiLv=FileData.GetInstance().LoadData("1044").num;
		jianongpaoLv=FileData.GetInstance().LoadData("1045").num;
		zuqiuLv=FileData.GetInstance().LoadData("1046").num;
		liziqiangLv=FileData.GetInstance().LoadData("1047").num;
	}
	/// <summary>
	//玩家发射子弹
	/// </summary>
	public void ShowPlayerShoot(Transform _shootPoint)
	{
		// The shot counter goes up once per call, even when type 5 spawns three bullets.
		AllPlayerValue.GetInstance().ZDnowNum++;
		// zidanType is one-based and must lie between 1 and 12; any other value indexes outside
		// zidan.
		if (GameManager.GetInstance().zidanType == 5)
		{
			GameObject ins1 = Instantiate(zidan[GameManager.GetInstance().zidanType-1], _shootPoint.position, Quaternion.identity);
			ins1.transform.rotation = _shootPoint.transform.rotation;
			// Multiplying the shoot point's rotation by an Euler offset on the right turns the
			// bullet about the shoot point's own z axis. This makes the spread follow the gun's
			// facing: with the gun at 30°, the three bullets fly at 30°, 41.4° and 18.6°.
			GameObject ins2 = Instantiate(zidan[GameManager.GetInstance().zidanType-1], _shootPoint.position, Quaternion.identity);
			//两侧子弹在射击点的朝向上各偏11.4度
			ins2.transform.rotation =_shootPoint.transform.rotation * Quaternion.Euler(0, 0, 11.4f);
			GameObject ins3 = Instantiate(zidan[GameManager.GetInstance().zidanType-1], _shootPoint.position, Quaternion.identity);
			ins3.transform.rotation =_shootPoint.transform.rotation * Quaternion.Euler(0, 0, -11.4f);

			// The triple shot uses muzzle effect 1, which Start loaded from effect-sandanqiang.
			GameObject ins4 = Instantiate(shootEffect[1], _shootPoint.position, Quaternion.identity);
			ins4.transform.rotation = _shootPoint.transform.rotation;
		}
		else
		{
			GameObject ins1 = Instantiate(zidan[GameManager.GetInstance().zidanType-1], _shootPoint.position, Quaternion.identity);
			ins1.transform.rotation = _shootPoint.transform.rotation;

			// Only four types get a muzzle effect, and the effect index does not match the type: 1
			// uses effect 0, 6 uses 3, 8 uses 4 and 12 uses 2. Every other type fires with no
			// effect.
			switch (GameManager.GetInstance().zidanType)
			{
			case 1:
				GameObject ins2 = Instantiate(shootEffect[0], _shootPoint.position, Quaternion.identity);
				ins2.transform.rotation = _shootPoint.transform.rotation;
				break;
			case 6:
				GameObject ins3 = Instantiate(shootEffect[3], _shootPoint.position, Quaternion.identity);
				ins3.transform.rotation = _shootPoint.transform.rotation;
				break;
			case 8:
				GameObject ins4 = Instantiate(shootEffect[4], _shootPoint.position, Quaternion.identity);
				ins4.transform.rotation = _shootPoint.transform.rotation;
				break;
			case 12:
				GameObject ins5 = Instantiate(shootEffect[2], _shootPoint.position, Quaternion.identity);
				ins5.transform.rotation = _shootPoint.transform.rotation;
				break;
			default:
				break;
			}
		}

	}
	/// <summary>
	/// NPC射胖子发射子弹
	/// </summary>
	/// <param name="_shootPoint">Shoot point.</param>
	public void ShowNpcPangShoot(Transform _shootPoint)
	{
		// zidanNpc slots are fixed by Start: 0 is the paijipao shell, 1 the sanbing bullet, 2 to 4
		// the three fly bullets and 5 the qianting bullet.
		GameObject ins1 = Instantiate(zidanNpc[1], _shootPoint.position, Quaternion.identity);
		ins1.transform.rotation = _shootPoint.transform.rotation;
	}
	/// <summary>
	/// NPC排级炮射出子弹
	/// </summary>
	public void ShowNpcPaijiPaoShoot(Transform _shootPoint)
	{
		// The launch effect is spawned before the shell, and both start at the shoot point with
		// its rotation.
		GameObject ins1 = Instantiate(npcShootEffect[0], _shootPoint.position, Quaternion.identity);
		ins1.transform.rotation = _shootPoint.transform.rotation;
		GameObject ins2 = Instantiate(zidanNpc[0], _shootPoint.position, Quaternion.identity);
		ins2.transform.rotation = _shootPoint.transform.rotation;
	}
	/// <summary>
	/// 星环发射子弹
	/// </summary>
	public void ShowShip7Shoot(Transform _shootPoint)
	{
		// Ship bullets use zidanShip slot 1 for ship7 and slot 0 for Ship9, which is the reverse
		// of the method order.
		GameObject ins1 = Instantiate(zidanShip[1], _shootPoint.position, Quaternion.identity);
		ins1.transform.rotation = _shootPoint.transform.rotation;
	}
	/// <summary>
	/// 魂翼子弹
	/// </summary>
	public void ShowShip9Shoot(Transform _shootPoint)
	{
		GameObject ins1 = Instantiate(zidanShip[0], _shootPoint.position, Quaternion.identity);
		ins1.transform.rotation = _shootPoint.transform.rotation;
	}
	//天玑-军团
	public void CreatFlyZD1(Transform _shootPoint)
	{
		// CreatFlyZD1 to CreatFlyZD3 map in turn to zidanNpc slots 2, 3 and 4, the fly_ZD1 to
		// fly_ZD3 prefabs.
		GameObject ins1 = Instantiate(zidanNpc[2], _shootPoint.position, Quaternion.identity);
		ins1.transform.rotation = _shootPoint.transform.rotation;
	}
	//星 星爆
	public void CreatFlyZD2(Transform _shootPoint)
	{
		GameObject ins1 = Instantiate(zidanNpc[3], _shootPoint.position, Quaternion.identity);
		ins1.transform.rotation = _shootPoint.transform.rotation;
	}
	//蟹影 ——舰队
	public void CreatFlyZD3(Transform _shootPoint)
	{
		GameObject ins1 = Instantiate(zidanNpc[4], _shootPoint.position, Quaternion.identity);
		ins1.transform.rotation = _shootPoint.transform.rotation;
	}
	//前厅大boss
	public void CreatQiantingZD(Transform _shootPoint)
	{
		GameObject ins1 = Instantiate(zidanNpc[5], _shootPoint.position, Quaternion.identity);
		ins1.transform.rotation = _shootPoint.transform.rotation;
	}
	
	/// <summary>
	/// Destroying this component also destroys the GameObject it sits on.
	/// </summary>
	void OnDestroy()
	{
		Destroy(gameObject);
	}
	/// <summary>
	/// 清空数据
	/// </summary>
	public void QingKong()
	{
		// After this call, every spawn method and every array accessor returns or indexes null
		// until Start runs again. The weapon levels and _instance are left unchanged.
		zidans=null;
		zidanship=null;
		zidannpc=null;
		shooteffect=null;
		npcshootEffect=null;
		baoZhaEffect=null;
		
		// Dropping the array references first lets UnloadUnusedAssets release prefabs that no
		// scene object still uses. The forced GC.Collect then reclaims the managed memory in one
		// blocking pass.
		Resources.UnloadUnusedAssets();  
		System.GC.Collect(); 
	}
}
