/*
 * Spawns enemies, background fish and death drops, reading the game mode, level or bounty stage,
 * run distance and drop odds from GameManager. Start loads every prefab from Resources into arrays
 * that the spawn and drop methods index by fixed positions, so Start must have run before any
 * spawn or drop call. Each frame Update tops up the fish and, in Play state, calls CreatAll.
 * CreatAll uses a shared timer to pick an enemy ID from the pool for the current level or stage,
 * then routes it through per-kind helpers to CreatID, CreatPos and GetObj. Other scripts reach
 * this component through the static _instance to get enemy HP, damage and drops, and QingKong
 * drops all the arrays.
 */
using System.Collections;
using UnityEngine;

public class NpcManager : MonoBehaviour
{

    //单例模式
    public static NpcManager _instance;
    /// <summary>
    /// Start fills this with three fish prefabs, and CreatFish picks one of them at random for each
    /// spawn.
    /// </summary>
    GameObject[] fishArray;//3个元素
    /// <summary>
    /// GetObj indexes this by enemy ID minus one, so ID 1 reads element 0 and ID 14 reads element
    /// 13; slots 3, 4 and 5 are loaded from the same prefab path.
    /// </summary>
    GameObject[] allNpcArray;//14个元素
    /// <summary>
    /// Start loads this, and it is handed out only through dieForNpcArrays; no method here
    /// instantiates from it.
    /// </summary>
    GameObject[] dieForNpcArray; //死亡特效数组3个元素

    /// <summary>
    /// LoseGoods, LoseZD and LoseMoney pick drop prefabs from this array by fixed index, so
    /// reordering the loads in Start changes which pickup each branch produces.
    /// </summary>
    GameObject[] loseArray;//16个元素

    /// <summary>
    /// Table of 18 rows by 5 columns; GetNpcHpArrays rebuilds it on every call and copies one row
    /// into npcHp.
    /// </summary>
    float[,] npcHParrays;
    /// <summary>
    /// Holds the HP row last picked by GetNpcHpArrays and keeps it between calls, so a level or
    /// stage with no matching case returns the earlier row, or null if none has matched yet.
    /// </summary>
    float[] npcHp;

    /// <summary>
    /// Spawn intervals in seconds for six bands of levels; GetCreatTime rebuilds this array on each
    /// call.
    /// </summary>
    float[] time_creat;
    /// <summary>
    /// Interval last picked by GetCreatTime. It starts at 0 and stays unchanged when no case
    /// matches.
    /// </summary>
    float creatTime;
    /// <summary>
    /// CreatAll sets this latch when it spawns and clears it on a frame when the timer is below the
    /// interval, so at least one such frame must pass between two spawns.
    /// </summary>
    bool isHaveCreat;

    /// <summary>
    /// Clone names indexed by enemy ID, used with GameObject.Find to skip spawning a kind while a
    /// copy of it is already in the scene; entries 0, 5 and 6 are empty strings.
    /// </summary>
    string[] npcName;

    /// <summary>
    /// Pool of enemy IDs last built by CreatNpcID; it stays unchanged when no case matches.
    /// </summary>
    int[] creat_ID;
    /// <summary>
    /// Enemy ID that CreatAll drew for the current spawn, used only to choose the helper in its
    /// switch.
    /// </summary>
    int creatID;

    /// <summary>
    /// CreatPos writes this position and returns it to CreatID, which uses it as the spawn point.
    /// </summary>
    Vector3 creatPos;

    /// <summary>
    /// Seconds accumulated toward the next spawn in CreatAll; it advances only while CreatAll
    /// passes its enemy-count and distance checks.
    /// </summary>
    float publicTimer;//记录时间


    /// <summary>
    /// Prefab that GetObj last looked up and returned.
    /// </summary>
    GameObject creatObj;
    /// <summary>
    /// These getters return the array references themselves, so a caller that changes an element
    /// also changes what GetObj and the drop methods read here.
    /// </summary>
    public GameObject[] fishArrays { get { return fishArray; } }
    public GameObject[] allNpcArrays { get { return allNpcArray; } }
    public GameObject[] dieForNpcArrays { get { return dieForNpcArray; } }
    public GameObject[] loseArrays { get { return loseArray; } }

    /// <summary>
    /// fishobj and posx are scratch values for CreatFish: the chosen fish prefab and the horizontal
    /// spawn position.
    /// </summary>
    GameObject fishobj;
    float posx;

    private void Awake()
    {
        // The last Awake to run sets _instance, so with more than one NpcManager in a scene it
        // points at whichever woke up latest, and its arrays stay null until that object's Start
        // runs.
        _instance = this;
    }
    private void Start()
    {
        //数组赋值
        fishArray = new GameObject[3];//3个元素
        // Resources.Load returns null for a missing path and the as cast keeps it null, so a wrong
        // path only shows up when that slot is instantiated.
        fishArray[0] = Resources.Load("Prefabs/fish/fish_1") as GameObject;
        fishArray[1] = Resources.Load("Prefabs/fish/fish_2") as GameObject;
        fishArray[2] = Resources.Load("Prefabs/fish/fish_3") as GameObject;

        // Slot order must follow enemy IDs 1 to 14 as used by CreatID, CreatPos and npcName.
        allNpcArray = new GameObject[14];//14个元素
        allNpcArray[0] = Resources.Load("Prefabs/npc/npc1-paijipao") as GameObject;
        allNpcArray[1] = Resources.Load("Prefabs/npc/sanbing-pang") as GameObject;
        allNpcArray[2] = Resources.Load("Prefabs/npc/sanbing-Pang2") as GameObject;
        allNpcArray[3] = Resources.Load("Prefabs/npc/sanbing-Pang3") as GameObject;
        allNpcArray[4] = Resources.Load("Prefabs/npc/sanbing-Pang3") as GameObject;
        allNpcArray[5] = Resources.Load("Prefabs/npc/sanbing-Pang3") as GameObject;
        allNpcArray[6] = Resources.Load("Prefabs/npc/box") as GameObject;
        allNpcArray[7] = Resources.Load("Prefabs/npc/qianting1") as GameObject;
        allNpcArray[8] = Resources.Load("Prefabs/npc/qianting2") as GameObject;
        allNpcArray[9] = Resources.Load("Prefabs/npc/fly1-saoshe") as GameObject;
        allNpcArray[10] = Resources.Load("Prefabs/npc/fly2-meiyuan") as GameObject;
        allNpcArray[11] = Resources.Load("Prefabs/npc/fly3-dengguang") as GameObject;
        allNpcArray[12] = Resources.Load("Prefabs/npc/fly4-hongzha") as GameObject;
        allNpcArray[13] = Resources.Load("Prefabs/npc/yulei") as GameObject;

        dieForNpcArray = new GameObject[3];//死亡特效数组3个元素
        dieForNpcArray[0] = Resources.Load("Prefabs/npc/DieEffect-sanbing") as GameObject;
        dieForNpcArray[1] = Resources.Load("Prefabs/npc/DieFor-qianting") as GameObject;
        dieForNpcArray[2] = Resources.Load("Prefabs/npc/DieForPaijipao") as GameObject;

        loseArray = new GameObject[16];//16个元素
        loseArray[0] = Resources.Load("Prefabs/diaoluo/chouma") as GameObject;
        loseArray[1] = Resources.Load("Prefabs/diaoluo/coin") as GameObject;
        loseArray[2] = Resources.Load("Prefabs/diaoluo/hongsejiguang") as GameObject;
        loseArray[3] = Resources.Load("Prefabs/diaoluo/hp") as GameObject;
        loseArray[4] = Resources.Load("Prefabs/diaoluo/hudun") as GameObject;
        loseArray[5] = Resources.Load("Prefabs/diaoluo/huojiantong") as GameObject;
        loseArray[6] = Resources.Load("Prefabs/diaoluo/huoyanqiang") as GameObject;
        loseArray[7] = Resources.Load("Prefabs/diaoluo/jianongpao") as GameObject;
        loseArray[8] = Resources.Load("Prefabs/diaoluo/jigaunqiang") as GameObject;
        loseArray[9] = Resources.Load("Prefabs/diaoluo/lanjiguang") as GameObject;
        loseArray[10] = Resources.Load("Prefabs/diaoluo/lizi") as GameObject;
        loseArray[11] = Resources.Load("Prefabs/diaoluo/sandan") as GameObject;
        loseArray[12] = Resources.Load("Prefabs/diaoluo/shoulei") as GameObject;
        loseArray[13] = Resources.Load("Prefabs/diaoluo/zhuizong") as GameObject;
        loseArray[14] = Resources.Load("Prefabs/diaoluo/zuqiu") as GameObject;
        // Index 15 is read only by LoseMoney; the other drop methods use indices 0 to 14.
        loseArray[15] = Resources.Load("Prefabs/diaoluo/money") as GameObject;


        // InIt sets only the timer and the clone names, and neither depends on the prefabs loaded
        // above.
        InIt();
    }
    private void Update()
    {
        // Fish spawning depends only on istiaoguo, so it also runs outside Play state, while enemy
        // spawning below also needs Play state and differs by mode.
        if (!GameManager.GetInstance().istiaoguo)
        {
            CreatFish();
        }
        if (GameManager.GetInstance().game_State == GameManager.Game_State.Play)
        {
            if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
            {
                // In level mode CreatAll runs directly every frame, and its own timer limits how
                // often it spawns.
                CreatAll();
            }
            if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin && !GameManager.GetInstance().istiaoguo)
            {
                // Bounty mode starts a new delayed coroutine every frame, so each frame's CreatAll
                // call runs three seconds later; istiaoguo is checked only when the coroutine is
                // queued, while the state is checked again after the wait.
                StartCoroutine(yanchiCreatNpc());
            }
        }
    }

    IEnumerator yanchiCreatNpc()
    {

        // WaitForSeconds counts scaled time, so a timeScale of 0 holds the queued spawn until time
        // resumes.
        yield return new WaitForSeconds(3);
        // Spawns only if the run is still playing when the delay ends, not after a pause or the end.
        if (GameManager.GetInstance().game_State == GameManager.Game_State.Play)
        {
            CreatAll();
        }
    }

    private void InIt()
    {
        // Starting at 5 lets the first spawn happen on the first frame inside the distance window,
        // because the longest interval in GetCreatTime is 4.5.
        publicTimer = 5;
        // Unity names an instance after its prefab with (Clone) appended. Because these indices
        // follow enemy IDs, npcName[8] matches the clone of allNpcArray[7], which CreatID(8)
        // spawns.
        npcName = new string[] { "", "npc1-paijipao(Clone)", "sanbing-pang(Clone)", "sanbing-Pang2(Clone)", "sanbing-Pang3(Clone)", "", "",
        "box(Clone)","qianting1(Clone)","qianting2(Clone)","fly1-saoshe(Clone)","fly2-meiyuan(Clone)","fly3-dengguang(Clone)",
        "fly4-hongzha(Clone)","yulei(Clone)"};
    }

    private void CreatFish()
    {
        // Integer Random.Range excludes its upper bound, so a coin flip puts x at 8 to 19 on the
        // right or at -20 to -9 on the left, and no fish starts between -8 and 8.
        posx = Random.Range(0, 2) > 0 ? Random.Range(8, 20) : Random.Range(-20, -8);

        GameObject[] objs = GameObject.FindGameObjectsWithTag("Fish");
        // Spawns at most one fish per frame until five objects tagged Fish exist, so the cap
        // counts only objects that carry that tag.
        if (objs.Length < 5)
        {
            fishobj = fishArrays[Random.Range(0, 3)];
            // Float Random.Range includes both ends, so y lies from -3.1 to -1.7.
            GameObject fish = Instantiate(fishobj, new Vector2(posx, Random.Range(-3.1f, -1.7f)), Quaternion.identity);
            // Needs an active object named water, because GameObject.Find returns null when it
            // finds none and reading .transform on null throws. Parenting under it makes the fish
            // move with that transform.
            fish.transform.parent = GameObject.Find("water").transform;
        }
    }

    //npc初始血量
    public float[] GetNpcHpArrays()
    {
        // Each row is one difficulty band and holds five base HP values. Which row applies is
        // chosen by the level (GuanKa) or by the bounty stage (ShangJin), using the same mapping
        // in both modes. For example, level 12 uses row 6 and gives {90,90,50,60,75}. The table is
        // rebuilt on every call.
        npcHParrays = new float[,]{
            {5,5,5,5,5 },
            {25,50,30,10,15 },{50,60,50,20,35 },{60,70,50,30,45 },{70,70,50,40,55 },{80,70,50,50,65 },
            {90,90,50,60,75 },{100,90,50,70,85 },{120,90,50,80,95 },{130,120,100,150,105 },{140,120,100,100,115},
            {150,120,100,110,125 },{170,150,150,120,135 },{190,150,150,130,145 },{200,150,150,140,150 },{220,160,200,150,160 },
            {250,180,200,160,180 },{300,400,400,200,200 },

        };

        // A level outside 1 to 30 reaches the empty default and leaves npcHp as the previous call
        // set it.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            // Each block of five levels spans three rows in a 2-2-1 pattern, so level 26 falls in
            // row 15 and gets {220,160,200,150,160}.
            switch (GameManager.GetInstance().PLAY_LEVEL)
            {
                case 1:
                case 2:
                    npcHp = new float[] { npcHParrays[0, 0], npcHParrays[0, 1], npcHParrays[0, 2], npcHParrays[0, 3], npcHParrays[0, 4] };
                    break;

                case 3:
                case 4:
                    npcHp = new float[] { npcHParrays[1, 0], npcHParrays[1, 1], npcHParrays[1, 2], npcHParrays[1, 3], npcHParrays[1, 4] };
                    break;

                case 5:

                    npcHp = new float[] { npcHParrays[2, 0], npcHParrays[2, 1], npcHParrays[2, 2], npcHParrays[2, 3], npcHParrays[2, 4] };
                    break;
                case 6:
                case 7:
                    npcHp = new float[] { npcHParrays[3, 0], npcHParrays[3, 1], npcHParrays[3, 2], npcHParrays[3, 3], npcHParrays[3, 4] };
                    break;
                case 8:
                case 9:
                    npcHp = new float[] { npcHParrays[4, 0], npcHParrays[4, 1], npcHParrays[4, 2], npcHParrays[4, 3], npcHParrays[4, 4] };
                    break;
                case 10:

                    npcHp = new float[] { npcHParrays[5, 0], npcHParrays[5, 1], npcHParrays[5, 2], npcHParrays[5, 3], npcHParrays[5, 4] };
                    break;
                case 11:
                case 12:
                    npcHp = new float[] { npcHParrays[6, 0], npcHParrays[6, 1], npcHParrays[6, 2], npcHParrays[6, 3], npcHParrays[6, 4] };
                    break;
                case 13:
                case 14:
                    npcHp = new float[] { npcHParrays[7, 0], npcHParrays[7, 1], npcHParrays[7, 2], npcHParrays[7, 3], npcHParrays[7, 4] };
                    break;
                case 15:

                    npcHp = new float[] { npcHParrays[8, 0], npcHParrays[8, 1], npcHParrays[8, 2], npcHParrays[8, 3], npcHParrays[8, 4] };
                    break;
                case 16:
                case 17:
                    npcHp = new float[] { npcHParrays[9, 0], npcHParrays[9, 1], npcHParrays[9, 2], npcHParrays[9, 3], npcHParrays[9, 4] };
                    break;
                case 18:
                case 19:
                    npcHp = new float[] { npcHParrays[10, 0], npcHParrays[10, 1], npcHParrays[10, 2], npcHParrays[10, 3], npcHParrays[10, 4] };
                    break;
                case 20:

                    npcHp = new float[] { npcHParrays[11, 0], npcHParrays[11, 1], npcHParrays[11, 2], npcHParrays[11, 3], npcHParrays[11, 4] };
                    break;
                case 21:
                case 22:
                    npcHp = new float[] { npcHParrays[12, 0], npcHParrays[12, 1], npcHParrays[12, 2], npcHParrays[12, 3], npcHParrays[12, 4] };
                    break;
                case 23:
                case 24:
                    npcHp = new float[] { npcHParrays[13, 0], npcHParrays[13, 1], npcHParrays[13, 2], npcHParrays[13, 3], npcHParrays[13, 4] };
                    break;
                case 25:
                    npcHp = new float[] { npcHParrays[14, 0], npcHParrays[14, 1], npcHParrays[14, 2], npcHParrays[14, 3], npcHParrays[14, 4] };
                    break;
                case 26:
                case 27:
                    npcHp = new float[] { npcHParrays[15, 0], npcHParrays[15, 1], npcHParrays[15, 2], npcHParrays[15, 3], npcHParrays[15, 4] };
                    break;
                case 28:
                case 29:
                    npcHp = new float[] { npcHParrays[16, 0], npcHParrays[16, 1], npcHParrays[16, 2], npcHParrays[16, 3], npcHParrays[16, 4] };
                    break;
                case 30:
                    npcHp = new float[] { npcHParrays[17, 0], npcHParrays[17, 1], npcHParrays[17, 2], npcHParrays[17, 3], npcHParrays[17, 4] };

                    break;

                default:
                    break;
            }

        }

        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            // Stages follow the same bands as levels, so stage 30 reads the last row
            // {300,400,400,200,200}, and a stage above 30 keeps the previous npcHp.
            switch (GameManager.GetInstance().shangjinJieduan)
            {
                case 1:
                case 2:
                    npcHp = new float[] { npcHParrays[0, 0], npcHParrays[0, 1], npcHParrays[0, 2], npcHParrays[0, 3], npcHParrays[0, 4] };
                    break;
                case 3:
                case 4:
                    npcHp = new float[] { npcHParrays[1, 0], npcHParrays[1, 1], npcHParrays[1, 2], npcHParrays[1, 3], npcHParrays[1, 4] };
                    break;
                case 5:

                    npcHp = new float[] { npcHParrays[2, 0], npcHParrays[2, 1], npcHParrays[2, 2], npcHParrays[2, 3], npcHParrays[2, 4] };
                    break;
                case 6:
                case 7:
                    npcHp = new float[] { npcHParrays[3, 0], npcHParrays[3, 1], npcHParrays[3, 2], npcHParrays[3, 3], npcHParrays[3, 4] };
                    break;
                case 8:
                case 9:
                    npcHp = new float[] { npcHParrays[4, 0], npcHParrays[4, 1], npcHParrays[4, 2], npcHParrays[4, 3], npcHParrays[4, 4] };
                    break;
                case 10:

                    npcHp = new float[] { npcHParrays[5, 0], npcHParrays[5, 1], npcHParrays[5, 2], npcHParrays[5, 3], npcHParrays[5, 4] };
                    break;
                case 11:
                case 12:
                    npcHp = new float[] { npcHParrays[6, 0], npcHParrays[6, 1], npcHParrays[6, 2], npcHParrays[6, 3], npcHParrays[6, 4] };

                    break;
                case 13:
                case 14:
                    npcHp = new float[] { npcHParrays[7, 0], npcHParrays[7, 1], npcHParrays[7, 2], npcHParrays[7, 3], npcHParrays[7, 4] };

                    break;
                case 15:

                    npcHp = new float[] { npcHParrays[8, 0], npcHParrays[8, 1], npcHParrays[8, 2], npcHParrays[8, 3], npcHParrays[8, 4] };
                    break;
                case 16:
                case 17:
                    npcHp = new float[] { npcHParrays[9, 0], npcHParrays[9, 1], npcHParrays[9, 2], npcHParrays[9, 3], npcHParrays[9, 4] };

                    break;
                case 18:
                case 19:
                    npcHp = new float[] { npcHParrays[10, 0], npcHParrays[10, 1], npcHParrays[10, 2], npcHParrays[10, 3], npcHParrays[10, 4] };
                    break;
                case 20:

                    npcHp = new float[] { npcHParrays[11, 0], npcHParrays[11, 1], npcHParrays[11, 2], npcHParrays[11, 3], npcHParrays[11, 4] };
                    break;
                case 21:
                case 22:
                    npcHp = new float[] { npcHParrays[12, 0], npcHParrays[12, 1], npcHParrays[12, 2], npcHParrays[12, 3], npcHParrays[12, 4] };
                    break;
                case 23:
                case 24:
                    npcHp = new float[] { npcHParrays[13, 0], npcHParrays[13, 1], npcHParrays[13, 2], npcHParrays[13, 3], npcHParrays[13, 4] };

                    break;
                case 25:
                    npcHp = new float[] { npcHParrays[14, 0], npcHParrays[14, 1], npcHParrays[14, 2], npcHParrays[14, 3], npcHParrays[14, 4] };

                    break;
                case 26:
                case 27:
                    npcHp = new float[] { npcHParrays[15, 0], npcHParrays[15, 1], npcHParrays[15, 2], npcHParrays[15, 3], npcHParrays[15, 4] };
                    break;
                case 28:
                case 29:
                    npcHp = new float[] { npcHParrays[16, 0], npcHParrays[16, 1], npcHParrays[16, 2], npcHParrays[16, 3], npcHParrays[16, 4] };
                    break;
                case 30:
                    npcHp = new float[] { npcHParrays[17, 0], npcHParrays[17, 1], npcHParrays[17, 2], npcHParrays[17, 3], npcHParrays[17, 4] };
                    break;

                default:
                    break;
            }

        }
        // If the game type is neither GuanKa nor ShangJin, this returns the previous npcHp.
        return npcHp;
    }

    //creatNpc生成的初始位置
    Vector3 CreatPos(int _type)
    {

        // Every case that assigns a position uses z = 1, and types 3 to 6 share one range at the
        // top right.
        switch (_type)
        {
            case 1://生成派鸡泡
                creatPos = new Vector3(Random.Range(9f, 13f), -0.6f, 1);
                break;
            case 2://生成左上三兵
                creatPos = new Vector3(Random.Range(-5f, 0f), 3.6f, 1);
                break;
            case 3://生成右上三兵
            case 4:
            case 5:
            case 6:
                creatPos = new Vector3(Random.Range(5f, 8f), 3.6f, 1);
                break;
            case 7://生成平台消失的箱子
                break;
            case 8://生成地上的小鱼
                creatPos = new Vector3(Random.Range(-5f, 5f), -5, 1);
                break;
            case 9://生成天艇2（触底爆炸）
                // Uses the x of the Player's parent transform rather than the Player itself, so
                // GameManager.Player must have a parent, or this line throws.
                creatPos = new Vector3((GameManager.GetInstance().Player.transform.parent).transform.position.x, -5, 1);

                break;
            case 10://生成苏舍
            case 11:
                creatPos = new Vector3(10, 2.6f, 1);
                break;
            case 12://生成回旋镖
            case 13:
                // Types 12 and 13 spawn on the side opposite the Player's parent: a parent at x =
                // 4 gives x = -10, and one at x = 0 or less gives x = 10.
                if ((GameManager.GetInstance().Player.transform.parent).transform.position.x > 0)
                {
                    creatPos = new Vector3(-10, 2.6f, 1);
                }
                else
                {
                    creatPos = new Vector3(10, 2.6f, 1);
                }
                break;
            case 14:
                creatPos = new Vector3(10, -0.6f, 1);
                break;

            default:
                break;
        }

        return creatPos;
    }
    //根据序数获取npc预设体
    GameObject GetObj(int _num)
    {
        // Enemy IDs start at 1, so _num 1 returns element 0, and a _num outside 1 to 14 throws
        // IndexOutOfRangeException.
        creatObj = allNpcArrays[_num - 1];

        return creatObj;
    }
    //根据序号生成npc
    void CreatID(int _npcID)
    {
        // Every case passes the same number to GetObj and CreatPos, so the prefab slot and the
        // position type share one numbering. IDs 5 and 6, and any ID outside 1 to 14, spawn
        // nothing.
        switch (_npcID)
        {
            case 1:
                Instantiate(GetObj(_npcID), CreatPos(1), Quaternion.identity);
                break;
            case 2:
                Instantiate(GetObj(_npcID), CreatPos(2), Quaternion.identity);
                break;
            case 3:
                Instantiate(GetObj(_npcID), CreatPos(3), Quaternion.identity);
                break;
            case 4:
                Instantiate(GetObj(_npcID), CreatPos(4), Quaternion.identity);
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                Instantiate(GetObj(_npcID), CreatPos(7), Quaternion.identity);
                break;
            case 8:
                Instantiate(GetObj(_npcID), CreatPos(8), Quaternion.identity);
                break;
            case 9:
                Instantiate(GetObj(_npcID), CreatPos(9), Quaternion.identity);
                break;
            case 10:
                Instantiate(GetObj(_npcID), CreatPos(10), Quaternion.identity);
                break;
            case 11:
                Instantiate(GetObj(_npcID), CreatPos(11), Quaternion.identity);
                break;
            case 12:
                Instantiate(GetObj(_npcID), CreatPos(12), Quaternion.identity);
                break;
            case 13:
                Instantiate(GetObj(_npcID), CreatPos(13), Quaternion.identity);
                break;
            case 14:
                Instantiate(GetObj(_npcID), CreatPos(14), Quaternion.identity);
                break;
            default:
                break;
        }
    }


    //获取内容生成的npcID
    int[] CreatNpcID()
    {
        // Levels 5 to 30 share one pool of twelve IDs that never includes 5 or 6. A level outside
        // 1 to 30 keeps the previous pool, which is null before any match.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            switch (GameManager.GetInstance().PLAY_LEVEL)
            {
                case 1://第一关
                    creat_ID = new int[] { 1, 2 };
                    break;
                case 2:
                    creat_ID = new int[] { 1, 2, 14 };
                    break;
                case 3:
                    creat_ID = new int[] { 1, 2, 3, 4, 11, 14 };
                    break;
                case 4:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10 };
                    break;
                case 5:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;

                case 6:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 7:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 8:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 9:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 10:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 11:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 12:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 13:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 14:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 15:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 16:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 17:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 18:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 19:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 20:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 21:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 22:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 23:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 24:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 25:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 26:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 27:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 28:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 29:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 30:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 8, 9, 10, 11, 12, 13, 14 };
                    break;

                default:
                    break;
            }
        }
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            // In bounty mode only stages 1 and 2 include ID 7, and more kinds join stage by stage
            // until the pool holds eleven IDs from stage 5 on.
            switch (GameManager.GetInstance().shangjinJieduan)
            {
                case 1:
                    creat_ID = new int[] { 1, 2, 3, 4, 7 };
                    break;
                case 2:
                    creat_ID = new int[] { 1, 2, 3, 4, 7, 14 };
                    break;
                case 3:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 11, 14 };
                    break;
                case 4:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 14 };
                    break;
                case 5:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;

                case 6:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 7:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 8:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 9:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 10:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 11:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 12:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 13:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 14:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 15:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };

                    break;
                case 16:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 17:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 18:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 19:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 20:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 21:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };

                    break;
                case 22:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };

                    break;
                case 23:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };

                    break;
                case 24:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };

                    break;
                case 25:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 26:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 27:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 28:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 29:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
                case 30:
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;

                default:
                    // Unlike GuanKa, bounty stages above 30 fall back to the full pool.
                    creat_ID = new int[] { 1, 2, 3, 4, 8, 9, 10, 11, 12, 13, 14 };
                    break;
            }
        }
        // When 7 is drawn from this pool, CreatAll sends it to CreatSanbing rather than to
        // CreatID(7), so the box still comes only from CreatSanbing's own roll.
        return creat_ID;
    }
    float GetCreatTime()
    {
        // Intervals shrink from 4.5 to 3 seconds over six bands of five levels; for example, level
        // 17 falls in the fourth band and waits 3.5 seconds.
        time_creat = new float[] { 4.5f, 4, 3.5f, 3.5f, 3.5f, 3 };
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            switch (GameManager.GetInstance().PLAY_LEVEL)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    creatTime = time_creat[0];
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    creatTime = time_creat[1];
                    break;
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    creatTime = time_creat[2];
                    break;
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                    creatTime = time_creat[3];
                    break;
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                    creatTime = time_creat[4];
                    break;
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                    creatTime = time_creat[5];
                    break;
                default:
                    break;
            }
        }

        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            // Bounty mode waits 4 seconds up to stage 5 and 3 seconds after that, including stages
            // above 30, with no upper limit.
            if (GameManager.GetInstance().shangjinJieduan <= 5)
            {
                creatTime = time_creat[1];
            }
            else
            {
                creatTime = time_creat[5];
            }

        }


        return creatTime;
    }
    //生成npc
    void CreatAll()
    {

        // More than ten Enemy-tagged objects stop spawning before the timer advances, so time
        // spent at the cap does not build up extra spawns.
        if (GameObject.FindGameObjectsWithTag("Enemy").Length > 10)
        {
            return;
        }

        // Spawning happens only from distance 10 up to 20 short of the end distance; with an end
        // of 500, the window is 10 to just under 480. Outside it, the timer holds its value.
        if (GameManager.GetInstance().RunDistance >= 10 && GameManager.GetInstance().RunDistance < GameManager.GetInstance().GetEndDistance() - 20)
        {
            publicTimer += Time.deltaTime;

            // Example with a 4.5 second interval: the timer goes from 4.49 to 4.52 in one frame,
            // one spawn happens, and the timer drops to 0.02.
            if (publicTimer >= GetCreatTime())
            {
                if (!isHaveCreat)
                {
                    isHaveCreat = true;

                    // Subtracting instead of resetting keeps the overshoot, so the average rate
                    // stays one spawn per interval. GetCreatTime is called a second time here and
                    // gives the same value unless the level or stage changed in between.
                    publicTimer -= GetCreatTime();

                    // CreatNpcID is called once for the length and once for the pick. Because
                    // integer Random.Range excludes its upper bound, every index of the pool can
                    // be chosen and none falls outside it.
                    creatID = CreatNpcID()[Random.Range(0, CreatNpcID().Length)];

                    //随机生成各个npc
                    switch (creatID)
                    {
                        case 1:
                            CreatPaijipao();
                            break;
                        // IDs 2 to 7 all start CreatSanbing, which draws its own kind after one
                        // second, so which of these IDs was picked does not change what spawns.
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:

                            StartCoroutine(CreatSanbing());

                            break;
                        case 8:
                            CreatQianting1();

                            break;
                        case 9:
                            CreatQianting2();

                            break;
                        case 10:
                            CreatFly1saoshe();

                            break;
                        case 11:
                            CreatFly2meiyuan();

                            break;
                        case 12:
                            CreatFly3dengguang();

                            break;
                        case 13:
                            CreatFly4hongzha();

                            break;
                        case 14:
                            CreatYUlei();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // The latch is cleared only while the timer is below the interval, and this lets
                // the next crossing spawn again.
                isHaveCreat = false;
            }
        }

    }

    IEnumerator CreatSanbing()
    {
        // The one-second wait puts this spawn after any single enemy its caller created in the
        // same frame.
        yield return new WaitForSeconds(1);

        // Integer Random.Range(1, 10) gives 1 to 9, so the box (ID 7) comes up one time in nine;
        // otherwise Random.Range(2, 5) picks ID 2, 3 or 4.
        if (Random.Range(1, 10) == 1)
        {
            CreatID(7);
        }
        else
        {
            CreatID(Random.Range(2, 5));
        }

    }

    //生成派鸡泡
    void CreatPaijipao()
    {
        // GameObject.Find looks for an active object with this clone name, so a second copy of
        // this kind is skipped while one exists, and a CreatSanbing spawn follows in both
        // branches. The helpers below repeat this for IDs 14, 10, 11, 12, 13 and 8.
        if (GameObject.Find(npcName[1]) == null)
        {
            CreatID(1);
            StartCoroutine(CreatSanbing());
        }
        else
        {
            StartCoroutine(CreatSanbing());
        }
    }
    void CreatYUlei()
    {
        if (GameObject.Find(npcName[14]) == null)
        {
            CreatID(14);
            StartCoroutine(CreatSanbing());
        }
        else
        {
            StartCoroutine(CreatSanbing());
        }
    }
    void CreatFly1saoshe()
    {
        if (GameObject.Find(npcName[10]) == null)
        {
            CreatID(10);
            StartCoroutine(CreatSanbing());
        }
        else
        {
            StartCoroutine(CreatSanbing());
        }
    }
    void CreatFly2meiyuan()
    {
        if (GameObject.Find(npcName[11]) == null)
        {
            CreatID(11);
            StartCoroutine(CreatSanbing());
        }
        else
        {
            StartCoroutine(CreatSanbing());
        }
    }
    void CreatFly3dengguang()
    {
        if (GameObject.Find(npcName[12]) == null)
        {
            CreatID(12);
            StartCoroutine(CreatSanbing());
        }
        else
        {
            StartCoroutine(CreatSanbing());
        }
    }
    void CreatFly4hongzha()
    {
        if (GameObject.Find(npcName[13]) == null)
        {
            CreatID(13);
            StartCoroutine(CreatSanbing());
        }
        else
        {
            StartCoroutine(CreatSanbing());
        }
    }
    void CreatQianting1()
    {
        if (GameObject.Find(npcName[8]) == null)
        {
            CreatID(8);
            StartCoroutine(CreatSanbing());
        }
        else
        {
            StartCoroutine(CreatSanbing());
        }
    }
    void CreatQianting2()
    {
        // This helper spawns ID 9 without looking for an existing copy first, so several can be in
        // the scene at once.
        CreatID(9);
        StartCoroutine(CreatSanbing());
    }


    //返回npc伤害
    float defaultDamage = 20;
    float npcDamage;
    float npcDamageAdd;
    /// <summary>
    /// Base damage comes from the enemy ID, and any ID other than 1 to 7 gets 20. Then 2.5 per
    /// PLAY_LEVEL is added; for example, ID 4 at level 10 gives 80 + 25 = 105. Every branch assigns
    /// defaultDamage, so its field initializer never reaches the result.
    /// </summary>
    public float GetNpvDamage(int _id)
    {
        switch (_id)
        {
            case 1://派鸡泡
                defaultDamage = 60;
                break;
            case 2:
                defaultDamage = 60;
                break;
            case 3:
                defaultDamage = 60;
                break;
            case 4:
                defaultDamage = 80;
                break;
            case 5:
                defaultDamage = 30;
                break;
            case 6:
                defaultDamage = 50;
                break;
            case 7:
                defaultDamage = 50;
                break;
            default:
                defaultDamage = 20;
                break;
        }

        npcDamage = defaultDamage + NpcDamageAdd();

        return npcDamage;
    }
    //挑战关卡等级加伤
    float NpcDamageAdd()
    {
        // Reads PLAY_LEVEL in both game modes, so bounty mode also adds damage from whatever level
        // value GameManager holds.
        npcDamageAdd = GameManager.GetInstance().PLAY_LEVEL * 2.5f;
        return npcDamageAdd;
    }
    //npc死亡掉落物生成
    public void LoseGoods(Vector3 _pos)
    {

        // Integer Random.Range(1, 101) gives 1 to 100, and each branch compares it with a running
        // sum of GameManager odds, taken in the order coin, shield, HP, ammo, chips. With coin 30
        // and shield 10, a roll of 35 gives a shield. A roll above the full sum drops nothing.
        int _randomInteger = Random.Range(1, 101);
        if (_randomInteger <= GameManager.GetInstance().LoseCoinGailv)
        {
            //加金币
            Instantiate(loseArrays[1], _pos, Quaternion.identity);
        }
        else if (_randomInteger <= GameManager.GetInstance().LoseCoinGailv + GameManager.GetInstance().LoseHudunGailv)
        {
            //加护盾
            Instantiate(loseArrays[4], _pos, Quaternion.identity);
        }
        else if (_randomInteger <= GameManager.GetInstance().LoseCoinGailv + GameManager.GetInstance().LoseHudunGailv + GameManager.GetInstance().LoseHpGailv)
        {
            //加血量
            Instantiate(loseArrays[3], _pos, Quaternion.identity);
        }
        else if (_randomInteger <= GameManager.GetInstance().LoseCoinGailv + GameManager.GetInstance().LoseHudunGailv + GameManager.GetInstance().LoseHpGailv + GameManager.GetInstance().LoseZDGailv)
        {
            //加子弹
            LoseZD(_pos);



        }
        else if (_randomInteger <= GameManager.GetInstance().LoseCoinGailv + GameManager.GetInstance().LoseHudunGailv + GameManager.GetInstance().LoseHpGailv + GameManager.GetInstance().LoseZDGailv + GameManager.GetInstance().LoseChoumaGailv)
        {
            //加筹码
            Instantiate(loseArrays[0], _pos, Quaternion.identity);


        }
    }

    //掉落子弹
    void LoseZD(Vector3 _pos)
    {
        // Rolls 1 to 54 across eleven five-wide bands starting at 0, 5, 10 up to 50, one per
        // weapon. With levels up to 5, a weapon drops when the roll's offset inside its band is at
        // most that weapon's level in ZiDanManager. For example, honjiguangLv 2 makes rolls 11 and
        // 12 give the red laser, while 13 to 15 fall through to a coin. The last band ends at 54,
        // so football covers at most four rolls.
        int _randomInteger = Random.Range(1, 55);
        if (_randomInteger > 0 && _randomInteger <= ZiDanManager._instance.huoyanLv)//火焰枪
        {
            Instantiate(loseArrays[6], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 5 && _randomInteger <= ZiDanManager._instance.huojiantongLv + 5)//火箭筒
        {
            Instantiate(loseArrays[5], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 10 && _randomInteger <= ZiDanManager._instance.honjiguangLv + 10)//红激光
        {
            Instantiate(loseArrays[2], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 15 && _randomInteger <= ZiDanManager._instance.jianongpaoLv + 15)//机农炮
        {
            Instantiate(loseArrays[7], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 20 && _randomInteger <= ZiDanManager._instance.jiguanqiangLv + 20)//机关枪
        {
            Instantiate(loseArrays[8], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 25 && _randomInteger <= ZiDanManager._instance.lanjiguangLv + 25)//蓝激光
        {
            Instantiate(loseArrays[9], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 30 && _randomInteger <= ZiDanManager._instance.liziqiangLv + 30)//离子枪
        {
            Instantiate(loseArrays[10], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 35 && _randomInteger <= ZiDanManager._instance.sandanqiangLv + 35)//散弹枪
        {
            Instantiate(loseArrays[11], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 40 && _randomInteger <= ZiDanManager._instance.shouleiLv + 40)//手雷
        {
            Instantiate(loseArrays[12], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 45 && _randomInteger <= ZiDanManager._instance.zhuizongLv + 45)//追踪
        {
            Instantiate(loseArrays[13], _pos, Quaternion.identity);
        }
        else if (_randomInteger > 50 && _randomInteger <= ZiDanManager._instance.zuqiuLv + 50)//足球
        {
            Instantiate(loseArrays[14], _pos, Quaternion.identity);
        }
        else
        {
            // A roll that no weapon band claims gives a coin from loseArrays[1], so LoseZD drops
            // something on every call.
            Instantiate(loseArrays[1], _pos, Quaternion.identity);
        }
    }

    //npc掉落金币
    public void LoseMoney(Vector3 _pos)
    {
        // Always drops the last drop slot, with no roll, unlike LoseGoods.
        Instantiate(loseArrays[15], _pos, Quaternion.identity);
    }
    public void QingKong()
    {


        // Clearing these references lets UnloadUnusedAssets release prefabs that no scene object
        // still uses. After this, any spawn, drop or array getter call would hit null, so
        // Update-driven spawning must already have stopped.
        fishArray = null;

        allNpcArray = null;
        dieForNpcArray = null;
        loseArray = null;

        npcHParrays = null;
        npcHp = null;

        time_creat = null;


        npcName = null;

        creat_ID = null;

        Resources.UnloadUnusedAssets();
        // UnloadUnusedAssets runs asynchronously and its AsyncOperation is not awaited here, so
        // this GC.Collect runs while the unload is still under way.
        System.GC.Collect();
    }


}
