/*
 * Sets up and drives the scrolling scenery for the two game modes, GuanKa and ShangJin. Start
 * picks the prefab for the current level or for stage 1 and fills backGroundArray, whose index 0
 * is the idle scene object already in the scene. Each frame Update clears enemies near the end
 * distance, loads the prefab for a new ShangJin stage, counts distance while the run moves, steps
 * moveSpeed, and at the end distance spawns the end scenery (GuanKa) or the between-stage idle
 * scenery (ShangJin). Outside code calls CreatGameBG to spawn the gameplay scenery. The
 * isHaveCreat, isHaveCreatOver and isHaveCreatMid flags keep each spawn to once per phase.
 */
using UnityEngine;

public class BackGroundManager : MonoBehaviour {
    /// <summary>
    /// Set in Awake so other scripts can reach this component through the class; if several
    /// instances exist, it holds whichever woke last.
    /// </summary>
    public static BackGroundManager _instance;
    /// <summary>
    /// Filled in Start: 0 is the scene object named BgIdle, 1 the BgGame10 prefab, 2 BgEnd (spawned
    /// by CreatOverBg), 3 BgshangjinIdle (spawned by CreatMidBg).
    /// </summary>
    GameObject[] backGroundArray;
    /// <summary>
    /// One prefab in GuanKa mode for levels 1 to 30; in ShangJin mode, or for any other level
    /// number, it stays null.
    /// </summary>
    GameObject[] gameBackgroundArray;
    public GameObject[] backGroundArrays 
    {
        get
        {
            return backGroundArray;
        }
    }
    public GameObject[] gameBackgroundArrays
    {
        get
        {
            return gameBackgroundArray;
        }
    }
    /// <summary>
    /// The prefab for the current ShangJin stage: set in Start, replaced by LoadShangjinBg when the
    /// stage rises, and spawned by CreatShangjinBg.
    /// </summary>
    GameObject shangjinBg;
	// Use this for initialization
	void Awake () {
        _instance = this;
	}
    #region Load Loading BG
    /// <summary>
    /// Each flag makes its stage's Resources.Load run once, although LoadShangjinBg runs every
    /// frame; stage 1 is loaded in Start, so it needs no flag.
    /// </summary>
    bool isLoadJieduan2;
    bool isLoadJieduan3;
    bool isLoadJieduan4;
    bool isLoadJieduan5;
    bool isLoadJieduan6;
    bool isLoadJieduan7;
    bool isLoadJieduan8;
    bool isLoadJieduan9;
    int shangjinJieduan;
    #endregion
    /// <summary>
    /// Set when gameplay scenery is spawned; reset in Start and by CreatMidBg, so each ShangJin
    /// stage spawns its own scenery once.
    /// </summary>
    bool isHaveCreats;
    /// <summary>
    /// Keeps the end scenery and FinishGame to a single call, since CreatOverBG runs every frame
    /// once the end is reached.
    /// </summary>
    bool isHaveCreatOvers;
    public bool isHaveCreat
    {
        set
        {
            isHaveCreats = value;
        }
        get
        {
            return isHaveCreats;
        }
    }
    public bool isHaveCreatOver
    {
        set
        {
            isHaveCreatOvers = value;
        }
        get
        {
            return isHaveCreatOvers;
        }
    }
    /// <summary>
    /// Holds the ShangJin scenery instance made by CreatShangjinBg.
    /// </summary>
    public GameObject gameBgObj1
    {
        set
        {
            gameBgObj1s = value;
        }
        get
        {
            return gameBgObj1s;
        }
    }
    public GameObject gameBgObj2
    {
        set
        {
            gameBgObj2s = value;
        }
        get
        {
            return gameBgObj2s;
        }
    }
    GameObject gameBgObj1s;
    GameObject gameBgObj2s;
	void Start () {
        // Both spawn flags start false, so the first CreatGameBG and the first end distance each
        // take effect.
        isHaveCreat = false;
        isHaveCreatOver = false;
        //正常
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            // Several levels share one prefab; for example, level 19 falls in the first group and
            // gets BgGame12, and level 31 matches no case and leaves the array null.
            switch (GameManager.GetInstance().PLAY_LEVEL)
            {
                case 1:
                case 2:
                case 18:
                case 19:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame12") as GameObject;
                    break;
                case 3:
                case 4:
                case 21:
                case 22:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame34") as GameObject;
                    break;
                case 5:
                case 15:
                case 25:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame5") as GameObject;
                    break;
                case 6:
                case 7:
                case 23:
                case 24:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame67") as GameObject;
                    break;
                case 8:
                case 9:
                case 26:
                case 27:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame89") as GameObject;
                    break;
                case 10:
                case 20:
                case 30:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame10") as GameObject;
                    break;
                    
                case 11:
                case 12:
                case 28:
                case 29:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame1112") as GameObject;
                    break;
                case 13:
                case 14:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame1314") as GameObject;
                    break;
                case 16:
                case 17:
                    gameBackgroundArray = new GameObject[1];
                    gameBackgroundArray[0] = Resources.Load("Prefabs/Bg/BgGame1617") as GameObject;
                    break;
                default:
                    break;
            }
        }
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {

            // Stage 1 uses BgGame12, the same prefab as GuanKa levels 1, 2, 18 and 19.
            shangjinBg = Resources.Load("Prefabs/Bg/BgGame12") as GameObject;
            GameManager.GetInstance().shangjinJieduan = 1;
        }
        // Built in both modes. GameObject.Find returns null when no active object is named BgIdle,
        // so the scene must contain one, or this line throws.
        backGroundArray = new GameObject[4];
        backGroundArray[0] = GameObject.Find("BgIdle").gameObject;
        backGroundArray[1] = Resources.Load("Prefabs/Bg/BgGame10") as GameObject;
        backGroundArray[2] = Resources.Load("Prefabs/Bg/BgEnd") as GameObject;
        backGroundArray[3] = Resources.Load("Prefabs/Bg/BgshangjinIdle") as GameObject;
	}
    /// <summary>
    /// Starts at 6, above both caps in SetmoveSpeed, so it can only fall toward 3 until the
    /// player's parent moves past x = 0.
    /// </summary>
    float moveSpeeds=6;
    public float moveSpeed
    {
        set
        {
            moveSpeeds = value;
        }
        get
        {
            return moveSpeeds;
        }
    }
	void Update () {
        // Runs in every mode and state, so the end-of-level clearing does not wait for the Play
        // state.
        Qingping();
        // Runs every frame, so a stage raised by CreatMidBg has its prefab loaded before
        // CreatGameBG next spawns scenery.
        LoadShangjinBg();
        // The distance grows one a frame while the run moves (isPlay) and is not paused; until the
        // first hit (Task.isNoDamage) it counts as unharmed distance too.
        if (GameManager.GetInstance().isPlay && GameManager.GetInstance().game_State == GameManager.Game_State.Play)
        {
            GameManager.GetInstance().RunDistance++;
            if (Task.Getinstance().isNoDamage)
            {
                Task.Getinstance().noHurtDistance++;
                Task.Getinstance().shangjin_noDamageDistance++;
            }
        }
        // In Play state GuanKa ends at the end scenery, while ShangJin moves on to the next stage.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa && GameManager.GetInstance().game_State == GameManager.Game_State.Play)
        {
            SetmoveSpeed();
            CreatOverBG();
        }
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin && GameManager.GetInstance().game_State == GameManager.Game_State.Play)
        {
            SetmoveSpeed();
            CreatMidBg();
        }
	}
    /// <summary>
    /// Moves moveSpeed in 0.5 steps, one step a frame. While the player's parent is right of x = 0
    /// it rises toward 5 with fuwen_speedAdd and toward 4 without it; otherwise it falls toward 3.
    /// Traced from the start value: 6 stays put while x &gt; 0, and with x &lt;= 0 it goes 6, 5.5 …
    /// 3 over six frames and holds there. The player must have a parent transform.
    /// </summary>
    void SetmoveSpeed()
    {
        if ((GameManager.GetInstance().Player.transform.parent.transform.position.x) > 0)
        {
            if (AllPlayerValue.GetInstance().fuwen_speedAdd)
            {
                if (moveSpeed < 5)
                {
                    moveSpeed += 0.5f;
                }
            }
            else {
                if (moveSpeed < 4)
                {
                    moveSpeed += 0.5f;
                }
            }
            
        }
        if ((GameManager.GetInstance().Player.transform.parent.transform.position.x) <= 0)
        {
            if (moveSpeed > 3)
            {
                moveSpeed -= 0.5f;
            }
        }
    }
    /// <summary>
    /// Both branches schedule the idle object at index 0 to be destroyed after 15 seconds, leaving
    /// the new scenery in place. In GuanKa mode isHaveCreat allows one spawn; in ShangJin mode
    /// CreatShangjinBg checks the flag itself, and CreatMidBg resets it for each stage.
    /// </summary>
    public void CreatGameBG()
    {
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa && !isHaveCreat)
        {
            CreatGameBg();
            Destroy(backGroundArrays[0], 15);
            isHaveCreat = true;
            
        }
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            CreatShangjinBg();
            Destroy(backGroundArrays[0], 15);
        }
    }
    public void CreatOverBG()
    {
        // Once RunDistance reaches the end, isPlay is cleared on every frame. Update then stops
        // counting distance, so the condition stays true.
        if (GameManager.GetInstance().RunDistance >= GameManager.GetInstance().GetEndDistance())
        {
            if (!isHaveCreatOver)
            {
                CreatOverBg();
                isHaveCreatOver = true;
                // Reaching the end wins the level: the results open.
                GameManager.GetInstance().isWin = true;
                GameUIManager._instance.FinishGame();
            }
            GameManager.GetInstance().isPlay = false;
        }
    }
    void CreatGameBg()
    {
            // Spawned at x = 60, further right than the end and stage scenery, which appear at x =
            // 30. Needs a non-null gameBackgroundArray, that is, GuanKa mode and a level from 1 to
            // 30.
            Instantiate(gameBackgroundArrays[0], new Vector2(60, 0), Quaternion.identity);
    }
    void CreatOverBg()
    {
        Instantiate(backGroundArrays[2], new Vector2(30, 0), Quaternion.identity);
    }
    /// <summary>
    /// With an end distance of 1000, for example, every Enemy and QianTing NPC gets HP 0 on each
    /// frame from 980 on, unless istiaoguo is set. From 1000 on, one object tagged ZDnpc and one
    /// tagged ZDwj are destroyed each frame, because FindGameObjectWithTag returns a single object.
    /// </summary>
    void Qingping()
    {
        if (GameManager.GetInstance().RunDistance >= GameManager.GetInstance().GetEndDistance() - 20&&!GameManager.GetInstance().istiaoguo)
        {
            QingpingNpc();
        }
        if (GameManager.GetInstance().RunDistance >= GameManager.GetInstance().GetEndDistance())
        {
            Destroy(GameObject.FindGameObjectWithTag("ZDnpc"));
            Destroy(GameObject.FindGameObjectWithTag("ZDwj"));
        }
    }

    /// <summary>
    /// Every NPC on the Enemy and QianTing tags gets HP 0: near the level's end, and when the
    /// clear-screen item is used.
    /// </summary>
    public void QingpingNpc()
    {
        GameObject[] enemyArray = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject obj in enemyArray)
        {
            // Returning on null stops the clearing for this call.
            if (obj == null) return;
            // Every object with these tags must carry an NPC component, or this line throws.
            obj.GetComponent<NPC>().HP = 0;
        }
        GameObject[] qiantingArray = GameObject.FindGameObjectsWithTag("QianTing");
        foreach (GameObject obj1 in qiantingArray)
        {
            if (obj1 == null) return;
            obj1.GetComponent<NPC>().HP = 0;
        }
    }

    /// <summary>
    /// The ShangJin counterpart of CreatOverBG. At the end distance it resets isHaveCreat so the
    /// next stage's scenery can spawn, shows the idle scenery, raises the stage number and opens
    /// the shop, all once per stage through isHaveCreatMid.
    /// </summary>
    void CreatMidBg()
    {
        if (GameManager.GetInstance().RunDistance >= GameManager.GetInstance().GetEndDistance())
        {
            if (!isHaveCreatMid)
            {
                isHaveCreat = false;
                Instantiate(backGroundArrays[3], new Vector2(30, 0), Quaternion.identity);
                isHaveCreatMid = true;
                // The next stage, after the pre-run shop; closing it starts the stage's scenery.
                GameManager.GetInstance().shangjinJieduan++;
                GameUIManager._instance.ShowStartBuy(true);
            }
            GameManager.GetInstance().isPlay = false;
        }
    }
    /// <summary>
    /// Clears isHaveCreatMid, so the end of the stage that is starting can trigger CreatMidBg
    /// again. The new scenery instance is kept in gameBgObj1.
    /// </summary>
    void CreatShangjinBg()
    {
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin && !isHaveCreat)
        {
            isHaveCreatMid = false;
            gameBgObj1 = Instantiate(shangjinBg, new Vector2(30, 0), Quaternion.identity);
            Destroy(backGroundArrays[0], 15);
            isHaveCreat = true;

        }
    }
    bool isHaveCreatMids;
    public bool isHaveCreatMid
    {
        set
        {
            isHaveCreatMids = value;
        }
        get
        {
            return isHaveCreatMids;
        }
    }
    GameObject[] gameBgArray;
    /// <summary>
    /// Maps the stage number to a prefab; for example, stage 4 loads BgGame67. Stage 1 keeps the
    /// prefab from Start. Stages above 9 fall to the default case, which has no flag and so calls
    /// Resources.Load on every frame.
    /// </summary>
    void LoadShangjinBg()
    {
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            switch (GameManager.GetInstance().shangjinJieduan)
            {
                case 1:
                    break;
                case 2:
                    if (!isLoadJieduan2)
                    {
                        shangjinBg = Resources.Load("Prefabs/Bg/BgGame34") as GameObject;
                        isLoadJieduan2 = true;
                    }
                    break;
                case 3:
                    if (!isLoadJieduan3)
                    {
                        shangjinBg = Resources.Load("Prefabs/Bg/BgGame5") as GameObject;
                        isLoadJieduan3 = true;
                    }
                    break;
                case 4:
                    if (!isLoadJieduan4)
                    {
                        shangjinBg = Resources.Load("Prefabs/Bg/BgGame67") as GameObject;
                        isLoadJieduan4 = true;
                    }
                    break;
                case 5:
                    if (!isLoadJieduan5)
                    {
                        shangjinBg = Resources.Load("Prefabs/Bg/BgGame89") as GameObject;
                        isLoadJieduan5 = true;
                    }
                    break;
                case 6:
                    if (!isLoadJieduan6)
                    {
                        shangjinBg = Resources.Load("Prefabs/Bg/BgGame10") as GameObject;
                        isLoadJieduan6 = true;
                    }
                    break;
                case 7:
                    if (!isLoadJieduan7)
                    {
                        shangjinBg = Resources.Load("Prefabs/Bg/BgGame1112") as GameObject;
                        isLoadJieduan7 = true;
                    }
                    break;
                case 8:
                    if (!isLoadJieduan8)
                    {
                        shangjinBg = Resources.Load("Prefabs/Bg/BgGame1314") as GameObject;
                        isLoadJieduan8 = true;
                    }
                    break;
                case 9:
                    if (!isLoadJieduan9)
                    {
                        shangjinBg = Resources.Load("Prefabs/Bg/BgGame1617") as GameObject;
                        isLoadJieduan9 = true;
                    }
                    break;
                default:
                   shangjinBg= Resources.Load("Prefabs/Bg/BgGame10") as GameObject;
                    break;
            }
        }
    }
    /// <summary>
    /// Drops this component's references to the loaded prefabs and the idle object, then unloads
    /// the assets nothing else references and forces a garbage collection. Afterwards CreatGameBg,
    /// CreatOverBg and CreatMidBg index null arrays, so they must not run.
    /// </summary>
    public void QingKong()
    {
        backGroundArray = null;
        gameBackgroundArray = null;

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
}
