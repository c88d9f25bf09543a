/*
 * Builds the game-over panel after a run and pays out its coins, in one of two layouts picked by
 * GameManager's game type. Awake caches every widget by child path once. Each OnEnable calls
 * ShowResults, which fills either the GuanKa panel (win or lose title, stars, tasks, distance,
 * reward) or the ShangJin panel (best and current distance, coins, score multiplier). Both paths
 * read run results from GameManager and TaskManager, persist progress through FileData keys, and
 * credit coins with SetAllCoinNum, so each enable grants coins again.
 */
using UnityEngine;

public class GameOverItemUI : MonoBehaviour {

    private GameObject winObj;
    private GameObject loseObj;
    private GameObject starObj1;
    private GameObject starObj2;
    private GameObject starObj3;
    private UILabel distanceLabel;
    private UILabel coinNumLabel;
    private UISprite taskSprite1;
    private UILabel taskLabel1;
    private GameObject taskOKobj1;
    private UISprite taskSprite2;
    private UILabel taskLabel2;
    private GameObject taskOKobj2;


    /// <summary>
    /// Base reward pair used only in GuanKa mode: index 0 is paid on any win and index 1 per
    /// finished task; ShowResults must fill it before ShowWinOrLose runs.
    /// </summary>
    private int[] jiangliCoinNum;
    /// <summary>
    /// Level-based part of the GuanKa win reward, before coins picked up in the run are added.
    /// </summary>
    private int jiangliNum;
    /// <summary>
    /// FileData key for this level's best star count, built as 1000 plus PLAY_LEVEL, so level 5
    /// uses "1005".
    /// </summary>
    private string starID;

    private AudioSource audios;



    private UILabel bestRunDistance;
    private UILabel nowDistance;
    private UILabel getCoinNum_shangjin;
    private UILabel scoreAdd_shangjin;




    /// <summary>
    /// Looks up every widget by a fixed child path under overBg (GuanKa) and overBg2 (ShangJin);
    /// renaming or moving any child in the prefab makes its Find return null and Awake throw.
    /// </summary>
    void Awake()
    {
        winObj = transform.Find("overBg").transform.Find("wintitle").gameObject;
        loseObj = transform.Find("overBg").transform.Find("losetiltle").gameObject;
        starObj1 = transform.Find("overBg").transform.Find("wintitle").transform.Find("star11").gameObject;
        starObj2 = transform.Find("overBg").transform.Find("wintitle").transform.Find("star22").gameObject;
        starObj3 = transform.Find("overBg").transform.Find("wintitle").transform.Find("star33").gameObject;

        distanceLabel = transform.Find("overBg").transform.Find("distanceBg").transform.Find("Label").GetComponent<UILabel>();
        coinNumLabel = transform.Find("overBg").transform.Find("giveBg").transform.Find("Label").GetComponent<UILabel>();

        taskSprite1 = transform.Find("overBg").transform.Find("renwu1Sprite").GetComponent<UISprite>();
        taskLabel1 = transform.Find("overBg").transform.Find("renwu1Sprite").transform.Find("Label").GetComponent<UILabel>();
        taskOKobj1 = transform.Find("overBg").transform.Find("renwu1Sprite").transform.Find("isOkBg").transform.Find("ok").gameObject;

        taskSprite2 = transform.Find("overBg").transform.Find("renwu2Sprite").GetComponent<UISprite>();
        taskLabel2 = transform.Find("overBg").transform.Find("renwu2Sprite").transform.Find("Label").GetComponent<UILabel>();
        taskOKobj2 = transform.Find("overBg").transform.Find("renwu2Sprite").transform.Find("isOkBg").transform.Find("ok").gameObject;

        // The star sound plays through the AudioSource on the first star object.
        audios = transform.Find("overBg").transform.Find("wintitle").transform.Find("star11").GetComponent<AudioSource>();

        bestRunDistance = transform.Find("overBg2").transform.Find("bestBg").transform.Find("bestLabel").GetComponent<UILabel>();
        nowDistance = transform.Find("overBg2").transform.Find("nowBg").transform.Find("nowLabel").GetComponent<UILabel>();
        getCoinNum_shangjin = transform.Find("overBg2").transform.Find("jiangliBg").transform.Find("coinNumLabel").GetComponent<UILabel>();
        scoreAdd_shangjin = transform.Find("overBg2").transform.Find("addScoreBg").transform.Find("nowLabel").GetComponent<UILabel>();

    }


	// Fills the results and pays the reward; OnEnable calls it once each time the panel opens.
	void ShowResults () {
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            // Must be set before ShowWinOrLose, whose ShowCoinNum(true) indexes this array.
            jiangliCoinNum = new int[2] { 10, 6 };

            // Must be set before ShowStar, because ChangeStarNum reads and writes this key.
            starID = (1000 + GameManager.GetInstance().PLAY_LEVEL).ToString();
            ShowWinOrLose();
            ShowStar();
            ShowTask();
            ShowRunDistance();
            taskSprite1.spriteName = Task.Getinstance().GetTaskSpriteLevel(1);
            taskSprite2.spriteName = Task.Getinstance().GetTaskSpriteLevel(2);
        }


        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            ShowBest();
            ShowNow();
            ShowCoinNum();
            ShowAddScore();
        }

	}

    void OnEnable()
    {
        // Runs the whole display and coin grant each time the panel is enabled, so the labels
        // reflect the run that just ended.
        ShowResults();
        if (GameManager.GetInstance().isWin)
        {
            // Raises the value under "1069" by one only when the won level is at or above it; with
            // stored 4, winning level 4 makes it 5, while winning level 3 leaves it. This runs
            // after ShowResults and in either game mode.
            if (GameManager.GetInstance().PLAY_LEVEL >= FileData.GetInstance().LoadData("1069").num)
            {
                FileData.GetInstance().WriteData("1069", FileData.GetInstance().LoadData("1069").num + 1);
            }
        }
    }

    #region 显示
    /// <summary>
    /// Shows the title that matches the result and computes the reward, setting "1071" to 1 on the
    /// first win while leaving any nonzero value unchanged.
    /// </summary>
    void ShowWinOrLose()
    {
        if (GameManager.GetInstance().isWin)
        {
            ShowCoinNum(true);
            winObj.SetActive(true);
            loseObj.SetActive(false);
            if (FileData.GetInstance().LoadData("1071").num == 0)
            {
                FileData.GetInstance().WriteData("1071", 1);
            }
        }
        else
        {
            ShowCoinNum(false);
            winObj.SetActive(false);
            loseObj.SetActive(true);
        }
    }

    /// <summary>
    /// A win gives one star, one finished task gives two, and both give three; the stars are only
    /// switched on here, and a loss changes nothing.
    /// </summary>
    void ShowStar()
    {
        if (GameManager.GetInstance().isWin)
        {
            starObj1.SetActive(true);
            // Saves at least one star before the task checks may raise it to two or three.
            ChangeStarNum(1);
            if (TaskManager._instance.isFinshTask1)
            {
                starObj2.SetActive(true);
                if (TaskManager._instance.isFinshTask2)
                {
                    starObj3.SetActive(true);
                    ChangeStarNum(3);
                }
                else
                {
                    ChangeStarNum(2);
                }

            }
            else if (TaskManager._instance.isFinshTask2)
            {
                starObj2.SetActive(true);
                if (TaskManager._instance.isFinshTask1)
                {
                    starObj3.SetActive(true);
                    ChangeStarNum(3);
                }
                else
                {
                    ChangeStarNum(2);
                }
            }
        }
    }

    /// <summary>
    /// Fills both task texts and shows each tick only for a task TaskManager marks as finished.
    /// </summary>
    void ShowTask()
    {
        taskLabel1.text = Task.Getinstance().LevelTaskLabel(1);
        taskLabel2.text = Task.Getinstance().LevelTaskLabel(2);
        if (TaskManager._instance.isFinshTask1)
        {
            taskOKobj1.SetActive(true);
        }
        else
        {
            taskOKobj1.SetActive(false);
        }
        if (TaskManager._instance.isFinshTask2)
        {
            taskOKobj2.SetActive(true);
        }
        else
        {
            taskOKobj2.SetActive(false);
        }
    }

    void ShowRunDistance()
    {
        distanceLabel.text = GameManager.GetInstance().RunDistance + "";
    }

    /// <summary>
    /// Win reward: with PLAY_LEVEL 3, both tasks give 10+3+(6+3)*2 = 31, one task gives 10+3+6+3 =
    /// 22, none gives 13. The run's MomentCoinNum is then scaled and added, shown as "reward+coins"
    /// and credited in full.
    /// </summary>
    void ShowCoinNum(bool _isWin)
    {
        if (_isWin)
        {
            if (TaskManager._instance.isFinshTask1 && TaskManager._instance.isFinshTask2)
            {
                jiangliNum = jiangliCoinNum[0] + GameManager.GetInstance().PLAY_LEVEL + (jiangliCoinNum[1] + GameManager.GetInstance().PLAY_LEVEL) * 2;
            }
            else
           if (TaskManager._instance.isFinshTask1 || TaskManager._instance.isFinshTask2)
            {
                jiangliNum = jiangliCoinNum[0] + GameManager.GetInstance().PLAY_LEVEL + jiangliCoinNum[1] + GameManager.GetInstance().PLAY_LEVEL;
            }
            else
            {
                jiangliNum = jiangliCoinNum[0] + GameManager.GetInstance().PLAY_LEVEL;
            }
            //符文金币加成
            if (AllPlayerValue.GetInstance().fuwen_coinAdd)
            {
                //如果升级
                if (FileData.GetInstance().LoadData("1076").num == 1)
                {
                    // The cast truncates toward zero: 7 coins times 2.2 gives 15.4, so 15 is shown
                    // and credited.
                    coinNumLabel.text = jiangliNum + "+" + (int)(GameManager.GetInstance().MomentCoinNum * 2.2f);
                    GameManager.GetInstance().SetAllCoinNum(jiangliNum + (int)(GameManager.GetInstance().MomentCoinNum * 2.2f));
                }
                else
                {
                    coinNumLabel.text = jiangliNum + "+" + GameManager.GetInstance().MomentCoinNum * 2;
                    GameManager.GetInstance().SetAllCoinNum(jiangliNum + GameManager.GetInstance().MomentCoinNum * 2);
                }

            }
            else
            {
                //如果升级
                if (FileData.GetInstance().LoadData("1076").num == 1)
                {
                    // Same truncation: 7 coins times 1.2 gives 8.
                    coinNumLabel.text = jiangliNum + "+" + (int)(GameManager.GetInstance().MomentCoinNum * 1.2f);
                    GameManager.GetInstance().SetAllCoinNum(jiangliNum + (int)(GameManager.GetInstance().MomentCoinNum * 1.2f));
                }
                else
                {
                    coinNumLabel.text = jiangliNum + "+" + GameManager.GetInstance().MomentCoinNum;
                    GameManager.GetInstance().SetAllCoinNum(jiangliNum + GameManager.GetInstance().MomentCoinNum);
                }
            }

        }
        else
        {
            // A loss shows zero for both parts and credits no coins.
            coinNumLabel.text = 0 + "+" + 0;
        }

    }

    #endregion


    /// <summary>
    /// Stores the star count only when it beats the saved one, so a replay with fewer stars never
    /// lowers the record.
    /// </summary>
    void ChangeStarNum(int _starNum)
    {
        if (FileData.GetInstance().LoadData(starID).num < _starNum)
        {
            FileData.GetInstance().WriteData(starID, _starNum);
        }
    }


    /// <summary>
    /// Public so it can be triggered from outside this class; it plays the clip keyed "星星" on the
    /// first star's AudioSource.
    /// </summary>
    public  void PlaySound()
    {
        SoundManager._instance.Play("星星", audios);
    }

    #region 上进模式

    void ShowBest()
    {
        // The best distance is stored under "1053"; a run that goes further replaces it.
        if (GameManager.GetInstance().RunDistance > FileData.GetInstance().LoadData("1053").num)
        {
            FileData.GetInstance().WriteData("1053", GameManager.GetInstance().RunDistance);
        }
        bestRunDistance.text = FileData.GetInstance().LoadData("1053").num + "";
    }

    /// <summary>
    /// Shows the current run distance as plain text.
    /// </summary>
    void ShowNow()
    {
        nowDistance.text = GameManager.GetInstance().RunDistance + "";
        //另存本地-被task调用
        Task.Getinstance().shangjin_runDistance = GameManager.GetInstance().RunDistance;
    }

    /// <summary>
    /// ShangJin reward is only the run's coins, scaled the same way as the GuanKa bonus (times 2.2
    /// or 2 with the rune bonus, times 1.2 or 1 without, by whether "1076" is 1), then credited,
    /// displayed and copied into Task.shangjin_coinNum.
    /// </summary>
    void ShowCoinNum()
    {
        //符文金币加成
        if (AllPlayerValue.GetInstance().fuwen_coinAdd)
        {
            //如果升级
            if (FileData.GetInstance().LoadData("1076").num == 1)
            {
                // 10 coins here give (int)22.0 = 22 credited; the same product is recomputed for
                // the label and for Task so all three match.
                GameManager.GetInstance().SetAllCoinNum((int)(GameManager.GetInstance().MomentCoinNum * 2.2f));
                getCoinNum_shangjin.text = (int)(GameManager.GetInstance().MomentCoinNum * 2.2f) + "";
                Task.Getinstance().shangjin_coinNum = (int)(GameManager.GetInstance().MomentCoinNum * 2.2f);
            }
            else
            {
                GameManager.GetInstance().SetAllCoinNum(GameManager.GetInstance().MomentCoinNum * 2);
                getCoinNum_shangjin.text = GameManager.GetInstance().MomentCoinNum * 2 + "";
                Task.Getinstance().shangjin_coinNum = GameManager.GetInstance().MomentCoinNum * 2;
            }
        }
        else
        {
            //如果升级
            if (FileData.GetInstance().LoadData("1076").num == 1)
            {
                GameManager.GetInstance().SetAllCoinNum((int)(GameManager.GetInstance().MomentCoinNum * 1.2f));
                getCoinNum_shangjin.text = (int)(GameManager.GetInstance().MomentCoinNum * 1.2f) + "";
                Task.Getinstance().shangjin_coinNum = (int)(GameManager.GetInstance().MomentCoinNum * 1.2f);
            }
            else
            {
                // With no bonus and no upgrade the raw run coins pass through unchanged.
                GameManager.GetInstance().SetAllCoinNum(GameManager.GetInstance().MomentCoinNum);
                getCoinNum_shangjin.text = GameManager.GetInstance().MomentCoinNum + "";
                Task.Getinstance().shangjin_coinNum = GameManager.GetInstance().MomentCoinNum;
            }
        }
    }

    /// <summary>
    /// Shows the player level as a multiplier, so level 4 reads "x4".
    /// </summary>
    void ShowAddScore()
    {
        //等级-分数
        scoreAdd_shangjin.text = "x" + GameManager.GetInstance().GetPlayerLv();
    }

    #endregion

}
