/*
 * Tracks goal progress for two game modes by comparing counters on the object from
 * Task.Getinstance() against fixed per-level or per-stage thresholds. Awake publishes the
 * component as _instance. Start, and OnEnable through Start, clear the two level flags and ask
 * Task to reset both counter sets. Each Update branches on GameManager's game_Type. In GuanKa mode
 * IsFinishTaskForLevel sets isFinshTask1 and isFinshTask2 for the current PLAY_LEVEL. Otherwise,
 * every fifth frame, FinishShangjinTask writes 1 through FileData under keys "1049" to "1052" for
 * each goal of the current shangjinJieduan that is met. Nothing here marks a goal as undone except
 * InItTask clearing the two level flags.
 */
using UnityEngine;

/// <summary>
/// Every Update reads GameManager.GetInstance() and, depending on the mode, Task.Getinstance() or
/// FileData.GetInstance(). If any of these returns null, that frame's check throws a
/// NullReferenceException, so those objects must exist before this component starts updating.
/// </summary>
public class TaskManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to whichever TaskManager woke most recently, so with two instances only the
    /// later one is reachable here. It holds the static default, null, until the first Awake runs.
    /// </summary>
    public static TaskManager _instance;
    /// <summary>
    /// Backing fields for the two level-mode goal flags. InItTask sets both to false and
    /// IsFinishTaskForLevel only ever sets them to true, so a met goal stays met until the next
    /// InItTask call or an outside write through the public setter.
    /// </summary>
    private bool isFinshTask1s;
    private bool isFinshTask2s;
    /// <summary>
    /// Backing fields for the four ShangJin flags. Unlike the level flags, neither Start nor
    /// InItTask resets them, so they keep their values for the component's lifetime unless another
    /// script writes them.
    /// </summary>
    private bool isFinishshangjinTask1s;
    private bool isFinishshangjinTask2s;
    private bool isFinishshangjinTask3s;
    private bool isFinishshangjinTask4s;
    /// <summary>
    /// Backing field for isNexeTask; neither reset path in this class touches it.
    /// </summary>
    private bool isNexeTasks;

    /// <summary>
    /// A pass-through property with no checks or side effects, and the setter is public, so any
    /// script can set or clear the flag between Updates. If it is cleared while the level's counter
    /// still meets its threshold, the next GuanKa frame sets it again.
    /// </summary>
    public bool isFinshTask1
    {
        set
        {
            this.isFinshTask1s = value;
        }
        get
        {
            return this.isFinshTask1s;
        }
    }

    /// <summary>
    /// Same pass-through form as isFinshTask1, for the level's second goal. The two flags are
    /// evaluated independently, so either can be true without the other.
    /// </summary>
    public bool isFinshTask2
    {
        set
        {
            this.isFinshTask2s = value;
        }
        get
        {
            return this.isFinshTask2s;
        }
    }
    /// <summary>
    /// Pass-through properties for the four ShangJin flags. The per-stage goal results in
    /// FinishShangjinTask go to FileData keys, not to these properties.
    /// </summary>
    public bool isFinishshangjinTask1
    {
        set
        {
            this.isFinishshangjinTask1s = value;
        }
        get
        {
            return this.isFinishshangjinTask1s;
        }
    }

    public bool isFinishshangjinTask2
    {
        set
        {
            this.isFinishshangjinTask2s = value;
        }
        get
        {
            return this.isFinishshangjinTask2s;
        }
    }

    public bool isFinishshangjinTask3
    {
        set
        {
            this.isFinishshangjinTask3s = value;
        }
        get
        {
            return this.isFinishshangjinTask3s;
        }
    }

    public bool isFinishshangjinTask4
    {
        set
        {
            this.isFinishshangjinTask4s = value;
        }
        get
        {
            return this.isFinishshangjinTask4s;
        }
    }
    
    /// <summary>
    /// Pass-through property over isNexeTasks, with no side effects on get or set.
    /// </summary>
    public bool isNexeTask
    {
        set
        {
            this.isNexeTasks = value;
        }
        get
        {
            return this.isNexeTasks;
        }
    }


    /// <summary>
    /// Runs before this component's OnEnable and Start, so _instance is already set when they
    /// perform the reset.
    /// </summary>
    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Resets both modes' progress: first the level flags and counters, then Task's ShangJin
    /// counters. On the first activation it runs twice, because Unity calls OnEnable before Start
    /// and OnEnable calls Start directly. Both passes do the same reset, so the second matters only
    /// if counters moved in between.
    /// </summary>
    void Start ()
    {
        
        InItTask();
        // Called regardless of game_Type, so each activation also asks Task to reset the ShangJin
        // counters while the level mode is running.
        Task.Getinstance().InItShangjinTask();

    }

    /// <summary>
    /// Calling Start here makes every re-enable repeat the reset. Disabling and re-enabling the
    /// object mid-level therefore clears isFinshTask1 and isFinshTask2 and asks Task to restart its
    /// counters. Unity still calls Start itself once after the first OnEnable.
    /// </summary>
    void OnEnable()
    {
        Start();

    }

    /// <summary>
    /// Runs every frame while the component is enabled. The mode is read fresh each frame, so a
    /// change of game_Type takes effect on the next Update with no reset. Level checks run every
    /// frame, and ShangJin checks run only on frames whose frameCount is a multiple of 5.
    /// </summary>
    void Update()
    {
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            IsFinishTaskForLevel();
        }
        else
        {
            // Throttles the ShangJin check: frames 100 and 105 run it and frames 101 to 104 skip
            // it, so at 60 frames per second it runs 12 times a second. A goal met on frame 101 is
            // recorded by frame 105, if its counter is still at or above the threshold then.
            if (Time.frameCount % 5 == 0)
            {
                // This branch is taken for every game_Type other than GuanKa, which is why
                // FinishShangjinTask checks again for ShangJin before doing anything.
                FinishShangjinTask();
            }

        }
    }

    /// <summary>
    /// Clears only the level-mode flags; the ShangJin flags and isNexeTask keep their values.
    /// </summary>
    void InItTask()
    {
        isFinshTask1 = false;
        isFinshTask2 = false;
        // Asks Task to reinitialise its counters through InItNum. The flags are only as fresh as
        // those counters: if a counter kept a value at or above the current level's threshold, the
        // next GuanKa frame would set the matching flag again at once.
        Task.Getinstance().InItNum();
    }

    /// <summary>
    /// Maps the current PLAY_LEVEL to two goals, each a counter from Task compared with &gt;=
    /// against a fixed number. Every case only assigns true, so the flags latch: a flag stays true
    /// even if its counter later falls, until InItTask runs. Counters differ per level, and either
    /// slot may hold any kind of goal, so kill counts are not reserved for the first flag.
    /// </summary>
    void IsFinishTaskForLevel()
    {
        // Levels 1 to 30 have cases. Any other value, such as 0 or 31, matches nothing, and both
        // flags keep the values they had.
        switch (GameManager.GetInstance().PLAY_LEVEL)
        {
            // Example: with killNum_Sanbing at 4 and jumpNum at 2, the first check fails and the
            // second passes, so only isFinshTask2 becomes true. When a fifth kill brings the
            // counter to 5, the next frame sets isFinshTask1 as well. Reaching the threshold
            // exactly is enough.
            case 1:
                if (Task.Getinstance().killNum_Sanbing >= 5)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().jumpNum >= 2)
                {
                    isFinshTask2 = true;
                }
                break;
            case 2:
                if (Task.Getinstance().killNum_Sanbing >= 6)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().jumpNum >= 5)
                {
                    isFinshTask2 = true;
                }
                break;
            // Level 3 is the first case to use killNum_lei and downNum. From here on the same
            // counters recur at several levels with different thresholds: killNum_lei needs 3
            // here, 6 at level 5, 5 at level 10 and 15 at level 22.
            case 3:
                if (Task.Getinstance().killNum_lei >= 3)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().downNum >= 2)
                {
                    isFinshTask2 = true;
                }
                break;
            case 4:
                if (Task.Getinstance().killNum_Paobing >= 2)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().downNum >= 5)
                {
                    isFinshTask2 = true;
                }
                break;
            // noHurtDistance is compared the same way as the count goals, so at level 5 a value of
            // 599 leaves isFinshTask2 false and 600 sets it. How the value grows or restarts is up
            // to Task.
            case 5:
                if (Task.Getinstance().killNum_lei >= 6)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 600)
                {
                    isFinshTask2 = true;
                }
                break;
            // Level 6 introduces killNum_Hongzhaji and getFishNum. getFishNum sets only the second
            // flag, at levels 6, 8, 10, 13, 15, 18, 19, 20, 23, 26 and 30.
            case 6:
                if (Task.Getinstance().killNum_Hongzhaji >= 2)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 3)
                {
                    isFinshTask2 = true;
                }
                break;
            case 7:
                if (Task.Getinstance().killNum_Hongzhaji >= 4)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().jumpNum >= 10)
                {
                    isFinshTask2 = true;
                }
                break;
            case 8:
                if (Task.Getinstance().killNum_Sanbing >= 20)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 6)
                {
                    isFinshTask2 = true;
                }
                break;
            // Neither goal of level 9 is a kill count: downNum must reach 6 and noHurtDistance
            // 800, each checked on its own.
            case 9:
                if (Task.Getinstance().downNum >= 6)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 800)
                {
                    isFinshTask2 = true;
                }
                break;
            case 10:
                if (Task.Getinstance().killNum_lei >= 5)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 8)
                {
                    isFinshTask2 = true;
                }
                break;
            // killNum_Zhishengji is first read here and is used at levels 11, 16, 24 and 29, with
            // thresholds 2, 6, 10 and 25.
            case 11:
                if (Task.Getinstance().killNum_Zhishengji >= 2)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().downNum >= 8)
                {
                    isFinshTask2 = true;
                }
                break;
            case 12:
                if (Task.Getinstance().killNum_Paobing >= 3)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().downNum >= 5)
                {
                    isFinshTask2 = true;
                }
                break;
            // Level 13 is the only case that reads killNum_Qianting.
            case 13:
                if (Task.Getinstance().killNum_Qianting >= 3)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 10)
                {
                    isFinshTask2 = true;
                }
                break;
            case 14:
                if (Task.Getinstance().downNum >= 8)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 1200)
                {
                    isFinshTask2 = true;
                }
                break;
            case 15:
                if (Task.Getinstance().noHurtDistance >= 800)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 10)
                {
                    isFinshTask2 = true;
                }
                break;
            case 16:
                if (Task.Getinstance().killNum_Zhishengji >= 6)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 1000)
                {
                    isFinshTask2 = true;
                }
                break;
            case 17:
                if (Task.Getinstance().downNum >= 15)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 1500)
                {
                    isFinshTask2 = true;
                }
                break;
            // Levels 18 and 20 share the killNum_Sanbing threshold of 40 but differ in getFishNum,
            // 10 against 12.
            case 18:
                if (Task.Getinstance().killNum_Sanbing >= 40)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 10)
                {
                    isFinshTask2 = true;
                }
                break;
            case 19:
                if (Task.Getinstance().jumpNum >= 20)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 10)
                {
                    isFinshTask2 = true;
                }
                break;
            case 20:
                if (Task.Getinstance().killNum_Sanbing >= 40)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 12)
                {
                    isFinshTask2 = true;
                }
                break;
            case 21:
                if (Task.Getinstance().killNum_Paobing >= 10)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().jumpNum >= 20)
                {
                    isFinshTask2 = true;
                }
                break;
            case 22:
                if (Task.Getinstance().killNum_lei >= 15)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 2000)
                {
                    isFinshTask2 = true;
                }
                break;
            case 23:
                if (Task.Getinstance().killNum_Sanbing >= 50)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 20)
                {
                    isFinshTask2 = true;
                }
                break;
            case 24:
                if (Task.Getinstance().killNum_Zhishengji >= 10)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 2500)
                {
                    isFinshTask2 = true;
                }
                break;
            // At level 25 both goals are non-kill counters: jumpNum must reach 30 and
            // noHurtDistance 3000.
            case 25:
                if (Task.Getinstance().jumpNum >= 30)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 3000)
                {
                    isFinshTask2 = true;
                }
                break;
            case 26:
                if (Task.Getinstance().jumpNum >= 20)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 40)
                {
                    isFinshTask2 = true;
                }
                break;
            case 27:
                if (Task.Getinstance().downNum >= 30)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 5000)
                {
                    isFinshTask2 = true;
                }
                break;
            case 28:
                if (Task.Getinstance().killNum_Paobing >= 30)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().jumpNum >= 35)
                {
                    isFinshTask2 = true;
                }
                break;
            case 29:
                if (Task.Getinstance().killNum_Zhishengji >= 25)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().noHurtDistance >= 4000)
                {
                    isFinshTask2 = true;
                }
                break;
            // Here the distance goal sets the first flag; noHurtDistance fills that slot only at
            // levels 15 and 30, and sets the second flag everywhere else it appears.
            case 30:
                if (Task.Getinstance().noHurtDistance >= 6000)
                {
                    isFinshTask1 = true;
                }
                if (Task.Getinstance().getFishNum >= 50)
                {
                    isFinshTask2 = true;
                }
                break;         

        }       
    }

    /// <summary>
    /// For the current shangjinJieduan, tests four goals and, for each one met, calls WriteData
    /// with the value 1 under "1049", "1050", "1051" or "1052". The key names the goal's slot in
    /// that stage, not a fixed goal type. Nothing here writes 0 or checks whether a key already
    /// holds 1. A met goal is therefore written again every fifth frame for as long as its counter
    /// stays at or above the threshold.
    /// </summary>
    void FinishShangjinTask()
    {
        // Update's else branch reaches this method for every game_Type other than GuanKa, so this
        // check limits the writes to ShangJin mode; other modes do nothing here.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            // Stages 1 to 30 have cases. Slot "1049" holds a shangjinKill_ counter in every stage,
            // while the other three slots vary. Stages ten apart read the same four counters in
            // the same order with different thresholds. For example, stages 1, 11 and 21 check
            // shangjinKill_npc, shangjin_jump, shangjin_coinNum and shangjin_eatFish at
            // 20/3/50/10, 100/10/100/20 and 500/30/200/50.
            switch (GameManager.GetInstance().shangjinJieduan)
            {
                   
                // Example: with shangjinKill_npc at 20, shangjin_jump at 2, shangjin_coinNum at 49
                // and shangjin_eatFish at 10, this pass writes "1049" and "1052". After a third
                // jump and a fiftieth coin, the next fifth frame also writes "1050" and "1051".
                case 1:
                    if (Task.Getinstance().shangjinKill_npc >= 20)
                    {
                        // The key is a string and the value the integer 1. Whatever WriteData does
                        // with a repeated identical pair happens up to 12 times a second at 60
                        // frames per second while the goal stays met.
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_jump >= 3)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 50)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 10)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 12 and 22: shangjinKill_paobing, shangjin_down,
                // shangjin_choumaNum and shangjin_runDistance. shangjin_choumaNum needs only 1
                // here, so the first counted event writes "1051".
                case 2:

                    if (Task.Getinstance().shangjinKill_paobing >= 5)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 3)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_choumaNum >= 1)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_runDistance >= 5000)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 13 and 23: shangjinKill_qianting,
                // shangjin_coinNum, shangjin_noDamageDistance and shangjin_lianshaNum. The
                // distance goal works like the counts, so 999 leaves "1051" unwritten and 1000
                // writes it.
                case 3:
                    if (Task.Getinstance().shangjinKill_qianting >= 5)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 80)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_noDamageDistance >= 1000)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 3)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 14 and 24: shangjinKill_zhishengji,
                // shangjin_coinNum, shangjin_lianshaNum and shangjin_yingxiongNum. The coin goal
                // sits under "1050" here but under "1051" in stage 1, so a key alone does not tell
                // which kind of goal was met.
                case 4:
                    if (Task.Getinstance().shangjinKill_zhishengji >= 5)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 50)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 5)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 2)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 15 and 25: shangjinKill_hongzhaji, shangjin_jump,
                // shangjin_usedaojuNum and shangjin_eatFish.
                case 5:
                    if (Task.Getinstance().shangjinKill_hongzhaji >= 5)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_jump >= 5)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 2)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 15)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 16 and 26: shangjinKill_sanbing,
                // shangjin_usedaojuNum, shangjin_choumaNum and shangjin_eatFish.
                case 6:
                    if (Task.Getinstance().shangjinKill_sanbing >= 10)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 2)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_choumaNum >= 2)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 20)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 17 and 27: shangjinKill_npc, shangjin_jump,
                // shangjin_usedaojuNum and shangjin_coinNum. It matches stage 1 in its first two
                // slots but puts the coin goal under "1052".
                case 7:
                    if (Task.Getinstance().shangjinKill_npc >= 30)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_jump >= 3)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 2)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 100)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 18 and 28: shangjinKill_hongzhaji, shangjin_down,
                // shangjin_yingxiongNum and shangjin_lianshaNum.
                case 8:
                    if (Task.Getinstance().shangjinKill_hongzhaji >= 10)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 5)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 3)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 4)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 19 and 29: shangjinKill_shuilei, shangjin_down,
                // shangjin_runDistance and shangjin_yingxiongNum.
                case 9:
                    if (Task.Getinstance().shangjinKill_shuilei >= 10)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 5)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_runDistance >= 3000)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 5)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Counter set shared with stages 20 and 30: shangjinKill_shuilei,
                // shangjin_coinNum, shangjin_noDamageDistance and shangjin_eatFish.
                case 10:
                    if (Task.Getinstance().shangjinKill_shuilei >= 5)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 100)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_noDamageDistance >= 1500)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 20)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // The second group of ten stages begins; this stage repeats stage 1's counters
                // with thresholds 100, 10, 100 and 20.
                case 11:
                    if (Task.Getinstance().shangjinKill_npc >= 100)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_jump >= 10)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 100)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 20)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 12:
                    if (Task.Getinstance().shangjinKill_paobing >= 10)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 10)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_choumaNum >= 2)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_runDistance >= 10000)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 13:
                    if (Task.Getinstance().shangjinKill_qianting >= 10)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 130)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_noDamageDistance >= 2000)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 5)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 14:
                    if (Task.Getinstance().shangjinKill_zhishengji >= 10)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 100)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 6)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 4)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 15:
                    if (Task.Getinstance().shangjinKill_hongzhaji >= 10)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_jump >= 10)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 3)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 30)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 16:
                    if (Task.Getinstance().shangjinKill_sanbing >= 50)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 4)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_choumaNum >= 3)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 40)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 17:
                    if (Task.Getinstance().shangjinKill_npc >= 150)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }

                    if (Task.Getinstance().shangjin_jump >= 10)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 2)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 120)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 18:
                    if (Task.Getinstance().shangjinKill_hongzhaji >= 20)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 10)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 8)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 4)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 19:
                    if (Task.Getinstance().shangjinKill_shuilei >= 20)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 10)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_runDistance >= 5000)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 8)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 20:
                    if (Task.Getinstance().shangjinKill_shuilei >= 10)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 150)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_noDamageDistance >= 2500)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 50)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // The third group begins; the counters of stages 1 and 11 now need 500, 30, 200
                // and 50.
                case 21:
                    if (Task.Getinstance().shangjinKill_npc >= 500)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_jump >= 30)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 200)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 50)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 22:
                    if (Task.Getinstance().shangjinKill_paobing >= 20)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 30)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_choumaNum >= 5)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_runDistance >= 50000)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 23:
                    if (Task.Getinstance().shangjinKill_qianting >= 20)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 230)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_noDamageDistance >= 5000)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 8)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 24:
                    if (Task.Getinstance().shangjinKill_zhishengji >= 20)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 300)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 7)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 10)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 25:
                    if (Task.Getinstance().shangjinKill_hongzhaji >= 20)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_jump >= 20)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 5)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 80)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 26:
                    if (Task.Getinstance().shangjinKill_sanbing >= 100)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 5)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_choumaNum >= 5)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 100)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 27:
                    if (Task.Getinstance().shangjinKill_npc >= 1000)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_jump >= 40)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_usedaojuNum >= 6)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 300)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 28:
                    if (Task.Getinstance().shangjinKill_hongzhaji >= 30)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 40)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 20)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_lianshaNum >= 10)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                case 29:
                    if (Task.Getinstance().shangjinKill_shuilei >= 50)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_down >= 50)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_runDistance >= 80000)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_yingxiongNum >= 20)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // The highest handled stage, reading the same counters as stages 10 and 20, with
                // thresholds 30, 350, 8000 and 200.
                case 30:
                    if (Task.Getinstance().shangjinKill_shuilei >= 30)
                    {
                        FileData.GetInstance().WriteData("1049", 1);
                    }
                    if (Task.Getinstance().shangjin_coinNum >= 350)
                    {
                        FileData.GetInstance().WriteData("1050", 1);
                    }
                    if (Task.Getinstance().shangjin_noDamageDistance >= 8000)
                    {
                        FileData.GetInstance().WriteData("1051", 1);
                    }
                    if (Task.Getinstance().shangjin_eatFish >= 200)
                    {
                        FileData.GetInstance().WriteData("1052", 1);
                    }
                    break;
                // Stage 0, negative stages and stages above 30 write nothing, so no key changes
                // for them.
                default:
                    break;
            }
        }
        
    }
}
