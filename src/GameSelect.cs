using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// UI选择.
/// </summary>
public class GameSelect : MonoBehaviour {
    /// <summary>
    /// 游戏ui类型.
    /// </summary>
    public GameUItype gameUItype = GameUItype.gameUI;

    /// <summary>
    /// Set in Awake to the instance that woke most recently; nothing in this class clears it when
    /// the object is destroyed in BackToUI or BackToStore.
    /// </summary>
    public static GameSelect _instance;

    /// <summary>
    /// Seconds gathered by Des; it restarts at 0 each time it passes 5, so unused assets are
    /// unloaded at roughly five-second intervals.
    /// </summary>
    private float timer;

    /// <summary>
    /// 无尽模式三个按钮.
    /// </summary>
    public GameObject []gameBtnArrays;
    /// <summary>
    /// 开始购买两个按钮.
    /// </summary>
    public GameObject []startBuyArrays1;
	/// <summary>
    /// 上进两个按钮.
    /// </summary>
    public GameObject []startBuyArrays2;
   /// <summary>
   /// 开始购买最后的按钮.
   /// </summary>
    public GameObject[] startBuyArrays3;
    /// <summary>
    /// 购买金币按钮.
    /// </summary>
    public GameObject []buyCoinArrays;
    /// <summary>
    /// 暂停按钮1.
    /// </summary>
    public GameObject []stopBtnArrays1;
    /// <summary>
    /// 暂停按钮2.
    /// </summary>
    public GameObject []stopBtnArrays2;
    /// <summary>
    /// 暂停按钮3.
    /// </summary>
    public GameObject []stopBtnArrays3;
    /// <summary>
    /// 复活按钮.
    /// </summary>
    public GameObject []fuhuoBtnArrays;
    /// <summary>
    /// 结算按钮1.
    /// </summary>
    public GameObject[] overBtnArrays1;
    /// <summary>
    /// 接算按钮2.
    /// </summary>
    public GameObject[] overBtnArrays2;
    /// <summary>
    /// 打开宝箱1.
    /// </summary>
    public GameObject []openCardsBtnArray1;
    /// <summary>
    /// 打开宝箱2.
    /// </summary>
    public GameObject[] openCardsBtnArray2;
    /// <summary>
    /// 打开宝箱3.
    /// </summary>
    public GameObject[] openCardsBtnArray3;
    /// <summary>
    /// 打开宝箱4.
    /// </summary>
    public GameObject[] openCardsBtnArray4;
    /// <summary>
    /// 达成按钮.
    /// </summary>
    public GameObject[] dachengBtnArrays;
    /// <summary>
    /// Indices 0 to 3 are the skip buttons for the four ShangJin tasks on the tiSheng screen and
    /// index 4 is its close button; TishengUI parks the cursor on index 4 for any row that has no
    /// skip button.
    /// </summary>
    public GameObject[] tishengBtnArrays;
    /// <summary>
    /// Index 0 is the prompt's confirm button, handled by ClickSure, and index 1 its cancel button,
    /// handled by ClickSureClose; Tishi cycles between just these two.
    /// </summary>
    public GameObject[] tishiBtnArrays;
    /// <summary>
    /// 购买符文.
    /// </summary>
    public GameObject[] fuwenBtnArrays1;
    /// <summary>
    /// 购买符文.
    /// </summary>
    public GameObject[] fuwenBtnArrays2;
    /// <summary>
    /// 购买符文.
    /// </summary>
    public GameObject[] fuwenBtnArrays3;
    /// <summary>
    /// 符文默认位置数组1.
    /// </summary>
    public GameObject[] fuwenBtnPos1Array;
    /// <summary>
    /// 符文默认位置数组2.
    /// </summary>
    public GameObject[] fuwenBtnPos2Array;
    /// <summary>
    /// 碰撞体名字.
    /// </summary>
    private string collider_Name;

    //符文ID.
    string[] dataFuwenID;

    public int openCardAdd;

    /// <summary>
    /// 赠送钻石飞向的位置.
    /// </summary>
    public Transform zdMovetoTrans;
    /// <summary>
    /// 购买物品数量 1为横 2为竖.
    /// </summary>
    private int numBtnshu;
    /// <summary>
    /// 横向数量.
    /// </summary>
    private int numBtnHeng;

    /// <summary>
    /// 增加金币界面弹出来的地方.
    /// </summary>
    private int addCoinFrom;

    /// <summary>
    /// 购买后返回哪一个界面.
    /// </summary>
    private int fromBtnNum;

    /// <summary>
    /// 购买后返回哪一个界面.
    /// </summary>
    private int fromBtnNum2;

    /// <summary>
    /// 用于计数.
    /// </summary>
    private float publicTimer;

    /// <summary>
    /// 提示界面来自哪一个界面.
    /// </summary>
    private int showtishiFrom;

    /// <summary>
    /// 是否显示全部领取按钮.
    /// </summary>
    [HideInInspector]
    public bool isShowTakeAll;

    /// <summary>
    /// 是否已经选择翻牌.
    /// </summary>
    [HideInInspector]
    public bool isHaveSelect;

    /// <summary>
    /// 被选择的卡片数.
    /// </summary>
    [HideInInspector]
    public int selectCardNum;

    /// <summary>
    /// 选择界面是否隐藏.
    /// </summary>
    private bool isHide;

    /// <summary>
    /// 是否关闭按钮1.
    /// </summary>
    [HideInInspector]
    public bool isCloseBtn1;
    /// <summary>
    /// 是否关闭按钮2.
    /// </summary>
    [HideInInspector]
    public bool isCloseBtn2;
    /// <summary>
    /// 是否关闭按钮3.
    /// </summary>
    [HideInInspector]
    public bool isCloseBtn3;
    /// <summary>
    /// 是否关闭按钮4.
    /// </summary>
    [HideInInspector]
    public bool isCloseBtn4;

    /// <summary>
    /// 暂停界面需要现实的按钮object.
    /// </summary>
    private GameObject kongObj;

    /// <summary>
    /// 购买物品的名字.
    /// </summary>
    private string buyName;

    /// <summary>
    /// 购买物品后得到金币的数量.
    /// </summary>
    private int buyCoinNum;

    /// <summary>
    /// 跳过界面冲刺特效.
    /// </summary>
    private GameObject tiaoguoEffectObj;

    /// <summary>
    /// 是否出现了跳过的特效.
    /// </summary>
    private bool isHaveTiaoguoEffect;

    /// <summary>
    /// UI声音.
    /// </summary>
    private AudioSource selectAudio;


    /// <summary>
    /// 去掉是否需要播放紧急准备采购音效.
    /// </summary>
    [HideInInspector]
    public bool isCloseJishiSound;

    /// <summary>
    /// 卡片是否可以点击.
    /// </summary>
    [HideInInspector]
    public bool isCanClickPai;


    /// <summary>
    /// 道具次数.
    /// </summary>
    int daojujishuNum;


    /// <summary>
    /// 是否已经购买复活.
    /// </summary>
    private bool isHaveFuhuo;

    /// <summary>
    /// Counts revives taken or offered through this instance; ClickFufuo raises it and reads it to
    /// choose which paid revive the prompt offers next.
    /// </summary>
    private int fuhuoNum;

    public int FuhuoNum {
        get {
            return this.fuhuoNum;
        }
        set {
            this.fuhuoNum = value;
        }
    }


    /// <summary>
    /// 宝箱字典.
    /// </summary>
    private Dictionary<int, GameObject> zidian = new Dictionary<int, GameObject>();

    /// <summary>
    /// Awake runs before the Start of objects loaded with the scene, so _instance and selectAudio
    /// are ready before any Start can use them; selectAudio is this object's AudioSource, which
    /// plays the click and move sounds.
    /// </summary>
    private void Awake() {
        _instance = this;
        this.selectAudio = base.GetComponent<AudioSource>();
    }
    // Use this for initialization
    void Start () {
        // Rune record ids in the order of the slot values that ZhuangBei writes: value n stands
        // for dataFuwenID[n - 1]. For example, ClickFuwenJinbijiabei's value 1 maps to "1054" and
        // ClickFuwenJiasuqi's 15 maps to "1068". Reordering this list changes which rune
        // ClickFuwenKong1 to ClickFuwenKong6 hand back when a slot is emptied.
        dataFuwenID = new string[] {
            "1054", "1055", "1058","1061","1064",
            "1056", "1059", "1062","1065",
            "1057", "1060", "1063","1066","1067","1068",
        };

        // The UI singleton's IsUI flag is cleared as this scene starts.
        UI.GetInstance().IsUI = false;

        // Cards stay unpickable until ShowSelect allows them, 3.5 seconds after the card screen
        // first opens.
        this.isCanClickPai = false;

        this.isCloseJishiSound = false;

        // Idle has no handler of its own; Update's default branch keeps the cursor on
        // gameBtnArrays[0] while this state lasts.
        this.gameUItype = GameUItype.Idle;

        // Both cursor indices start at 0.
        this.InItSelect();

        // The run starts at the pre-run shop, the only way out of Idle; play waits until it closes.
        GameManager.GetInstance().game_State = GameManager.Game_State.Stop;
        GameUIManager._instance.ShowStartBuy(true);
    }
	
	// Update is called once per frame
	void Update () {

        // Per-frame work before the screen switch, in this order: periodic asset unloading,
        // arrow-key sounds, copying the task records into TaskManager, clearing the skip effect,
        // then copying TaskManager's flags into isCloseBtn1 to isCloseBtn4. ShowDangqianTask has
        // to run before PanduanShangjinTask so that a record written by a skip purchase hides its
        // button on the very next frame, not two frames later.
        this.Des();

        this.MoveSelectSound();

        /// <summary>
        /// 显示当前任务类型.
        /// </summary>
        this.ShowDangqianTask();

        /// <summary>
        /// 销毁跳过的特效.
        /// </summary>
        this.DestroyTiaoguoEffect();

        /// <summary>
        /// 判断上进任务是否完成.
        /// </summary>
        this.PanduanShangjinTask();

        // At most one screen handler runs per frame. A handler that changes gameUItype takes
        // effect from the next frame, so the new screen never sees the key press that opened it.
        switch (this.gameUItype) {
            case GameUItype.gameUI:
                this.GameUI();
                break;
            case GameUItype.startBuyUI:
                this.StartBuyUI();
                break;
            case GameUItype.fuHuoUI:
                // Forced on every frame while the revive screen is up, so the run stays stopped
                // until Fuhuo sets Play and changes the state.
                GameManager.GetInstance().game_State = GameManager.Game_State.Stop;
                this.FuhuoUI();
                break;
            case GameUItype.overUI:
                this.OverUI();
                break;
            case GameUItype.stopUI:
                // StopUI runs before ShowTiaoguoBtn rebuilds zidian, so it navigates the map built
                // on the previous frame. The tiSheng screen fills the same dictionary with its own
                // buttons.
                this.StopUI();

                /// <summary>
                /// 判断是否需要显示按钮.
                /// </summary>
                this.ShowTiaoguoBtn();

                /// <summary>
                /// 判断是否需要显示按钮.
                /// </summary>
                this.ISshowTiaoguoBtn();
                break;
            case GameUItype.tiShengUI:
                // Same order as the pause screen: TishengUI reads zidian before
                // ShowTishengTiaoguoBtn refills it with tishengBtnArrays entries for this frame.
                this.TishengUI();

                /// <summary>
                /// 判断是否需要显示按钮.
                /// </summary>
                this.ShowTishengTiaoguoBtn();

                /// <summary>
                /// 判断是否需要显示按钮.
                /// </summary>
                this.ISshowTishengBtn();
                break;
            case GameUItype.daChengUI:
                this.DachengUI();
                break;
            case GameUItype.buyCoinUI:
                /// <summary>
                /// 防止状态错乱，因为有时候购买界面弹出来了， 则在后面这个界面会自动返回游戏状态.
                /// </summary>
                GameManager.GetInstance().game_State = GameManager.Game_State.Stop;
                this.BuyCoinUI();
                break;
            case GameUItype.openCarsUI:
                this.OpenCardsUI();
                break;
            case GameUItype.xinshouYindao:
                this.ShowYindao();
                break;
            case GameUItype.tishiUI:
                this.Tishi();
                break;
            case GameUItype.buyDaojuUI:
                // The rune panel moves the cursor onto a slot marker and then acts on
                // collider_Name, which OnTriggerEnter and OnTriggerStay set from the button
                // collider that the cursor overlaps.
                this.MoveForFuwen();

                this.ClickAllFuwenBtn();
                break;
            default:
                // Reached in the Idle state, which Start and InItRun set; the cursor rests on the
                // first in-game button until a screen takes over.
                this.transform.position = this.gameBtnArrays[0].transform.position;
                break;
        }
    }



    /// <summary>
    /// Adds each frame's time; once more than 5 seconds have gathered, the counter restarts at 0
    /// and Resources.UnloadUnusedAssets is started. At 60 frames per second this happens about
    /// every 300 frames.
    /// </summary>
    private void Des() {
        this.timer += Time.deltaTime;
        if (this.timer > 5f) {
            timer = 0;

            Resources.UnloadUnusedAssets();
        }
    }

    /// <summary>
    /// 初始化选择.
    /// </summary>
    public void InItSelect() {
        // Puts the cursor on the first button of whatever screen comes next. Callers that need
        // another starting button must set the indices after this call, because anything set
        // before it is overwritten, as in ClickFuwenCoin and OverTisheng.
        this.numBtnHeng = 0;
        this.numBtnshu = 0;
    }

    public void SetSelectStore() {
        // Selects column 1 of row 0, which on the in-game screen is gameBtnArrays[1], the button
        // that BuyQingPing serves.
        this.numBtnHeng = 1;
        this.numBtnshu = 0;
    }

    /// <summary>
    /// 游戏主界面.
    /// </summary>
    private void GameUI() {
        // Only the left arrow moves here, cycling 0, 1, 2 and back to 0; MoveSelectSound likewise
        // plays its move sound only for the left arrow while the game is in Play.
        if (Input.GetKeyDown(KeyCode.LeftArrow)) {
            this.numBtnHeng++;
            if (this.numBtnHeng > 2)
                this.numBtnHeng = 0;
        }
        // The cursor object itself is moved onto the chosen button; the Enter handling below picks
        // the action by comparing positions, not by reading numBtnHeng.
        this.transform.position = this.gameBtnArrays[this.numBtnHeng].transform.position;
        this.publicTimer += Time.deltaTime;
        // publicTimer gives a 0.5-second guard after a screen change, so the Enter or Escape that
        // closed the previous screen cannot also act here. It restarts on each accepted Enter,
        // which also spaces out repeated purchases.
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                if (this.gameBtnArrays[0].transform.position == this.transform.position) {
                    this.BuyDaoju();
                }
                if (this.gameBtnArrays[1].transform.position == this.transform.position) {
                    this.BuyQingPing();
                }
                if (this.gameBtnArrays[2].transform.position == this.transform.position) {
                    this.BuyHuDun();
                }
            }

            // Escape asks for the pause screen, subject to ClickStop's distance and state checks.
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.ClickStop();
            }
        }
    }
    /// <summary>
    /// 购买强平.
    /// </summary>
    public void BuyQingPing() {
        SoundManager._instance.Play("购买", this.selectAudio);
        // A stored item is used first; otherwise 1500 coins are charged, and only this coin path
        // raises Task's shangjin_usedaojuNum counter. Both paths spawn effectArrays[0] at the
        // origin and call QingpingNpc.
        if (GameManager.GetInstance().QingpingNum >= 1) {
            this.numBtnHeng = 1;
            GameManager.GetInstance().QingpingNum = -1;
            Instantiate(PlayerManager._instance.effectArrays[0], new Vector3(0, 0, 0), Quaternion.identity);
            BackGroundManager._instance.QingpingNpc();
        } else if (GameManager.GetInstance().GetAllCoinNum() >= 1500) {
            this.numBtnHeng = 1;
            GameManager.GetInstance().SetAllCoinNum(-1500);
            Task.Getinstance().shangjin_usedaojuNum++;
            Instantiate(PlayerManager._instance.effectArrays[0], new Vector3(0, 0, 0), Quaternion.identity);
            BackGroundManager._instance.QingpingNpc();
        }else {
            // Short of coins, the coin shop opens with addCoinFrom 2 and fromBtnNum 1. When it
            // closes, CloseBuyCoin uses these to return to this screen with the cursor back on
            // this button and game_State set to Play.
            GameUIManager._instance.ShowBuyCoin(true);
            this.addCoinFrom = 2;
            this.fromBtnNum = 1;
            this.gameUItype = GameUItype.buyCoinUI;
            this.InItSelect();
        }
    }
    /// <summary>
    /// 点击护盾.
    /// </summary>
    public void BuyHuDun() {
        SoundManager._instance.Play("购买", this.selectAudio);
        // Same order as BuyQingPing: a stored shield first, then 800 coins, otherwise the coin
        // shop. Using the shield sets PlayerManager.isUseHuDun and activates the player's child
        // object named effect; Transform.Find returns null if that child is missing.
        if (GameManager.GetInstance().HuDunNum >= 1) {
            this.numBtnHeng = 2;
            PlayerManager._instance.isUseHuDun = true;
            GameManager.GetInstance().HuDunNum = -1;
            GameManager.GetInstance().Player.transform.Find("effect").gameObject.SetActive(true);
        } else if (GameManager.GetInstance().GetAllCoinNum() >= 800) {
            this.numBtnHeng = 2;
            GameManager.GetInstance().SetAllCoinNum(-800);
            Task.Getinstance().shangjin_usedaojuNum++;
            PlayerManager._instance.isUseHuDun = true;
            GameManager.GetInstance().Player.transform.Find("effect").gameObject.SetActive(true);
        }
        else {
            // fromBtnNum 2 brings the cursor back to the shield button when the coin shop closes.
            GameUIManager._instance.ShowBuyCoin(true);
            this.addCoinFrom = 2;
            this.fromBtnNum = 2;
            this.gameUItype = GameUItype.buyCoinUI;
            this.InItSelect();
        }
    }

    /// <summary>
    /// 点击道具.
    /// </summary>
    private void BuyDaoju() {
        SoundManager._instance.Play("购买", this.selectAudio);
        // Opens the rune panel; unlike the pause screen, game_State is not changed here.
        GameUIManager._instance.ShowBuyDaoju(true);

        // From here Update runs MoveForFuwen and ClickAllFuwenBtn every frame, until
        // ClickFuwenClose returns to gameUI or ClickFuwenCoin switches to the coin shop.
        this.gameUItype = GameUItype.buyDaojuUI;

        this.InItSelect();
    }

    /// <summary>
    /// 点击暂停.
    /// </summary>
    public void ClickStop() {
        // Pausing is refused near the end of the run. With an end distance of 1000, GuanKa pauses
        // only below 980, while ShangJin pauses up to and including 980 and also requires
        // game_State to be Play.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa) {
            /// <summary>
            /// 无尽模式给结束边界线留余量20f.
            /// </summary>
            if (GameManager.GetInstance().RunDistance < GameManager.GetInstance().GetEndDistance() - 20) {
                GameManager.GetInstance().game_State = GameManager.Game_State.Stop;
                // The pause screen opens on index 0, and publicTimer restarts so Enter waits 0.5
                // seconds there.
                this.gameUItype = GameUItype.stopUI;

                this.InItSelect();
                GameUIManager._instance.ShowStop(true);
                this.publicTimer = 0;
            }
        }
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
            if (GameManager.GetInstance().RunDistance <= GameManager.GetInstance().GetEndDistance() - 20 && GameManager.GetInstance().game_State == GameManager.Game_State.Play) {
                GameManager.GetInstance().game_State = GameManager.Game_State.Stop;
                this.gameUItype = GameUItype.stopUI;

                this.InItSelect();
                GameUIManager._instance.ShowStop(true);
                this.publicTimer = 0;
            }
        }
    }


    /// <summary>
    /// 移动购买时符文选择.
    /// </summary>
    private void MoveForFuwen() {
        // numBtnHeng picks one of four columns: 0 is the first rune list (rows 0 to 3 at
        // fuwenBtnPos1Array), 1 the second list (fuwenBtnPos2Array), and 2 and 3 the single
        // buttons fuwenBtnArrays3[1] and fuwenBtnArrays3[0]. In a list column, Up at row 0 keeps
        // the cursor there and scrolls the list instead.
        if (Input.GetKeyDown(KeyCode.UpArrow)) {
            switch (this.numBtnHeng) {
                case 0:
                    this.numBtnshu--;
                    if (this.numBtnshu < 0) {
                        this.numBtnshu = 0;

                        for (int i = 0; i < this.fuwenBtnArrays1.Length; i++) {
                            // Scrolling moves every item down 95 units, and an item that drops
                            // below -1330 jumps to 0. On a 95-unit grid starting at 0, -1330 is 14
                            // steps down, so the 15 places from 0 to -1330 form a ring: an item at
                            // -1330 goes to -1425 and is reset to 0.
                            this.fuwenBtnArrays1[i].transform.localPosition = this.fuwenBtnArrays1[i].transform.localPosition - new Vector3(0, 95f, 0);
                            if (this.fuwenBtnArrays1[i].transform.localPosition.y < -1330) {
                                this.fuwenBtnArrays1[i].transform.localPosition = new Vector3(0, 0, 0);
                            }
                        }
                    }
                    break;
                case 1:
                    this.numBtnshu--;
                    if (this.numBtnshu < 0) {
                        this.numBtnshu = 0;

                        for (int i = 0; i < this.fuwenBtnArrays2.Length; i++) {
                            this.fuwenBtnArrays2[i].transform.localPosition = this.fuwenBtnArrays2[i].transform.localPosition - new Vector3(0, 95f, 0);
                            // The second list wraps at -475, which is 5 steps of 95, so its places
                            // from 0 to -475 form a ring of 6.
                            if (this.fuwenBtnArrays2[i].transform.localPosition.y < -475) {
                                this.fuwenBtnArrays2[i].transform.localPosition = new Vector3(0, 0, 0);
                            }
                        }
                    }
                    break;
                case 2:
                    // In the two button columns, Up toggles between columns 2 and 3 and resets the
                    // row to 0.
                    this.numBtnHeng = 3;
                    this.numBtnshu = 0;
                    break;
                case 3:
                    this.numBtnHeng = 2;
                    this.numBtnshu = 0;
                    break;
                default:
                    break;
            }
        }

        if (Input.GetKeyDown(KeyCode.DownArrow)) {
            switch (this.numBtnHeng) {
                case 0:
                    this.numBtnshu++;
                    // Down past row 3 holds the cursor at row 3 and scrolls the first list up by
                    // 95. An item rising above 0 jumps to -1330, the bottom of the same ring, so
                    // an item at 0 becomes 95 and is moved to -1330.
                    if (this.numBtnshu > 3) {
                        this.numBtnshu = 3;

                        for (int i = 0; i < this.fuwenBtnArrays1.Length; i++) {
                            this.fuwenBtnArrays1[i].transform.localPosition = this.fuwenBtnArrays1[i].transform.localPosition + new Vector3(0, 95f, 0);
                            if (this.fuwenBtnArrays1[i].transform.localPosition.y > 0) {
                                this.fuwenBtnArrays1[i].transform.localPosition = new Vector3(0, -1330f, 0);
                            }
                        }
                    }
                    break;
                case 1:
                    this.numBtnshu++;
                    if (this.numBtnshu > 3) {
                        this.numBtnshu = 3;

                        for (int i = 0; i < this.fuwenBtnArrays2.Length; i++) {
                            this.fuwenBtnArrays2[i].transform.localPosition = this.fuwenBtnArrays2[i].transform.localPosition + new Vector3(0, 95f, 0);
                            // The same upward scroll for the second list, with -475 as the bottom
                            // of its ring.
                            if (this.fuwenBtnArrays2[i].transform.localPosition.y > 0) {
                                this.fuwenBtnArrays2[i].transform.localPosition = new Vector3(0, -475, 0);
                            }
                        }
                    }
                    break;
                case 2:
                    // From the button columns, Down leads back into a list: column 2 goes to list
                    // column 1 and column 3 to list column 0, both at row 0.
                    this.numBtnHeng = 1;
                    this.numBtnshu = 0;
                    break;
                case 3:
                    this.numBtnHeng = 0;
                    this.numBtnshu = 0;
                    break;
                default:
                    break;
            }
        }

        // Left and Right cycle through the four columns 0 to 3 and around, resetting the row to 0
        // so that a list column opens at its top slot marker.
        if (Input.GetKeyDown(KeyCode.LeftArrow)) {
            switch (this.numBtnHeng) {
                case 0:
                    this.numBtnHeng = 3;
                    this.numBtnshu = 0;
                    break;
                case 1:
                    this.numBtnHeng = 0;
                    this.numBtnshu = 0;
                    break;
                case 2:
                    this.numBtnHeng = 1;
                    this.numBtnshu = 0;
                    break;
                case 3:
                    this.numBtnHeng = 2;
                    this.numBtnshu = 0;
                    break;
                default:
                    break;
            }
        }

        if (Input.GetKeyDown(KeyCode.RightArrow)) {
            switch (this.numBtnHeng) {
                case 0:
                    this.numBtnHeng = 1;
                    this.numBtnshu = 0;
                    break;
                case 1:
                    this.numBtnHeng = 2;
                    this.numBtnshu = 0;
                    break;
                case 2:
                    this.numBtnHeng = 3;
                    this.numBtnshu = 0;
                    break;
                case 3:
                    this.numBtnHeng = 0;
                    this.numBtnshu = 0;
                    break;
                default:
                    break;
            }
        }

        // The cursor parks on a fixed slot marker, not on a rune button. Which rune sits under the
        // marker after scrolling is learned through the trigger callbacks and collider_Name.
        switch (this.numBtnHeng) {
            case 0:
                this.transform.position = this.fuwenBtnPos1Array[this.numBtnshu].transform.position;
                break;
            case 1:
                this.transform.position = this.fuwenBtnPos2Array[this.numBtnshu].transform.position;
                break;
            case 2:
                this.transform.position = this.fuwenBtnArrays3[1].transform.position;
                break;
            case 3:
                this.transform.position = this.fuwenBtnArrays3[0].transform.position;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 点击购买道具.
    /// </summary>
    private void ClickAllFuwenBtn() {
        // publicTimer is only ever reset to 0 or increased, and this state does not advance it, so
        // this check passes and the rune panel takes Enter with no delay.
        if (this.publicTimer >= 0) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                // The action comes from collider_Name, the name of the last collider the cursor
                // entered or stayed in. The name is replaced, not cleared, when the cursor moves
                // off a collider. Each button object's name must match one of these cases exactly,
                // including its spelling.
                switch (this.collider_Name) {
                    case "BtnFuwenAddCoin":
                        this.ClickFuwenCoin();
                        break;
                    case "BtnFuwenClose":
                        this.ClickFuwenClose();
                        break;
                    case "btn-jinbijiabei":
                        this.ClickFuwenJinbijiabei();
                        break;
                    case "btn-chujishesu":
                        this.ClickFuwenChujishesu();
                        break;
                    case "btn-chujihuoli":
                        this.ClickFuwenChujihuoli();
                        break;
                    case "btn-chujidanjia":
                        this.ClickFuwenChujidanjia();
                        break;
                    case "btn-mianfeidanyao":
                        this.ClickFuwenMianfeidanyao();
                        break;
                    case "btn-zhongjishesu":
                        this.ClickFuwenZhongjishesu();
                        break;
                    case "btn-zhongjihuoli":
                        this.ClickFuwenZhongjihuoli();
                        break;
                    case "btn-zhongjidanjuia":
                        this.ClickFuwenZhongjidanjia();
                        break;
                    case "btn-jinbicitie":
                        this.ClickFuwenCitie();
                        break;
                    case "btn-gaojishesu":
                        this.ClickFuwenGaojioshesu();
                        break;
                    case "btn-gaojihuoli":
                        this.ClickFuwenGaojihuoli();
                        break;
                    case "btn-gaojidanjia":
                        this.Gaojidanjia();
                        break;
                    case "btn-wangyuanjing":
                        this.ClickFuwenWangyuanjing();
                        break;
                    case "btn-saoleiqi":
                        this.ClickFuwenSaoleiqi();
                        break;
                    case "btn-jiasuqi":
                        this.ClickFuwenJiasuqi();
                        break;
                    case "btn-zhuangbei1":
                        this.ClickFuwenKong1();
                        break;
                    case "btn-zhuangbei2":
                        this.ClickFuwenKong2();
                        break;
                    case "btn-zhuangbei3":
                        this.ClickFuwenKong3();
                        break;
                    case "btn-zhuangbei4":
                        this.ClickFuwenKong4();
                        break;
                    case "btn-zhuangbei5":
                        this.ClickFuwenKong5();
                        break;
                    case "btn-zhuangbei6":
                        this.ClickFuwenKong6();
                        break;
                    default:
                        break;
                }
            }
            // Escape closes the panel the same way the close button does.
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.ClickFuwenClose();
            }
        }
    }


    /// <summary>
    /// 装备符文.
    /// </summary>
    private void ZhuangBei(int _jiage,string _fuwenID,int _num) {
        // A rune's own record reads 0 when not owned, 1 when owned, and 2 shows the
        // already-equipped message. If not owned, the rune is bought for _jiage coins, or the coin
        // shop opens. If owned, _num goes into the first free slot record: 1098 and 1099 first,
        // then 1100 to 1103, each only when its unlock record 1094 to 1097 is 1.
        if (FileData.GetInstance().LoadData(_fuwenID).num == 0) {
            if (GameManager.GetInstance().GetAllCoinNum() >= _jiage) {
                GameUIManager._instance.ShowTishiMessage("购买成功");
                GameManager.GetInstance().SetAllCoinNum(-_jiage);
                // Ownership is stored as 1 without equipping, so a second confirm on the same rune
                // is needed to place it in a slot.
                FileData.GetInstance().WriteData(_fuwenID, 1);
            } else {
                GameUIManager._instance.ShowTishiMessage("金币不足");
                /// <summary>
                /// 弹出金币购买界面.
                /// </summary>
                this.ClickFuwenCoin();
            }
        } else if (FileData.GetInstance().LoadData(_fuwenID).num == 1) {
            if (FileData.GetInstance().LoadData("1098").num == 0) {
                // Example: with 1098 and 1099 holding runes, 1094 at 1 and 1100 at 0, equipping
                // through ClickFuwenCitie writes 9 into 1100.
                FileData.GetInstance().WriteData("1098", _num);
            } else if (FileData.GetInstance().LoadData("1099").num == 0) {
                FileData.GetInstance().WriteData("1099", _num);
            } else if (FileData.GetInstance().LoadData("1094").num == 1 && FileData.GetInstance().LoadData("1100").num == 0) {
                FileData.GetInstance().WriteData("1100", _num);
            } else if (FileData.GetInstance().LoadData("1095").num == 1 && FileData.GetInstance().LoadData("1101").num == 0) {
                FileData.GetInstance().WriteData("1101", _num);
            } else if (FileData.GetInstance().LoadData("1096").num == 1 && FileData.GetInstance().LoadData("1102").num == 0) {
                FileData.GetInstance().WriteData("1102", _num);
            } else if (FileData.GetInstance().LoadData("1097").num == 1 && FileData.GetInstance().LoadData("1103").num == 0) {
                FileData.GetInstance().WriteData("1103", _num);
            } else if (FileData.GetInstance().LoadData("1098").num > 0 && FileData.GetInstance().LoadData("1099").num > 0 && FileData.GetInstance().LoadData("1100").num > 0 && FileData.GetInstance().LoadData("1101").num > 0 && FileData.GetInstance().LoadData("1102").num > 0 && FileData.GetInstance().LoadData("1103").num > 0) {
                // The full message needs all six slot records to be non-zero, which means all six
                // slots hold a rune.
                GameUIManager._instance.ShowTishiMessage("装备槽全满，移除后可重新装备");
            } else {
                // Otherwise an unlockable slot is still locked. The row is saved in daojujishuNum
                // before OpenTishiForDaoju's InItSelect zeroes it, so that CloseTishi
                // (showtishiFrom 3) can put the cursor back; buyName "daoju" makes ClickSure call
                // PanduanBuydaoju to buy the next locked slot.
                this.daojujishuNum = this.numBtnshu;
                this.OpenTishiForDaoju("是否购买装备槽");
                this.showtishiFrom = 3;
                this.buyName = "daoju";
            }
        } else if (FileData.GetInstance().LoadData(_fuwenID).num == 2) {
            GameUIManager._instance.ShowTishiMessage("已装备");
        }
    }



    /// <summary>
    /// Opens the coin shop, but only from the rune panel; in any other state it does nothing, so
    /// callers outside buyDaojuUI must switch state first, as PanduanBuydaoju does. The row and
    /// column set below are overwritten by InItSelect, so the shop opens on its first package.
    /// addCoinFrom 5 brings the cursor back to column 3 when the shop closes.
    /// </summary>
    public void ClickFuwenCoin() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.numBtnshu = 1;
            this.numBtnHeng = 0;
            SoundManager._instance.Play("购买", this.selectAudio);
            this.addCoinFrom = 5;
            this.gameUItype = GameUItype.buyCoinUI;
            GameUIManager._instance.ShowBuyCoin(true);
            this.InItSelect();
        }
    }


    /// <summary>
    /// 关闭符文界面.
    /// </summary>
    public void ClickFuwenClose() {
        // Leaves the rune panel for the in-game screen; InItSelect puts the cursor on
        // gameBtnArrays[0], the button that opened the panel.
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            GameUIManager._instance.ShowBuyDaoju(false);
            this.gameUItype = GameUItype.gameUI;
            this.InItSelect();
        }
    }
    /// <summary>
    /// Each rune handler passes a price, the rune's record id and its slot value to ZhuangBei, and
    /// does nothing outside the rune panel state. The slot value must equal the id's 1-based
    /// position in dataFuwenID: here 1 for "1054", priced at 10000.
    /// </summary>
    public void ClickFuwenJinbijiabei() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(10000, "1054", 1);
        }
    }
    /// <summary>
    /// 2888 coins; slot value 2 matches "1055" at dataFuwenID[1].
    /// </summary>
    public void ClickFuwenChujishesu() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(2888, "1055", 2);
        }
    }
    /// <summary>
    /// 2888 coins; slot value 3 matches "1058" at dataFuwenID[2].
    /// </summary>
    public void ClickFuwenChujihuoli() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(2888, "1058", 3);
        }
    }
    public void ClickFuwenChujidanjia() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(2888, "1061", 4);
        }
    }
    /// <summary>
    /// 3000 coins; slot value 5 matches "1064" at dataFuwenID[4].
    /// </summary>
    public void ClickFuwenMianfeidanyao() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(3000, "1064", 5);
        }
    }
    /// <summary>
    /// 6888 coins; slot value 6 matches "1056" at dataFuwenID[5].
    /// </summary>
    public void ClickFuwenZhongjishesu() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(6888, "1056", 6);
        }
    }
    public void ClickFuwenZhongjihuoli() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(6888, "1059", 7);
        }
    }
    public void ClickFuwenZhongjidanjia() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(6888, "1062", 8);
        }
    }
    /// <summary>
    /// 6300 coins; slot value 9 matches "1065" at dataFuwenID[8].
    /// </summary>
    public void ClickFuwenCitie() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(6300, "1065", 9);
        }
    }
    /// <summary>
    /// 28000 coins; slot value 10 matches "1057" at dataFuwenID[9].
    /// </summary>
    public void ClickFuwenGaojioshesu() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(28000, "1057", 10);
        }
    }
    public void ClickFuwenGaojihuoli() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(28000, "1060", 11);
        }
    }
    public void Gaojidanjia() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(28000, "1063", 12);
        }
    }
    /// <summary>
    /// 10000 coins; slot value 13 matches "1066" at dataFuwenID[12].
    /// </summary>
    public void ClickFuwenWangyuanjing() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(10000, "1066", 13);
        }
    }
    public void ClickFuwenSaoleiqi() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            this.ZhuangBei(10000, "1067",  14);
        }
    }
    public void ClickFuwenJiasuqi() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            // Slot value 15 matches "1068", the last entry of dataFuwenID.
            this.ZhuangBei(10000, "1068", 15);
        }
    }

    /// <summary>
    /// 卸载符文.
    /// </summary>
    public void ClickFuwenKong1() {
        // Slot buttons 1 and 2 work on slot records 1098 and 1099, which need no unlock. Pressing
        // an empty slot only shows the equip-first message.
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            if (FileData.GetInstance().LoadData("1098").num > 0) {
                // A slot record holds 0 when empty, otherwise the rune's 1-based position in
                // dataFuwenID, so value 3 maps back to dataFuwenID[2]; the rune's own record is
                // set back to 1 (owned, not equipped) before the slot is cleared.
                FileData.GetInstance().WriteData(this.dataFuwenID[FileData.GetInstance().LoadData("1098").num - 1], 1);
                FileData.GetInstance().WriteData("1098", 0);
            } else {
                GameUIManager._instance.ShowTishiMessage("请先装备");
            }


        }
    }
    /// <summary>
    /// Same as ClickFuwenKong1 for slot record 1099.
    /// </summary>
    public void ClickFuwenKong2() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            if (FileData.GetInstance().LoadData("1099").num > 0) {
                FileData.GetInstance().WriteData(this.dataFuwenID[FileData.GetInstance().LoadData("1099").num - 1], 1);
                FileData.GetInstance().WriteData("1099", 0);
            } else {
                GameUIManager._instance.ShowTishiMessage("请先装备");
            }
        }
    }
    /// <summary>
    /// Slots 3 to 6 first check their unlock record, here 1094. At 0 the slot is locked, and
    /// pressing buys the unlock at once without a confirm prompt: 8800 coins here and in
    /// ClickFuwenKong4, 28000 in ClickFuwenKong5 and ClickFuwenKong6. At 1 it is unlocked, and
    /// pressing empties the paired slot record 1100 and returns its rune to owned.
    /// </summary>
    public void ClickFuwenKong3() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            if (FileData.GetInstance().LoadData("1094").num == 0) {
                /// <summary> 
                /// 弹出购买装备界面.
                /// </summary>
                if (GameManager.GetInstance().GetAllCoinNum() >= 8800) {
                    GameManager.GetInstance().SetAllCoinNum(-8800);
                    FileData.GetInstance().WriteData("1094", 1);
                } else {
                    GameUIManager._instance.ShowTishiMessage("金币不足");
                    /// <summary>
                    /// 弹出金币购买界面.
                    /// </summary>
                    this.ClickFuwenCoin();
                }
            } else if (FileData.GetInstance().LoadData("1094").num == 1) {
                if (FileData.GetInstance().LoadData("1100").num > 0) {
                    // Slot value n becomes dataFuwenID[n - 1] again; a stored 13, for example,
                    // sets "1066" back to 1.
                    FileData.GetInstance().WriteData(this.dataFuwenID[FileData.GetInstance().LoadData("1100").num - 1], 1);
                    FileData.GetInstance().WriteData("1100", 0);
                } else {
                    GameUIManager._instance.ShowTishiMessage("请先装备");
                }
            }
        }
    }
    /// <summary>
    /// Unlock record 1095 pairs with slot record 1101.
    /// </summary>
    public void ClickFuwenKong4() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            if (FileData.GetInstance().LoadData("1095").num == 0) {
                /// <summary> 
                /// 弹出购买装备界面.
                /// </summary>
                if (GameManager.GetInstance().GetAllCoinNum() >= 8800) {
                    GameManager.GetInstance().SetAllCoinNum(-8800);
                    FileData.GetInstance().WriteData("1095", 1);
                } else {
                    GameUIManager._instance.ShowTishiMessage("金币不足");
                    /// <summary>
                    /// 弹出金币购买界面.
                    /// </summary>
                    this.ClickFuwenCoin();
                }
            } else if (FileData.GetInstance().LoadData("1095").num == 1) {
                if (FileData.GetInstance().LoadData("1101").num > 0) {
                    FileData.GetInstance().WriteData(this.dataFuwenID[FileData.GetInstance().LoadData("1101").num - 1], 1);
                    FileData.GetInstance().WriteData("1101", 0);
                } else {
                    GameUIManager._instance.ShowTishiMessage("请先装备");
                }
            }
        }
    }
    /// <summary>
    /// Unlock record 1096 pairs with slot record 1102, at the higher price of 28000.
    /// </summary>
    public void ClickFuwenKong5() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            if (FileData.GetInstance().LoadData("1096").num == 0) {
                /// <summary> 
                /// 弹出购买装备界面.
                /// </summary>
                if (GameManager.GetInstance().GetAllCoinNum() >= 28000) {
                    GameManager.GetInstance().SetAllCoinNum(-28000);
                    FileData.GetInstance().WriteData("1096", 1);
                } else {
                    GameUIManager._instance.ShowTishiMessage("金币不足");
                    /// <summary>
                    /// 弹出金币购买界面.
                    /// </summary>
                    this.ClickFuwenCoin();
                }
            } else if (FileData.GetInstance().LoadData("1096").num == 1) {
                if (FileData.GetInstance().LoadData("1102").num > 0) {
                    FileData.GetInstance().WriteData(this.dataFuwenID[FileData.GetInstance().LoadData("1102").num - 1], 1);
                    FileData.GetInstance().WriteData("1102", 0);
                } else {
                    GameUIManager._instance.ShowTishiMessage("请先装备");
                }
            }
        }
    }
    /// <summary>
    /// Unlock record 1097 pairs with slot record 1103, also 28000.
    /// </summary>
    public void ClickFuwenKong6() {
        if (this.gameUItype == GameUItype.buyDaojuUI) {
            this.publicTimer = 0;
            if (FileData.GetInstance().LoadData("1097").num == 0) {
                /// <summary> 
                /// 弹出购买装备界面.
                /// </summary>
                if (GameManager.GetInstance().GetAllCoinNum() >= 28000) {
                    GameManager.GetInstance().SetAllCoinNum(-28000);
                    FileData.GetInstance().WriteData("1097", 1);
                } else {
                    GameUIManager._instance.ShowTishiMessage("金币不足");
                    /// <summary>
                    /// 弹出金币购买界面.
                    /// </summary>
                    this.ClickFuwenCoin();
                }
            } else if (FileData.GetInstance().LoadData("1097").num == 1) {
                if (FileData.GetInstance().LoadData("1103").num > 0) {
                    FileData.GetInstance().WriteData(this.dataFuwenID[FileData.GetInstance().LoadData("1103").num - 1], 1);
                    FileData.GetInstance().WriteData("1103", 0);
                } else {
                    GameUIManager._instance.ShowTishiMessage("请先装备");
                }
            }
        }
    }

    /// <summary>
    /// 判断是否拥有购买装备.
    /// </summary>
    private void PanduanBuydaoju() {
        // Reached from ClickSure when buyName is "daoju". It buys the first locked slot in the
        // order 1094, 1095, 1096, 1097, at 8800, 8800, 28000 and 28000 coins. If all four already
        // read 1, nothing happens and the prompt stays open.
        if (FileData.GetInstance().LoadData("1094").num == 0) {
            /// <summary> 
            /// 弹出购买装备界面.
            /// </summary>
            if (GameManager.GetInstance().GetAllCoinNum() >= 8800) {
                // CloseTishi runs first so that showtishiFrom 3 returns to the rune panel at the
                // row saved in daojujishuNum.
                this.CloseTishi();
                GameUIManager._instance.ShowTishiMessage("购买成功");
                GameManager.GetInstance().SetAllCoinNum(-8800);
                FileData.GetInstance().WriteData("1094", 1);
            } else {
                GameUIManager._instance.ShowTishiMessage("金币不足");
                // The state must be buyDaojuUI before ClickFuwenCoin runs, since it ignores calls
                // from any other state. So the prompt is hidden here by hand and the state
                // restored before the coin shop opens.
                this.gameUItype = GameUItype.buyDaojuUI;
                GameUIManager._instance.ShowTishi(false);
                this.InItSelect();

                /// <summary>
                /// 弹出金币购买界面.
                /// </summary>
                this.ClickFuwenCoin();
            }
        } else if (FileData.GetInstance().LoadData("1095").num == 0) {
            /// <summary> 
            /// 弹出购买装备界面.
            /// </summary>
            if (GameManager.GetInstance().GetAllCoinNum() >= 8800) {
                this.CloseTishi();
                GameUIManager._instance.ShowTishiMessage("购买成功");
                GameManager.GetInstance().SetAllCoinNum(-8800);
                FileData.GetInstance().WriteData("1095", 1);
            } else {
                GameUIManager._instance.ShowTishiMessage("金币不足");
                this.gameUItype = GameUItype.buyDaojuUI;
                GameUIManager._instance.ShowTishi(false);
                this.InItSelect();

                /// <summary>
                /// 弹出金币购买界面.
                /// </summary>
                this.ClickFuwenCoin();
            }
        } else if (FileData.GetInstance().LoadData("1096").num == 0) {
            /// <summary> 
            /// 弹出购买装备界面.
            /// </summary>
            if (GameManager.GetInstance().GetAllCoinNum() >= 28000) {
                this.CloseTishi();
                GameUIManager._instance.ShowTishiMessage("购买成功");
                GameManager.GetInstance().SetAllCoinNum(-28000);
                FileData.GetInstance().WriteData("1096", 1);
            } else {
                GameUIManager._instance.ShowTishiMessage("金币不足");
                this.gameUItype = GameUItype.buyDaojuUI;
                GameUIManager._instance.ShowTishi(false);
                this.InItSelect();

                /// <summary>
                /// 弹出金币购买界面.
                /// </summary>
                this.ClickFuwenCoin();
            }
        } else if (FileData.GetInstance().LoadData("1097").num == 0) {
            /// <summary> 
            /// 弹出购买装备界面.
            /// </summary>
            if (GameManager.GetInstance().GetAllCoinNum() >= 28000) {
                this.CloseTishi();
                GameUIManager._instance.ShowTishiMessage("购买成功");
                GameManager.GetInstance().SetAllCoinNum(-28000);
                FileData.GetInstance().WriteData("1097", 1);
            } else {
                GameUIManager._instance.ShowTishiMessage("金币不足");
                this.gameUItype = GameUItype.buyDaojuUI;
                GameUIManager._instance.ShowTishi(false);
                this.InItSelect();

                /// <summary>
                /// 弹出金币购买界面.
                /// </summary>
                this.ClickFuwenCoin();
            }
        }
    }


    /// <summary>
    /// 购买界面.
    /// </summary>
    private void StartBuyUI() {
        // Three rows: numBtnshu 0 is the weapon row (4 buttons in GuanKa, 5 in ShangJin), 1 is
        // startBuyArrays3[1] and 2 is startBuyArrays3[0]. Left past the first button of a row
        // moves to another row in the order 0, 2, 1, 0, landing on column 0.
        if (Input.GetKeyDown(KeyCode.LeftArrow)) {
            this.numBtnHeng--;
            if (this.numBtnHeng < 0) {
                switch (this.numBtnshu) {
                    case 0:
					if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa) {
                            this.numBtnHeng = 0;
                            this.numBtnshu = 2;
                        }
                        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
                            this.numBtnHeng = 0;
                            this.numBtnshu = 2;
                        }
                        break;
                    case 1:
                        this.numBtnHeng = 0;
                        this.numBtnshu = 0;
                        break;
                    case 2:
                        this.numBtnHeng = 0;
                        this.numBtnshu = 1;
                        break;
                    default:
                        break;
                }
            }
        }
        // Right from row 1 goes to row 2, and from row 2 back to row 0 column 0, the reverse of
        // the Left order.
        if (Input.GetKeyDown(KeyCode.RightArrow)) {
            this.numBtnHeng++;
            switch (this.numBtnshu) {
                case 0:
					// The top row has 4 buttons in GuanKa mode and 5 in ShangJin mode, so moving
					// right past the last one wraps to the next row at a different index per mode.
					if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa && this.numBtnHeng > 3) {
                        this.numBtnHeng = 0;
                        this.numBtnshu = 1;
                    }
                    if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin && this.numBtnHeng > 4) {
                        this.numBtnHeng = 0;
                        this.numBtnshu = 1;
                    }
                    break;
                case 1:
                    this.numBtnHeng = 0;
                    this.numBtnshu = 2;
                    break;
                case 2:
                    this.numBtnHeng = 0;
                    this.numBtnshu = 0;
                    break;
                default:
                    break;
            }
        }

        // Up walks the rows 0, 1, 2 and back to 0. Arriving in row 0 from row 2 selects its last
        // button: column 3 in GuanKa, 4 in ShangJin.
        if (Input.GetKeyDown(KeyCode.UpArrow)) {
            switch (this.numBtnshu) {
                case 0:
                    this.numBtnshu = 1;
                    this.numBtnHeng = 0;
                    break;
                case 1:
                    this.numBtnshu = 2;
                    this.numBtnHeng = 0;
                    break;
                case 2:
                    this.numBtnshu = 0;
					if(GameManager.GetInstance().game_Type==GameManager.Game_Type.GuanKa)
                    {
                        this.numBtnHeng = 3;
                    }
                    if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
                        this.numBtnHeng = 4;
                    }
                    break;
                default:
                    break;
            }
        }
        // Down walks the other way, 0, 2, 1, 0, with the same last-button rule when it reaches row
        // 0 from row 1.
        if (Input.GetKeyDown(KeyCode.DownArrow)) {
            switch (this.numBtnshu) {
                case 0:
                    this.numBtnHeng = 0;
                    this.numBtnshu = 2;
                    break;
                case 1:
                    this.numBtnshu = 0;
					if(GameManager.GetInstance().game_Type==GameManager.Game_Type.GuanKa)
                    {
                        this.numBtnHeng = 3;
                    }
                    if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
                        this.numBtnHeng = 4;
                    }
                    break;
                case 2:
                    this.numBtnHeng = 0;
                    this.numBtnshu = 1;
                    break;
                default:
                    break;
            }
        }
        // Row 0 reads startBuyArrays1 in GuanKa mode and startBuyArrays2 in ShangJin mode;
        // numBtnHeng must stay below that array's length, which the arrow handling above keeps to
        // 3 and 4.
        switch (this.numBtnshu) {
            case 0:
			if(GameManager.GetInstance().game_Type==GameManager.Game_Type.GuanKa)
            {
                    this.transform.position = this.startBuyArrays1[this.numBtnHeng].transform.position;
                }
                if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
                    this.transform.position = this.startBuyArrays2[this.numBtnHeng].transform.position;
                }
                break;
            case 1:
                this.transform.position = this.startBuyArrays3[1].transform.position;
                break;
            case 2:
                this.transform.position = this.startBuyArrays3[0].transform.position;
                break;
            default:
                break;
        }

        // The shop waits a full second after it opens, and after each accepted Enter, before it
        // takes Enter or Escape.
        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 1) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                // Every start-shop button is compared, including the weapon row of the other mode,
                // so startBuyArrays1 needs 4 entries and startBuyArrays2 needs 5 in both modes; a
                // shorter array makes the indexing throw IndexOutOfRangeException.
                if (this.transform.position == this.startBuyArrays1[0].transform.position) {
                    this.BuyZD1();
                }
                if (this.transform.position == this.startBuyArrays1[1].transform.position) {
                    this.BuyZD2();
                }
                if (this.transform.position == this.startBuyArrays1[2].transform.position) {
                    this.BuyZD3();
                }
                if (this.transform.position == this.startBuyArrays1[3].transform.position) {
                    this.BuyZD4();
                }
                if (this.transform.position == this.startBuyArrays2[0].transform.position) {
                    this.BuyZD11();
                }
                if (this.transform.position == this.startBuyArrays2[1].transform.position) {
                    this.BuyZD22();
                }
                if (this.transform.position == this.startBuyArrays2[2].transform.position) {
                    this.BuyZD33();
                }
                if (this.transform.position == this.startBuyArrays2[3].transform.position) {
                    this.BuyZD44();
                }
                if (this.transform.position == this.startBuyArrays2[4].transform.position) {
                    this.BuyZD55();
                }
                if (this.transform.position == this.startBuyArrays3[0].transform.position) {
                    this.BuyZDAddCoin();
                }
                if (this.transform.position == this.startBuyArrays3[1].transform.position) {
                    this.BuyZDClose();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                // Escape starts the run without buying anything.
                this.CloseStartBuy();
            }
        }
    }

    /// <summary>
    /// 关闭购买界面.
    /// </summary>
    private void CloseStartBuy() {
        /// <summary>
        /// 可以跳过.
        /// </summary>
        GameManager.GetInstance().IsCanJump = true;


        /// <summary>
        /// 紧急准备采购开始音效.
        /// </summary>
        this.isCloseJishiSound = true;


        // Ends the pre-run shop. It is reached by Escape, BuyZDClose, a bought weapon in
        // SuccessBuyZD, or the delayed Invoke from BuyZD55; that Invoke names this method as a
        // string, so renaming it breaks BuyZD55. GuanKa starts play unless the guide is due.
        // ShangJin starts play at once, marks the free weapon as used, and plays the start sound
        // unless a skip has set istiaoguo.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa) {
            // Record "1035" marks that the first-time guide has been shown; on the first close in
            // GuanKa mode the guide appears instead of play starting, and play begins only when the
            // guide is dismissed.
            if (FileData.GetInstance().LoadData("1035").num == 0) {
                this.InItSelect();
                FileData.GetInstance().WriteData("1035", 1);
                GameUIManager._instance.ShowStartBuy(false);
                GameUIManager._instance.xinshouTishiObj.SetActive(true);
                GameUIManager._instance.caozuoTishiObj.SetActive(false);
                this.gameUItype = GameUItype.xinshouYindao;
                this.publicTimer = 0;
                /// <summary>
                /// 延迟关闭紧急采购音效.
                /// </summary>
                StartBuyItemUI.isFirstStart = false;
            } else {
                // Later GuanKa starts skip the guide and begin play at once: the shop is hidden,
                // isHaveCreat is cleared before CreatGameBG is called, and game_State goes to
                // Play.
                this.InItSelect();
                GameUIManager._instance.ShowStartBuy(false);
                this.gameUItype = GameUItype.gameUI;
                BackGroundManager._instance.isHaveCreat = false;
                GameManager.GetInstance().game_State = GameManager.Game_State.Play;
                GameManager.GetInstance().isPlay = true;
                BackGroundManager._instance.CreatGameBG();
                this.publicTimer = 0;
                /// <summary>
                /// 延迟关闭紧急采购音效.
                /// </summary>
                StartBuyItemUI.isFirstStart = false;
            }
        }
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
            // Set on every ShangJin start, so the free weapon from ShowBuyZD is not offered again
            // once this shop has closed.
            GameManager.GetInstance().isHaveFreeZD = true;
            GameManager.GetInstance().isPlay = true;
            this.InItSelect();
            GameUIManager._instance.ShowStartBuy(false);
            this.gameUItype = GameUItype.gameUI;
            GameManager.GetInstance().game_State = GameManager.Game_State.Play;
            BackGroundManager._instance.CreatGameBG();
            this.publicTimer = 0;

            /// <summary>
            /// 延迟关闭紧急采购音效.
            /// </summary>
            StartBuyItemUI.isFirstStart = false;

            // BuyZD55 sets istiaoguo through ShowTiaoguoGuanka 0.2 seconds before this runs, and
            // that path plays its own sound, so the start sound is left out for a skip.
            if (!GameManager.GetInstance().istiaoguo) {
                AudioSource _playerAction = GameObject.Find("playerSound").GetComponent<AudioSource>();
                SoundManager._instance.Play("开始", _playerAction);
            }
        }
    }

    /// <summary>
    /// 购买自带然后关闭界面.
    /// </summary>
    /// <param name="_obj">_obj.</param>
    private void ShowBuyZD(GameObject _obj) {
        // Payment order: the free weapon if the fuwen_freeZD flag is on and it has not been used
        // this run, then 80 coins, otherwise the coin shop with addCoinFrom 1. The caller sets
        // fromBtnNum after this returns, which is still in time, because CloseBuyCoin reads it
        // only when the shop closes on a later frame.
        if (AllPlayerValue.GetInstance().fuwen_freeZD && !GameManager.GetInstance().isHaveFreeZD) {
            this.SuccessBuyZD(_obj);
            GameManager.GetInstance().isHaveFreeZD = true;
        } else if (GameManager.GetInstance().GetAllCoinNum() >= 80) {
            GameManager.GetInstance().SetAllCoinNum(-80);
            this.SuccessBuyZD(_obj);
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.addCoinFrom = 1;
            this.gameUItype = GameUItype.buyCoinUI;
            this.InItSelect();
        }
    }
    /// <summary>
    /// 购买武器成功.
    /// </summary>
    /// <param name="_obj">_obj.</param>
    private void SuccessBuyZD(GameObject _obj) {
        // Clones the sibling object named zd next to the pressed button. The copy flies to
        // zdMovetoTrans while shrinking to zero over 1 second and is destroyed just as the tweens
        // end.
        GameObject _zidanObj = Instantiate(_obj.transform.parent.transform.Find("zd").gameObject, _obj.transform.parent.transform.Find("zd").transform.position, Quaternion.identity);
        iTween.MoveTo(_zidanObj, this.zdMovetoTrans.position, 1);
        iTween.ScaleTo(_zidanObj, new Vector2(0, 0), 1);
        Destroy(_zidanObj, 1);

        this.InItSelect();
        this.gameUItype = GameUItype.gameUI;
        GameManager.GetInstance().isPlay = true;
		
		/// <summary>
        /// 延迟关闭紧急采购音效.
        /// </summary>
        StartBuyItemUI.isFirstStart=false;

        // ZDnowNum goes to 0 whatever the sprite is, and zidanType is taken from the zd sprite's
        // name: "shoulei" gives 9, for example, while a name not in this table leaves zidanType as
        // it was.
        AllPlayerValue.GetInstance().ZDnowNum = 0;

        switch (_obj.transform.parent.transform.Find("zd").GetComponent<UISprite>().spriteName) {
            case "jiguanqiang":
                GameManager.GetInstance().zidanType = 2;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "huoyanqiang":
                GameManager.GetInstance().zidanType = 4;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "huuoyantong":
                GameManager.GetInstance().zidanType = 3;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "jianongpao":
                GameManager.GetInstance().zidanType = 10;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "jiguangqiang":
                GameManager.GetInstance().zidanType = 8;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "liziqiang":
                GameManager.GetInstance().zidanType = 12;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "sandanqiang":
                GameManager.GetInstance().zidanType = 5;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "shoulei":
                GameManager.GetInstance().zidanType = 9;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "zhuizongdaodan":
                GameManager.GetInstance().zidanType = 7;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "zuqiudan":
                GameManager.GetInstance().zidanType = 11;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            case "hongsejiguang":
                GameManager.GetInstance().zidanType = 6;
                AllPlayerValue.GetInstance().ZDnowNum = 0;
                break;
            default:
                break;
        }

        // Closing the shop last starts the run with the chosen weapon; gameUItype is already
        // gameUI, and CloseStartBuy sets it again.
        this.CloseStartBuy();
    }

    /// <summary>
    /// 购买武器.
    /// </summary>
    public void BuyZD1() {
        // Each weapon handler first points the cursor at its own button, so if the coin shop
        // opens, fromBtnNum brings the cursor back to the same column. BuyZD1 to BuyZD4 use the
        // GuanKa row, and BuyZD11 to BuyZD55 the ShangJin row.
        this.numBtnHeng = 0;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.ShowBuyZD(this.startBuyArrays1[0]);
        this.fromBtnNum = 0;
    }
    public void BuyZD2() {
        this.numBtnshu = 0;
        this.numBtnHeng = 1;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.ShowBuyZD(this.startBuyArrays1[1]);
        this.fromBtnNum = 1;
    }
    public void BuyZD3() {
        this.numBtnHeng = 2;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.ShowBuyZD(this.startBuyArrays1[2]);
        this.fromBtnNum = 2;
    }
    public void BuyZD4() {
        this.numBtnshu = 0;
        this.numBtnHeng = 3;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.ShowBuyZD(this.startBuyArrays1[3]);
        this.fromBtnNum = 3;
    }
    public void BuyZD11() {
        this.numBtnHeng = 0;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.ShowBuyZD(this.startBuyArrays2[0]);
        this.fromBtnNum = 0;
    }
    public void BuyZD22() {
        this.numBtnHeng = 1;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.ShowBuyZD(this.startBuyArrays2[1]);
        this.fromBtnNum = 1;
    }
    public void BuyZD33() {
        this.numBtnHeng = 2;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.ShowBuyZD(this.startBuyArrays2[2]);
        this.fromBtnNum = 2;
    }
    public void BuyZD44() {
        this.numBtnHeng = 3;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.ShowBuyZD(this.startBuyArrays2[3]);
        this.fromBtnNum = 3;
    }
    public void BuyZD55() {
        this.numBtnHeng = 4;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);

        // The fifth ShangJin button has two uses, chosen by StartBuyItemUI.isFirstStart, which
        // CloseStartBuy, SuccessBuyZD and ClickXinshou clear. While that flag is true, 200 coins
        // buy a skip: the skip effect appears and the shop closes 0.2 seconds later. Once it is
        // false, 2000 coins refill the player's HP to ShowPlayerHp and close the shop. Either way,
        // a shortage opens the coin shop with fromBtnNum 4, which returns to this button.
        if (StartBuyItemUI.isFirstStart) {
            if (GameManager.GetInstance().GetAllCoinNum() >= 200) {
                GameManager.GetInstance().SetAllCoinNum(-200);
                // Invoke names the method as a string, so a rename fails at run time, not at
                // compile time. During the 0.2-second delay the state is still startBuyUI, but
                // publicTimer was just reset, so Enter is ignored for a second.
                this.Invoke("CloseStartBuy", 0.2f);



                /// <summary>
                /// 跳过开始.
                /// </summary>
                this.ShowTiaoguoGuanka();
            } else {
                GameUIManager._instance.ShowBuyCoin(true);
                this.addCoinFrom = 1;
                this.fromBtnNum = 4;
                this.gameUItype = GameUItype.buyCoinUI;
                this.InItSelect();
            }
        } else {
            if (GameManager.GetInstance().GetAllCoinNum() >= 2000) {
                GameManager.GetInstance().SetAllCoinNum(-2000);
                this.Invoke("CloseStartBuy", 0.2f);
                GameManager.GetInstance().Player.GetComponent<Player>().playerHP = AllPlayerValue.GetInstance().ShowPlayerHp();
            } else {
                GameUIManager._instance.ShowBuyCoin(true);
                this.addCoinFrom = 1;
                this.fromBtnNum = 4;
                this.gameUItype = GameUItype.buyCoinUI;
                this.InItSelect();
            }
        }
    }
    /// <summary>
    /// fromBtnNum 5 tells CloseBuyCoin to bring the cursor back to row 2, this button, not to the
    /// weapon row.
    /// </summary>
    public void BuyZDAddCoin() {
        this.numBtnshu = 1;
        this.numBtnHeng = 0;
        SoundManager._instance.Play("购买", this.selectAudio);

        this.addCoinFrom = 1;
        this.fromBtnNum = 5;
        this.gameUItype = GameUItype.buyCoinUI;
        GameUIManager._instance.ShowBuyCoin(true);
        this.InItSelect();
    }
    /// <summary>
    /// Same exit as Escape, with the cursor placed on row 2 first.
    /// </summary>
    public void BuyZDClose() {
        this.numBtnHeng = 0;
        this.numBtnshu = 2;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.CloseStartBuy();
    }


    /// <summary>
    /// 购买金币界面.
    /// </summary>
    private void BuyCoinUI() {
        // All four arrows step through one ring of six buttons: five coin packages at 0 to 4 and
        // the close button at 5. Up from 0, for example, goes to 5.
        if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow)) {
            this.numBtnshu--;
            if (this.numBtnshu < 0)
                this.numBtnshu = 5;
        }

        if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow)) {
            this.numBtnshu++;
            if (this.numBtnshu > 5)
                this.numBtnshu = 0;
        }
        this.transform.position = this.buyCoinArrays[this.numBtnshu].transform.position;

        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                if (this.transform.position == this.buyCoinArrays[0].transform.position) {
                    this.BuyCoin1();
                }
                if (this.transform.position == this.buyCoinArrays[1].transform.position) {
                    this.BuyCoin2();
                }
                if (this.transform.position == this.buyCoinArrays[2].transform.position) {
                    this.BuyCoin3();
                }
                if (this.transform.position == this.buyCoinArrays[3].transform.position) {
                    this.BuyCoin4();
                }
                if (this.transform.position == this.buyCoinArrays[4].transform.position) {
                    this.BuyCoin5();
                }
                if (this.transform.position == this.buyCoinArrays[5].transform.position) {
                    this.BuyCoinClose();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.CloseBuyCoin();
            }
        }
    }
    /// <summary>
    /// 关闭购买金币界面.
    /// </summary>
    private void CloseBuyCoin() {
        // addCoinFrom records which screen opened the shop: 1 the start shop, 2 the in-game
        // buttons, 3 pause, 4 tiSheng, 5 the rune panel. Each case hides the shop, restores the
        // state and puts the cursor back on the button that led here, using fromBtnNum where the
        // opener saved one. Any other value, including 0 before an opener has set it, leaves the
        // shop open.
        this.publicTimer = 0;
        switch (this.addCoinFrom) {
            case 1:          //首界面购买.
                this.gameUItype = GameUItype.startBuyUI;
                GameUIManager._instance.ShowBuyCoin(false);
                // fromBtnNum 5 comes only from BuyZDAddCoin and means row 2; any other value is a
                // weapon column in row 0, such as 4 from BuyZD55.
                if (this.fromBtnNum == 5) {
                    this.numBtnshu = 2;
                    this.numBtnHeng = 0;
                } else {
                    this.numBtnshu = 0;
                    this.numBtnHeng = this.fromBtnNum;
                }
                break;
            case 2:			//游戏内购买.
                GameUIManager._instance.ShowBuyCoin(false);
                this.gameUItype = GameUItype.gameUI;
                this.numBtnHeng = this.fromBtnNum;
                // Only this case sets game_State back to Play, undoing the Stop that Update forced
                // on every frame while the shop was open.
                GameManager.GetInstance().game_State = GameManager.Game_State.Play;
                break;
            case 3:			//暂停界面购买.
                GameUIManager._instance.ShowBuyCoin(false);
                this.gameUItype = GameUItype.stopUI;
                this.numBtnHeng = 0;
                this.numBtnshu = this.fromBtnNum;
                break;
            case 4:			//增加体力界面.
                GameUIManager._instance.ShowBuyCoin(false);
                this.gameUItype = GameUItype.tiShengUI;
                this.numBtnHeng = 0;
                this.numBtnshu = this.fromBtnNum;
                break;
            // Column 3 of the rune panel is fuwenBtnArrays3[0], so the cursor comes back on that
            // button rather than on a list.
            case 5:			//道具界面购买.
                GameUIManager._instance.ShowBuyCoin(false);
                this.gameUItype = GameUItype.buyDaojuUI;
                this.numBtnHeng = 3;
                this.numBtnshu = 0;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Each package handler saves its index in fromBtnNum2 so CloseTishi can return to it, and sets
    /// buyName to the key that ClickSure and SuccessBuy switch on. It then opens the prompt showing
    /// the coin amount, which must match what SuccessBuy credits for the same key: 2000 for "1".
    /// </summary>
    public void BuyCoin1() {
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.showtishiFrom = 0;
        this.fromBtnNum2 = 0;
        this.buyName = "1";
        this.OpenTishi("coin", GameUIManager._instance.buyCoinLabel[0], 2000);
    }
    /// <summary>
    /// Key "2": the prompt shows 6300, and SuccessBuy credits 6300.
    /// </summary>
    public void BuyCoin2() {
        this.numBtnshu = 1;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.showtishiFrom = 0;
        this.fromBtnNum2 = 1;
        this.buyName = "2";
        this.OpenTishi("coin", GameUIManager._instance.buyCoinLabel[1], 6300);
    }
    /// <summary>
    /// Key "3": 8800 shown and credited.
    /// </summary>
    public void BuyCoin3() {
        this.numBtnshu = 2;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.showtishiFrom = 0;
        this.fromBtnNum2 = 2;
        this.buyName = "3";
        this.OpenTishi("coin", GameUIManager._instance.buyCoinLabel[2], 8800);
    }
    /// <summary>
    /// Key "4": 14400 shown and credited.
    /// </summary>
    public void BuyCoin4() {
        this.numBtnshu = 3;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.showtishiFrom = 0;
        this.fromBtnNum2 = 3;
        this.buyName = "4";
        this.OpenTishi("coin", GameUIManager._instance.buyCoinLabel[3], 14400);
    }
    /// <summary>
    /// Key "5": 28000 shown and credited.
    /// </summary>
    public void BuyCoin5() {
        this.numBtnshu = 4;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.showtishiFrom = 0;
        this.fromBtnNum2 = 4;
        this.buyName = "5";
        this.OpenTishi("coin", GameUIManager._instance.buyCoinLabel[4], 28000);
    }
    /// <summary>
    /// Same exit as Escape, with the cursor placed on the close button first.
    /// </summary>
    public void BuyCoinClose() {
        this.numBtnshu = 5;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.CloseBuyCoin();
    }


    /// <summary>
    /// 暂停界面.
    /// </summary>
    private void StopUI() {
        // GuanKa has one row of three pause buttons, cycled by all four arrows. ShangJin adds a
        // column of skip buttons: numBtnshu 0 is the pause row, and 1 to zidian.Count are skip
        // buttons looked up in zidian by that number.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa) {
            if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow)) {
                this.numBtnHeng--;
                if (this.numBtnHeng < 0)
                    this.numBtnHeng = 2;
            }
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow)) {
                this.numBtnHeng++;
                if (this.numBtnHeng > 2)
                    this.numBtnHeng = 0;
            }
            this.transform.position = this.stopBtnArrays1[this.numBtnHeng].transform.position;
        } else if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
            if (Input.GetKeyDown(KeyCode.LeftArrow)) {
                switch (this.numBtnshu) {
                    case 0:
                        this.numBtnHeng--;
                        if (this.numBtnHeng < 0)
                            this.numBtnHeng = 2;
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        // Leaving a skip row sideways returns to the pause row: column 2 for Left,
                        // column 1 for Right.
                        this.numBtnshu = 0;
                        this.numBtnHeng = 2;
                        break;
                    default:
                        break;
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow)) {
                switch (this.numBtnshu) {
                    case 0:
                        this.numBtnHeng++;
                        if (this.numBtnHeng > 2)
                            this.numBtnHeng = 0;
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        this.numBtnshu = 0;
                        this.numBtnHeng = 1;
                        break;
                    default:
                        break;
                }
            }
            if (Input.GetKeyDown(KeyCode.DownArrow)) {
                // Down steps through the skip rows and wraps after the last one; with two skip
                // buttons, row 2 goes back to row 0. With no skip buttons, Down moves along the
                // pause row instead.
                if (this.zidian.Count > 0) {
                    this.numBtnshu++;
                    if (this.numBtnshu > this.zidian.Count) {
                        this.numBtnshu = 0;
                    }
                } else {
                    this.numBtnHeng++;
                    if (this.numBtnHeng > 2) {
                        this.numBtnHeng = 0;
                    }
                }
            }
            if (Input.GetKeyDown(KeyCode.UpArrow)) {
                if (this.zidian.Count > 0) {
                    this.numBtnshu--;
                    if (this.numBtnshu < 0) {
                        this.numBtnshu = this.zidian.Count;
                    }
                } else {
                    this.numBtnHeng--;
                    if (this.numBtnHeng < 0) {
                        this.numBtnHeng = 2;
                    }
                }
            }
            // The row must be a key present in zidian. TryGetValue leaves kongObj null for a
            // missing key, and reading its transform then throws NullReferenceException. The
            // navigation above keeps numBtnshu within 0 to zidian.Count, which lines up with keys
            // packed from 1.
            switch (this.numBtnshu) {
                case 0:
                    this.transform.position = this.stopBtnArrays2[this.numBtnHeng].transform.position;
                    break;
                case 1:
                    this.zidian.TryGetValue(1, out this.kongObj);
                    this.transform.position = this.kongObj.transform.position;
                    break;
                case 2:
                    this.zidian.TryGetValue(2, out this.kongObj);
                    this.transform.position = this.kongObj.transform.position;
                    break;
                case 3:
                    this.zidian.TryGetValue(3, out this.kongObj);
                    this.transform.position = this.kongObj.transform.position;
                    break;
                case 4:
                    this.zidian.TryGetValue(4, out this.kongObj);
                    this.transform.position = this.kongObj.transform.position;
                    break;
                default:
                    break;
            }
        }
        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                // Enter compares against both the GuanKa and ShangJin pause arrays and all four
                // skip buttons, so every one of these entries must be assigned, whatever the mode.
                if (this.transform.position == this.stopBtnArrays1[0].transform.position) {
                    this.StopGoOn1();
                }
                if (this.transform.position == this.stopBtnArrays1[1].transform.position) {
                    this.StopHome1();
                }
                if (this.transform.position == this.stopBtnArrays1[2].transform.position) {
                    this.StopRestart1();
                }
                if (this.transform.position == this.stopBtnArrays2[0].transform.position) {
                    this.StopGoOn2();
                }
                if (this.transform.position == this.stopBtnArrays2[1].transform.position) {
                    this.StopHome2();
                }
                if (this.transform.position == this.stopBtnArrays2[2].transform.position) {
                    this.StopRestart2();
                }
                if (this.transform.position == this.stopBtnArrays3[0].transform.position) {
                    this.StopTiaoguo1();
                }
                if (this.transform.position == this.stopBtnArrays3[1].transform.position) {
                    this.StopTiaoguo2();
                }
                if (this.transform.position == this.stopBtnArrays3[2].transform.position) {
                    this.StopTiaoguo3();
                }
                if (this.transform.position == this.stopBtnArrays3[3].transform.position) {
                    this.StopTiaoguo4();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.CloseStop();
            }
        }
    }

    /// <summary>
    /// 判断上进任务是否完成.
    /// </summary>
    private void PanduanShangjinTask() {
        // Copies the four TaskManager task flags each frame; a true flag hides that task's skip
        // button and keeps it out of zidian.
        this.isCloseBtn1 = TaskManager._instance.isFinishshangjinTask1;
        this.isCloseBtn2 = TaskManager._instance.isFinishshangjinTask2;
        this.isCloseBtn3 = TaskManager._instance.isFinishshangjinTask3;
        this.isCloseBtn4 = TaskManager._instance.isFinishshangjinTask4;
    }


    /// <summary>
    /// Resumes play. game_State is set to Play both before and after the panel is hidden, the
    /// cursor returns to index 0, and publicTimer restarts.
    /// </summary>
    private void CloseStop() {
        this.gameUItype = GameUItype.gameUI;
        GameManager.GetInstance().game_State = GameManager.Game_State.Play;
        GameUIManager._instance.ShowStop(false);
        this.InItSelect();
        this.publicTimer = 0;
        GameManager.GetInstance().game_State = GameManager.Game_State.Play;
    }

    /// <summary>
    /// 显示购买跳过按钮.
    /// </summary>
    private void ShowTiaoguoBtn() {
        // Rebuilds zidian so that its keys number the unfinished tasks' skip buttons from 1, in
        // task order. With tasks 1 and 3 finished, key 1 is stopBtnArrays3[1], key 2 is
        // stopBtnArrays3[3], and keys 3 and 4 are removed. Each Add comes after a Remove of the
        // same key, because Dictionary.Add throws on a key that is already present.
        if (!this.isCloseBtn1) {
            this.zidian.Remove(1);
            this.zidian.Add(1, this.stopBtnArrays3[0]);
            if (!this.isCloseBtn2) {
                this.zidian.Remove(2);
                this.zidian.Add(2, this.stopBtnArrays3[1]);
                if (!this.isCloseBtn3) {
                    this.zidian.Remove(3);
                    this.zidian.Add(3, this.stopBtnArrays3[2]);
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(4);
                        this.zidian.Add(4, this.stopBtnArrays3[3]);
                    } else {
                        this.zidian.Remove(4);
                    }
                } else {
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(3, this.stopBtnArrays3[3]);
                    } else {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                }
            } else {
                if (!this.isCloseBtn3) {
                    this.zidian.Remove(2);
                    this.zidian.Add(2, this.stopBtnArrays3[2]);
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(3, this.stopBtnArrays3[3]);
                    } else {
                        this.zidian.Remove(3);
                    }
                } else {
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(2, this.stopBtnArrays3[3]);
                    } else {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                }
            }
        } else {
            if (!this.isCloseBtn2) {
                this.zidian.Remove(1);
                this.zidian.Add(1, this.stopBtnArrays3[1]);
                if (!this.isCloseBtn3) {
                    this.zidian.Remove(2);
                    this.zidian.Add(2, this.stopBtnArrays3[2]);
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(3, this.stopBtnArrays3[3]);
                    } else {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                } else {
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(2, this.stopBtnArrays3[3]);
                    } else {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                }
            } else {
                if (!this.isCloseBtn3) {
                    this.zidian.Remove(1);
                    this.zidian.Add(1, this.stopBtnArrays3[2]);
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(2, this.stopBtnArrays3[3]);
                    } else {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                } else {
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(1);
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(1, this.stopBtnArrays3[3]);
                    } else {
                        this.zidian.Remove(1);
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Shows each of the four skip buttons only while its task flag is false, in step with the keys
    /// that ShowTiaoguoBtn builds.
    /// </summary>
    private void ISshowTiaoguoBtn() {
        if (this.isCloseBtn1) {
            this.stopBtnArrays3[0].SetActive(false);
        } else {
            this.stopBtnArrays3[0].SetActive(true);
        }
        if (this.isCloseBtn2) {
            this.stopBtnArrays3[1].SetActive(false);
        } else {
            this.stopBtnArrays3[1].SetActive(true);
        }
        if (this.isCloseBtn3) {
            this.stopBtnArrays3[2].SetActive(false);
        } else {
            this.stopBtnArrays3[2].SetActive(true);
        }
        if (this.isCloseBtn4) {
            this.stopBtnArrays3[3].SetActive(false);
        } else {
            this.stopBtnArrays3[3].SetActive(true);
        }
    }

    /// <summary>
    /// Handlers ending in 1 serve the GuanKa pause row, and those ending in 2 the ShangJin one.
    /// Each puts the cursor on its own button, plays the click, then resumes, goes home or
    /// restarts.
    /// </summary>
    public void StopGoOn1() {
        this.numBtnHeng = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.CloseStop();
    }
    public void StopGoOn2() {
        this.numBtnHeng = 0;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.CloseStop();
    }
    /// <summary>
    /// Restart resets the run values and reloads the Game scene.
    /// </summary>
    public void StopRestart1() {
        this.numBtnHeng = 2;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.Restart();
    }
    public void StopRestart2() {
        this.numBtnHeng = 2;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.Restart();
    }
    /// <summary>
    /// BackToUI tears down the run and loads the UI scene with StartFrom 1.
    /// </summary>
    public void StopHome1() {
        this.numBtnHeng = 1;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.BackToUI();
    }
    public void StopHome2() {
        this.numBtnHeng = 1;
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.BackToUI();
    }

    /// <summary>
    /// Buys completion of ShangJin task 1 for Task.GetBuyNum() coins by writing record 1049 as 1.
    /// On the next frame ShowDangqianTask turns that into a finished flag, which hides the button
    /// and drops it from zidian, and InItSelect has already moved the cursor to the pause row.
    /// Short of coins, the coin shop opens with addCoinFrom 3.
    /// </summary>
    public void StopTiaoguo1() {
        SoundManager._instance.Play("购买", this.selectAudio);
        if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum()) {
            GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
            FileData.GetInstance().WriteData("1049", 1);
            this.InItSelect();
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.gameUItype = GameUItype.buyCoinUI;
            this.addCoinFrom = 3;
            // numBtnshu is saved before InItSelect zeroes it, so closing the coin shop returns to
            // this skip row.
            this.fromBtnNum = this.numBtnshu;
            this.InItSelect();
        }
    }
    /// <summary>
    /// Same as StopTiaoguo1, for task 2 and record 1050.
    /// </summary>
    public void StopTiaoguo2() {
        SoundManager._instance.Play("购买", this.selectAudio);
        if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum()) {
            GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
            FileData.GetInstance().WriteData("1050", 1);
            this.InItSelect();
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.gameUItype = GameUItype.buyCoinUI;
            this.addCoinFrom = 3;
            this.fromBtnNum = this.numBtnshu;
            this.InItSelect();
        }
    }
    /// <summary>
    /// Same as StopTiaoguo1, for task 3 and record 1051.
    /// </summary>
    public void StopTiaoguo3() {
        SoundManager._instance.Play("购买", this.selectAudio);
        if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum()) {
            GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
            FileData.GetInstance().WriteData("1051", 1);
            this.InItSelect();
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.gameUItype = GameUItype.buyCoinUI;
            this.addCoinFrom = 3;
            this.fromBtnNum = this.numBtnshu;
            this.InItSelect();
        }
    }
    /// <summary>
    /// Same as StopTiaoguo1, for task 4 and record 1052.
    /// </summary>
    public void StopTiaoguo4() {
        SoundManager._instance.Play("购买", this.selectAudio);
        if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum()) {
            GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
            FileData.GetInstance().WriteData("1052", 1);
            this.InItSelect();
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.gameUItype = GameUItype.buyCoinUI;
            this.addCoinFrom = 3;
            this.fromBtnNum = this.numBtnshu;
            this.InItSelect();
        }
    }
    /// <summary>
    /// 复活界面.
    /// </summary>
    private void FuhuoUI() {
        // Two buttons, revive at 0 and close at 1, with all four arrows cycling between them;
        // Escape declines like the close button.
        if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow)) {
            this.numBtnHeng--;
            if (this.numBtnHeng < 0)
                this.numBtnHeng = 1;
        }
        if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow)) {
            this.numBtnHeng++;
            if (this.numBtnHeng > 1)
                this.numBtnHeng = 0;
        }
        this.transform.position = this.fuhuoBtnArrays[this.numBtnHeng].transform.position;

        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                if (this.transform.position == this.fuhuoBtnArrays[0].transform.position) {
                    this.ClickFufuo();
                }
                if (this.transform.position == this.fuhuoBtnArrays[1].transform.position) {
                    this.ClickFufuoClose();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.CloseFuhuo();
            }
        }
    }

    /// <summary>
    /// 关闭复活界面.
    /// </summary>
    private void CloseFuhuo() {
        // Declining the revive ends the run. GuanKa marks it lost and opens the results screen;
        // ShangJin opens the daCheng screen when all four tasks are finished, otherwise the
        // results screen. The cursor is left on column 1.
        this.numBtnHeng = 1;
        this.numBtnshu = 0;
        this.publicTimer = 0;
        GameUIManager._instance.ShowFuhuo(false);
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa) {
            GameManager.GetInstance().isWin = false;
            GameUIManager._instance.ShowOver(true);
            this.gameUItype = GameUItype.overUI;
        }
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
            if (TaskManager._instance.isFinishshangjinTask1 && TaskManager._instance.isFinishshangjinTask2 && TaskManager._instance.isFinishshangjinTask3 && TaskManager._instance.isFinishshangjinTask4) {

                GameUIManager._instance.ShowDacheng(true);

                this.gameUItype = GameUItype.daChengUI;
            } else {
                GameUIManager._instance.ShowOver(true);
                this.gameUItype = GameUItype.overUI;
            }
        }
    }

    /// <summary>
    /// The first revive for this GameSelect instance costs nothing and happens at once. Later
    /// presses open the paid prompt, chosen by FuhuoNum: 1 offers key "6", 2 key "8", 3 key "9",
    /// and 4 key "10" from then on, since that case no longer raises the count. FuhuoNum goes up
    /// when the prompt opens, not when payment succeeds, so a cancelled offer still moves on to the
    /// next one.
    /// </summary>
    public void ClickFufuo() {
        GameManager.GetInstance().IsCanJump = true;
        this.numBtnHeng = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        if (!this.isHaveFuhuo) {
            this.SuccessFuhuo();
            this.isHaveFuhuo = true;
            this.FuhuoNum += 1;
        } else {
            this.showtishiFrom = 1;
            switch (this.FuhuoNum) {
                case 1:
                    this.buyName = "6";
                    this.OpenTishi("fuhuo", GameUIManager._instance.buyCoinLabel[5], 1);
                    this.FuhuoNum += 1;
                    break;
                case 2:
                    this.buyName = "8";
                    this.OpenTishi("fuhuo", GameUIManager._instance.buyCoinLabel[7], 1);
                    this.FuhuoNum += 1;
                    break;
                case 3:
                    this.buyName = "9";
                    this.OpenTishi("fuhuo", GameUIManager._instance.buyCoinLabel[8], 1);
                    this.FuhuoNum += 1;
                    break;
                case 4:
                    this.buyName = "10";
                    this.OpenTishi("fuhuo", GameUIManager._instance.buyCoinLabel[9], 1);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Same as Escape, with the cursor placed on the close button first.
    /// </summary>
    public void ClickFufuoClose() {
        this.numBtnHeng = 1;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.CloseFuhuo();
    }


    /// <summary>
    /// 结算界面.
    /// </summary>
    private void OverUI() {
        // GuanKa shows one ring of three buttons: continue, store and restart at indices 0, 1 and
        // 2.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa) {
            if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow)) {
                this.numBtnHeng--;
                if (this.numBtnHeng < 0)
                    this.numBtnHeng = 2;
            }
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow)) {
                this.numBtnHeng++;
                if (this.numBtnHeng > 2)
                    this.numBtnHeng = 0;
            }
            this.transform.position = this.overBtnArrays1[this.numBtnHeng].transform.position;
        }
        // In ShangJin, row 0 holds overBtnArrays2[0] to [2] and row 1 the single tiSheng button
        // overBtnArrays2[3]. Left on row 1 leaves only when numBtnHeng drops below 0, landing on
        // row 0 column 2.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
            if (Input.GetKeyDown(KeyCode.LeftArrow)) {
                this.numBtnHeng--;
                if (this.numBtnHeng < 0) {
                    if (this.numBtnshu == 0)
                        this.numBtnHeng = 2;
                    else {
                        this.numBtnshu = 0;
                        this.numBtnHeng = 2;
                    }
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow)) {
                this.numBtnHeng++;
                if (this.numBtnshu == 0) {
                    if (this.numBtnHeng > 2) {
                        this.numBtnHeng = 0;
                    }
                } else {
                    // Right on row 1 returns to row 0 column 0.
                    if (this.numBtnHeng > 0) {
                        this.numBtnshu = 0;
                        this.numBtnHeng = 0;
                    }
                }
            }

            // Up from row 0 goes to row 1, and Up from row 1 goes back to row 0 column 0; Down
            // toggles the two rows and keeps the column.
            if (Input.GetKeyDown(KeyCode.UpArrow)) {
                this.numBtnshu++;
                if (this.numBtnshu > 1) {
                    this.numBtnshu = 0;
                    this.numBtnHeng = 0;
                }
            }

            if (Input.GetKeyDown(KeyCode.DownArrow)) {
                this.numBtnshu--;
                if (this.numBtnshu < 0)
                    this.numBtnshu = 1;
            }

            switch (this.numBtnshu) {
                case 0:	//1列.
                    if (this.numBtnHeng == 0) {
                        this.transform.position = this.overBtnArrays2[0].transform.position;
                    }
                    if (this.numBtnHeng == 1) {
                        this.transform.position = this.overBtnArrays2[1].transform.position;
                    }
                    if (this.numBtnHeng == 2) {
                        this.transform.position = this.overBtnArrays2[2].transform.position;
                    }
                    break;
                case 1:	//2列.
                    this.transform.position = this.overBtnArrays2[3].transform.position;
                    break;
                default:
                    break;
            }
        }

        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                // Continue acts by mode through CloseOver: GuanKa moves on to the card screen,
                // ShangJin returns to the UI scene.
                if (this.transform.position == this.overBtnArrays1[0].transform.position) {
                    this.OverGoOn();
                }
                if (this.transform.position == this.overBtnArrays1[1].transform.position) {
                    this.OverStore();
                }
                if (this.transform.position == this.overBtnArrays1[2].transform.position) {
                    this.OverRestart();
                }
                if (this.transform.position == this.overBtnArrays2[0].transform.position) {
                    this.OverGoOn();
                }
                if (this.transform.position == this.overBtnArrays2[1].transform.position) {
                    this.OverStore();
                }
                if (this.transform.position == this.overBtnArrays2[2].transform.position) {
                    this.OverRestart();
                }
                if (this.transform.position == this.overBtnArrays2[3].transform.position) {
                    this.OverTisheng();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.CloseOver();
            }
        }
    }
    /// <summary>
    /// 关闭结算界面.
    /// </summary>
    private void CloseOver() {
        // GuanKa leads to the card screen with a fresh cursor and timer; ShangJin has no card
        // screen and leaves for the UI scene at once.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa) {
            this.InItSelect();
            GameUIManager._instance.ShowOver(false);
            this.publicTimer = 0;
            GameUIManager._instance.ShowOpenCards(true);
            this.gameUItype = GameUItype.openCarsUI;
        }
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin) {
            this.BackToUI();
        }
    }

    public void OverGoOn() {
        this.numBtnshu = 0;
        this.numBtnHeng = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.CloseOver();
    }
    /// <summary>
    /// Leaves for the UI scene through BackToStore, which sets StartFrom 2.
    /// </summary>
    public void OverStore() {
        this.numBtnshu = 0;
        this.numBtnHeng = 1;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.BackToStore();
    }
    public void OverRestart() {
        this.numBtnshu = 0;
        this.numBtnHeng = 2;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.Restart();
    }

    /// <summary>
    /// Opens the tiSheng screen. numBtnshu is set to 1 and then reset by InItSelect, so the screen
    /// opens on its first row.
    /// </summary>
    public void OverTisheng() {
        this.numBtnshu = 1;
        this.numBtnHeng = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        GameUIManager._instance.ShowTisheng(true);
        this.gameUItype = GameUItype.tiShengUI;
        this.InItSelect();
    }


    /// <summary>
    /// 打开宝箱界面.
    /// </summary>
    private void OpenCardsUI() {
        // On the first frame in this state, the cursor sprite is hidden, and ShowSelect shows it
        // again and allows picks after 3.5 seconds. isHide is never cleared in this class, so this
        // happens once per GameSelect instance.
        if (!this.isHide) {
            this.HideSelect();
            StartCoroutine(this.ShowSelect());
            this.isHide = true;
        }


        // Before a pick, rows 0 and 1 hold three cards each (openCardsBtnArray1 and
        // openCardsBtnArray2) and row 2 is the close button openCardsBtnArray3[1]. Left and Right
        // on row 2 jump to the last card of row 1 and of row 0.
        if (!this.isHaveSelect) {
            if (Input.GetKeyDown(KeyCode.LeftArrow)) {
                if (this.numBtnshu == 2) {
                    this.numBtnshu = 1;
                    this.numBtnHeng = 2;
                } else {
                    this.numBtnHeng--;
                    if (this.numBtnHeng < 0)
                        this.numBtnHeng = 2;
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow)) {
                if (this.numBtnshu == 2) {
                    this.numBtnshu = 0;
                    this.numBtnHeng = 2;
                } else {
                    this.numBtnHeng++;
                    if (this.numBtnHeng > 2)
                        this.numBtnHeng = 0;
                }
            }

            if (Input.GetKeyDown(KeyCode.UpArrow)) {
                this.numBtnshu--;
                if (this.numBtnshu < 0)
                    this.numBtnshu = 2;
            }
            if (Input.GetKeyDown(KeyCode.DownArrow)) {
                this.numBtnshu++;
                if (this.numBtnshu > 2)
                    this.numBtnshu = 0;
            }

            switch (this.numBtnshu) {
                case 0:
                    this.transform.position = this.openCardsBtnArray1[this.numBtnHeng].transform.position;
                    break;
                case 1:
                    this.transform.position = this.openCardsBtnArray2[this.numBtnHeng].transform.position;
                    break;
                case 2:
                    this.transform.position = this.openCardsBtnArray3[1].transform.position;
                    break;
                default:
                    break;
            }
        } else {
            // After a pick, only take-all (openCardsBtnArray3[0]) and close ([1]) remain, cycled
            // by all four arrows.
            if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow)) {
                this.numBtnHeng--;
                if (this.numBtnHeng < 0)
                    this.numBtnHeng = 1;
            }
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow)) {
                this.numBtnHeng++;
                if (this.numBtnHeng > 1)
                    this.numBtnHeng = 0;
            }
            this.transform.position = this.openCardsBtnArray3[this.numBtnHeng].transform.position;
        }
        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                SoundManager._instance.Play("购买", this.selectAudio);
                this.publicTimer = 0;
                // InItSelect runs before the comparisons. These use the cursor's current position,
                // which does not move until the next frame, so the matching handler still fires.
                this.InItSelect();
                if (this.transform.position == this.openCardsBtnArray1[0].transform.position) {
                    this.OpenCards1();
                }
                if (this.transform.position == this.openCardsBtnArray1[1].transform.position) {
                    this.OpenCards2();
                }
                if (this.transform.position == this.openCardsBtnArray1[2].transform.position) {
                    this.OpenCards3();
                }
                if (this.transform.position == this.openCardsBtnArray2[0].transform.position) {
                    this.OpenCards4();
                }
                if (this.transform.position == this.openCardsBtnArray2[1].transform.position) {
                    this.OpenCards5();
                }
                if (this.transform.position == this.openCardsBtnArray2[2].transform.position) {
                    this.OpenCards6();
                }
                if (this.transform.position == this.openCardsBtnArray3[0].transform.position) {
                    this.OpenCardsTakeAll();
                }
                if (this.transform.position == this.openCardsBtnArray3[1].transform.position) {
                    this.OpenCardsClose();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.CloseOpenCards();
            }
        }
    }
    /// <summary>
    /// Leaving the card screen always returns to the UI scene.
    /// </summary>
    private void CloseOpenCards() {
        this.publicTimer = 0;
        this.BackToUI();
    }

    /// <summary>
    /// 点击翻牌.
    /// </summary>
    private void ClickPai() {

        // Shared end of a card pick: it shows take-all, marks the pick as made so OpenCardsUI
        // switches to the two-button layout, and blocks further picks.
        OpenCardsItemUI.isCanAdd1 = true;
        this.openCardsBtnArray3[0].SetActive(true);
        this.isHaveSelect = true;
        this.isCanClickPai = false;
    }

    /// <summary>
    /// 隐藏Select.
    /// </summary>
    private void HideSelect() {
        // Hides the cursor by disabling its UISprite; the object keeps moving underneath.
        this.GetComponent<UISprite>().enabled = false;
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so the 3.5-second wait stretches if Time.timeScale is
    /// lowered. After it, card picks are allowed and the cursor shows again.
    /// </summary>
    IEnumerator ShowSelect() {
        yield return new WaitForSeconds(3.5f);
        this.isCanClickPai = true;
        this.GetComponent<UISprite>().enabled = true;
    }

    /// <summary>
    /// Card n is openCardsBtnArray1[n - 1] for n from 1 to 3 and openCardsBtnArray2[n - 4] for n
    /// from 4 to 6, and its pair is openCardsBtnArray4[n - 1]. The picked card turns at once and
    /// its pair after 0.5 seconds; the other five cards turn through RotationElseCardsOpen at 0.5
    /// seconds, with their pairs at 1 second. Picks are ignored until ShowSelect sets
    /// isCanClickPai, and again after ClickPai clears it.
    /// </summary>
    public void OpenCards1() {
        if (this.isCanClickPai) {
            this.selectCardNum = 1;

            OpenCardsItemUI.isCanAdd1 = true;

            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray1[0], 0);
            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray4[0], 0.5f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[1], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[2], 1f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[3], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[4], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[5], 1f);

            this.ClickPai();
        }
    }
    /// <summary>
    /// Same as OpenCards1 with card 2 picked, paired with openCardsBtnArray4[1].
    /// </summary>
    public void OpenCards2() {
        if (this.isCanClickPai) {
            this.selectCardNum = 2;

            OpenCardsItemUI.isCanAdd1 = true;

            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray1[1], 0);
            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray4[1], 0.5f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[0], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[2], 1f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[3], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[4], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[5], 1f);
            this.ClickPai();
        }
    }
    /// <summary>
    /// Same as OpenCards1 with card 3 picked, paired with openCardsBtnArray4[2].
    /// </summary>
    public void OpenCards3() {
        if (this.isCanClickPai) {
            this.selectCardNum = 3;


            OpenCardsItemUI.isCanAdd1 = true;

            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray1[2], 0);
            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray4[2], 0.5f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[0], 1.0f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[1], 1f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[3], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[4], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[5], 1f);

            this.ClickPai();
        }
    }
    /// <summary>
    /// Card 4 is the first card of the second row, openCardsBtnArray2[0], paired with
    /// openCardsBtnArray4[3].
    /// </summary>
    public void OpenCards4() {
        if (this.isCanClickPai) {
            this.selectCardNum = 4;

            OpenCardsItemUI.isCanAdd1 = true;

            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray2[0], 0);
            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray4[3], 0.5f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[0], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[1], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[2], 1f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[4], 1.0f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[5], 1f);

            this.ClickPai();
        }
    }
    /// <summary>
    /// Card 5, openCardsBtnArray2[1], paired with openCardsBtnArray4[4].
    /// </summary>
    public void OpenCards5() {
        if (this.isCanClickPai) {
            this.selectCardNum = 5;

            OpenCardsItemUI.isCanAdd1 = true;

            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray2[1], 0);
            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray4[4], 0.5f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[0], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[1], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[2], 1f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[3], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[5], 1.0f);
            this.ClickPai();
        }
    }
    /// <summary>
    /// Card 6, openCardsBtnArray2[2], paired with openCardsBtnArray4[5].
    /// </summary>
    public void OpenCards6() {
        if (this.isCanClickPai) {
            this.selectCardNum = 6;

            OpenCardsItemUI.isCanAdd1 = true;

            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray2[2], 0);
            GameUIManager._instance.RotationCardsOpen(this.openCardsBtnArray4[5], 0.5f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[0], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[1], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray1[2], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[2], 1f);

            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[0], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[3], 1f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray2[1], 0.5f);
            GameUIManager._instance.RotationElseCardsOpen(this.openCardsBtnArray4[4], 1f);
            this.ClickPai();
        }
    }
    /// <summary>
    /// Offers the remaining cards through the paid prompt under key "7", showing
    /// OpenCardsItemUI.allCardsCoinNum. Once SuccessBuyCards sets isShowTakeAll, pressing this
    /// button does nothing.
    /// </summary>
    public void OpenCardsTakeAll() {
        if (!this.isShowTakeAll) {
            this.showtishiFrom = 2;
            this.buyName = "7";
            this.OpenTishi("coin", GameUIManager._instance.buyCoinLabel[6], OpenCardsItemUI.allCardsCoinNum);
        }
    }
    public void OpenCardsClose() {
        this.CloseOpenCards();
    }


    /// <summary>
    /// 达成界面.
    /// </summary>
    void DachengUI() {
        // A single button; the cursor is pinned to it on every frame, so the arrows have no effect
        // here.
        this.transform.position = this.dachengBtnArrays[0].transform.position;
        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                if (this.transform.position == this.dachengBtnArrays[0].transform.position) {
                    this.ClickDacheng();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.CloseDacheng();
            }
        }
    }
    /// <summary>
    /// 关闭达成界面.
    /// </summary>
    private void CloseDacheng() {
        // Hides the daCheng screen and shows the results screen with a fresh cursor.
        this.InItSelect();
        this.publicTimer = 0;
        GameUIManager._instance.ShowDacheng(false);
        GameUIManager._instance.ShowOver(true);
        this.gameUItype = GameUItype.overUI;
    }

    public void ClickDacheng() {
        SoundManager._instance.Play("购买", this.selectAudio);
        // A two-step button, told apart by its sprite name. The first press (danchengBtn) plays
        // the level-up sound on UI Root's AudioSource and the coin animation, switches the sprite
        // to nextBtn, starts the next ShangJin task set, calls SetPlayerLv(1) and clears records
        // 1049 to 1052, so the four tasks read as unfinished from the next frame. The return
        // matters: without it, the sprite just changed would match the nextBtn check below and
        // close the screen on the same press.
        if (this.dachengBtnArrays[0].GetComponent<UISprite>().spriteName == "danchengBtn") {
			
            AudioSource _playerAction = GameObject.Find("UI Root").GetComponent<AudioSource>();
            SoundManager._instance.Play("levelUp", _playerAction);

            GameUIManager._instance.PlayAnimCoin();
            this.dachengBtnArrays[0].GetComponent<UISprite>().spriteName = "nextBtn";
            TaskManager._instance.isNexeTask = true;
            Task.Getinstance().InItShangjinTask();
            GameManager.GetInstance().SetPlayerLv(1);

            FileData.GetInstance().WriteData("1049", 0);
            FileData.GetInstance().WriteData("1050", 0);
            FileData.GetInstance().WriteData("1051", 0);
            FileData.GetInstance().WriteData("1052", 0);
            return;
        }
        if (this.dachengBtnArrays[0].GetComponent<UISprite>().spriteName == "nextBtn") {
            SoundManager._instance.Play("购买", this.selectAudio);
            this.CloseDacheng();
        }
    }

    /// <summary>
    /// 增加体力界面.
    /// </summary>
    private void TishengUI() {
        // numBtnshu runs from 0 to zidian.Count in a ring. Row r shows the skip button under key r
        // + 1, and the last row is the close button tishengBtnArrays[4]. With two unfinished
        // tasks, rows 0 and 1 are skip buttons, and row 2 reaches case 2, where zidian.Count > 2
        // fails, so the cursor goes to close.
        if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow)) {
            this.numBtnshu--;
            if (this.numBtnshu < 0)
                this.numBtnshu = zidian.Count;
        }

        if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow)) {
            this.numBtnshu++;
            if (this.numBtnshu > zidian.Count)
                this.numBtnshu = 0;
        }

        switch (this.numBtnshu) {
            case 0:
                if (this.zidian.Count > 0) {
                    this.zidian.TryGetValue(1, out this.kongObj);
                    this.transform.position = this.kongObj.transform.position;
                } else {
                    this.transform.position = this.tishengBtnArrays[4].transform.position;
                }
                break;
            case 1:
                if (this.zidian.Count > 1) {
                    this.zidian.TryGetValue(2, out this.kongObj);
                    this.transform.position = this.kongObj.transform.position;
                } else {
                    this.transform.position = this.tishengBtnArrays[4].transform.position;
                }
                break;
            case 2:
                if (this.zidian.Count > 2) {
                    this.zidian.TryGetValue(3, out this.kongObj);
                    this.transform.position = this.kongObj.transform.position;
                } else {
                    this.transform.position = this.tishengBtnArrays[4].transform.position;
                }
                break;
            case 3:
                if (this.zidian.Count > 3) {
                    this.zidian.TryGetValue(4, out this.kongObj);
                    this.transform.position = this.kongObj.transform.position;
                } else {
                    this.transform.position = this.tishengBtnArrays[4].transform.position;
                }
                break;
            case 4:
                this.transform.position = this.tishengBtnArrays[4].transform.position;
                break;
            default:
                this.transform.position = this.tishengBtnArrays[4].transform.position;
                break;
        }

        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                // Skip buttons are told apart by position, so the handler that fires belongs to
                // the button under the cursor, whatever key zidian gave it.
                if (this.transform.position == this.tishengBtnArrays[0].transform.position) {
                    this.TishengTiaoguo1();
                }
                if (this.transform.position == this.tishengBtnArrays[1].transform.position) {
                    this.TishengTiaoguo2();
                }
                if (this.transform.position == this.tishengBtnArrays[2].transform.position) {
                    this.TishengTiaoguo3();
                }
                if (this.transform.position == this.tishengBtnArrays[3].transform.position) {
                    this.TishengTiaoguo4();
                }
                if (this.transform.position == this.tishengBtnArrays[4].transform.position) {
                    this.TishengClose();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.CloseTisheng();
            }
        }
    }
    /// <summary>
    /// Returns to the results screen with numBtnshu 1, which in ShangJin puts the cursor back on
    /// the tiSheng button overBtnArrays2[3].
    /// </summary>
    private void CloseTisheng() {
        GameUIManager._instance.ShowTisheng(false);
        this.gameUItype = GameUItype.overUI;
        this.numBtnshu = 1;
        this.numBtnHeng = 0;
        this.publicTimer = 0;
    }

    /// <summary>
    /// 显示增加体力界面跳过按钮.
    /// </summary>
    private void ShowTishengTiaoguoBtn() {
        // The same packing as ShowTiaoguoBtn, but with tishengBtnArrays[0] to [3]. Both fill the
        // one shared zidian, so the map holds whichever screen's buttons were last rebuilt.
        if (!this.isCloseBtn1) {
            this.zidian.Remove(1);
            this.zidian.Add(1, this.tishengBtnArrays[0]);
            if (!this.isCloseBtn2) {
                this.zidian.Remove(2);
                this.zidian.Add(2, this.tishengBtnArrays[1]);
                if (!this.isCloseBtn3) {
                    this.zidian.Remove(3);
                    this.zidian.Add(3, this.tishengBtnArrays[2]);
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(4);
                        this.zidian.Add(4, this.tishengBtnArrays[3]);
                    } else {
                        this.zidian.Remove(4);
                    }
                } else {
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(3, this.tishengBtnArrays[3]);
                    } else {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                }
            } else {
                if (!this.isCloseBtn3) {
                    this.zidian.Remove(2);
                    this.zidian.Add(2, this.tishengBtnArrays[2]);
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(3, this.tishengBtnArrays[3]);
                    } else {
                        this.zidian.Remove(3);
                    }
                } else {
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(2, this.tishengBtnArrays[3]);
                    } else {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                }
            }
        } else {
            if (!this.isCloseBtn2) {
                this.zidian.Remove(1);
                this.zidian.Add(1, this.tishengBtnArrays[1]);
                if (!this.isCloseBtn3) {
                    this.zidian.Remove(2);
                    this.zidian.Add(2, this.tishengBtnArrays[2]);
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(3, this.tishengBtnArrays[3]);
                    } else {
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                } else {
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(2, this.tishengBtnArrays[3]);
                    } else {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                }
            } else {
                if (!this.isCloseBtn3) {
                    this.zidian.Remove(1);
                    this.zidian.Add(1, this.tishengBtnArrays[2]);
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(2, this.tishengBtnArrays[3]);
                    } else {
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                } else {
                    if (!this.isCloseBtn4) {
                        this.zidian.Remove(1);
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                        this.zidian.Add(1, this.tishengBtnArrays[3]);
                    } else {
                        this.zidian.Remove(1);
                        this.zidian.Remove(2);
                        this.zidian.Remove(3);
                        this.zidian.Remove(4);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Shows each tiSheng skip button only while its task flag is false.
    /// </summary>
    private void ISshowTishengBtn() {
        if (this.isCloseBtn1) {
            this.tishengBtnArrays[0].SetActive(false);
        } else {
            this.tishengBtnArrays[0].SetActive(true);
        }
        if (this.isCloseBtn2) {
            this.tishengBtnArrays[1].SetActive(false);
        } else {
            this.tishengBtnArrays[1].SetActive(true);
        }
        if (this.isCloseBtn3) {
            this.tishengBtnArrays[2].SetActive(false);
        } else {
            this.tishengBtnArrays[2].SetActive(true);
        }
        if (this.isCloseBtn4) {
            this.tishengBtnArrays[3].SetActive(false);
        } else {
            this.tishengBtnArrays[3].SetActive(true);
        }
    }
    /// <summary>
    /// The same purchase as StopTiaoguo1, made from the tiSheng screen and returning to it through
    /// addCoinFrom 4. ShowTishengTiaoguoBtn runs before the record is written, so the button drops
    /// out on the next frame's rebuild.
    /// </summary>
    public void TishengTiaoguo1() {
        SoundManager._instance.Play("购买", this.selectAudio);
        if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum()) {
            GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
            this.ShowTishengTiaoguoBtn();
            FileData.GetInstance().WriteData("1049", 1);
            this.InItSelect();
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.gameUItype = GameUItype.buyCoinUI;
            this.addCoinFrom = 4;
            this.fromBtnNum = this.numBtnshu;
            this.InItSelect();
        }
    }
    /// <summary>
    /// Task 2, record 1050.
    /// </summary>
    public void TishengTiaoguo2() {
        SoundManager._instance.Play("购买", this.selectAudio);
        if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum()) {
            GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
            this.ShowTishengTiaoguoBtn();
            FileData.GetInstance().WriteData("1050", 1);
            this.InItSelect();
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.gameUItype = GameUItype.buyCoinUI;
            this.addCoinFrom = 4;
            this.fromBtnNum = this.numBtnshu;
            this.InItSelect();
        }
    }
    /// <summary>
    /// Task 3, record 1051.
    /// </summary>
    public void TishengTiaoguo3() {
        SoundManager._instance.Play("购买", this.selectAudio);
        if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum()) {
            GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
            this.ShowTishengTiaoguoBtn();
            FileData.GetInstance().WriteData("1051", 1);
            this.InItSelect();
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.gameUItype = GameUItype.buyCoinUI;
            this.addCoinFrom = 4;
            this.fromBtnNum = this.numBtnshu;
            this.InItSelect();
        }
    }
    /// <summary>
    /// Task 4, record 1052.
    /// </summary>
    public void TishengTiaoguo4() {
        SoundManager._instance.Play("购买", this.selectAudio);
        if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum()) {
            GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
            this.ShowTishengTiaoguoBtn();
            FileData.GetInstance().WriteData("1052", 1);
            this.InItSelect();
        } else {
            GameUIManager._instance.ShowBuyCoin(true);
            this.gameUItype = GameUItype.buyCoinUI;
            this.addCoinFrom = 4;
            this.fromBtnNum = this.numBtnshu;
            this.InItSelect();
        }
    }
    /// <summary>
    /// Same as Escape, with the click sound.
    /// </summary>
    public void TishengClose() {
        SoundManager._instance.Play("购买", this.selectAudio);
        this.CloseTisheng();
    }


    /// <summary>
    /// The guide hides the cursor sprite on every frame; after 0.5 seconds, Enter or Escape
    /// dismisses it.
    /// </summary>
    private void ShowYindao() {
        GetComponent<UISprite>().enabled = false;
        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Escape)) {
                this.ClickXinshou();
            }
        }
    }
    /// <summary>
    /// Dismisses the first-time guide and starts play the same way CloseStartBuy does for a later
    /// GuanKa start. It also swaps the guide object for caozuoTishiObj and shows the cursor again.
    /// </summary>
    public void ClickXinshou() {
        SoundManager._instance.Play("购买", this.selectAudio);
        this.InItSelect();
        GameUIManager._instance.xinshouTishiObj.SetActive(false);
        GameUIManager._instance.caozuoTishiObj.SetActive(true);
        this.gameUItype = GameUItype.gameUI;
        GetComponent<UISprite>().enabled = true;
        GameManager.GetInstance().game_State = GameManager.Game_State.Play;
        BackGroundManager._instance.isHaveCreat = false;
        /// <summary>
        ///延迟关闭紧急采购音效.
        /// </summary>
        StartBuyItemUI.isFirstStart = false;
        GameManager.GetInstance().isPlay = true;
        BackGroundManager._instance.CreatGameBG();
        this.publicTimer = 0;
    }


    /// <summary>
    /// 提示界面.
    /// </summary>
    private void Tishi() {
        // Two buttons, confirm at 0 and cancel at 1; OpenTishi's InItSelect makes confirm the
        // starting choice.
        if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow)) {
            this.numBtnshu--;
            if (this.numBtnshu < 0)
                this.numBtnshu = 1;
        }

        if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow)) {
            this.numBtnshu++;
            if (this.numBtnshu > 1)
                this.numBtnshu = 0;
        }

        this.transform.position = this.tishiBtnArrays[this.numBtnshu].transform.position;

        this.publicTimer += Time.deltaTime;
        if (this.publicTimer > 0.5f) {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)) {
                this.publicTimer = 0;
                if (this.transform.position == this.tishiBtnArrays[0].transform.position) {
                    this.ClickSure();
                }
                if (this.transform.position == this.tishiBtnArrays[1].transform.position) {
                    this.ClickSureClose();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape)) {
                this.CloseTishi();
            }
        }
    }
    private void CloseTishi() {
        // showtishiFrom names the screen that opened the prompt: 0 the coin shop, 1 revive, 2
        // cards, 3 the rune panel. The coin shop gets its package back from fromBtnNum2, and the
        // rune panel its row from daojujishuNum; any other value leaves the prompt open.
        switch (this.showtishiFrom) {
            case 0:
                this.gameUItype = GameUItype.buyCoinUI;
                GameUIManager._instance.ShowTishi(false);
                this.numBtnshu = this.fromBtnNum2;
                break;
            case 1:
                this.gameUItype = GameUItype.fuHuoUI;
                GameUIManager._instance.ShowTishi(false);
                this.numBtnHeng = 0;
                break;
            case 2:
                this.gameUItype = GameUItype.openCarsUI;
                GameUIManager._instance.ShowTishi(false);
                this.numBtnHeng = 0;
                break;
            case 3:
                this.gameUItype = GameUItype.buyDaojuUI;
                GameUIManager._instance.ShowTishi(false);
                this.numBtnHeng = 0;
                this.numBtnshu = this.daojujishuNum;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Fills in the prompt's icon, text and amount, then switches to tishiUI. Callers set
    /// showtishiFrom and buyName on either side of this call; both are read only when a prompt
    /// button is pressed on a later frame.
    /// </summary>
    private void OpenTishi(string _tubiao, string _neirong, int _num) {
        this.ShowTishiLabel(_tubiao, _neirong, _num);
        this.gameUItype = GameUItype.tishiUI;
        GameUIManager._instance.ShowTishi(true);
        this.InItSelect();
    }
    /// <summary>
    /// Looks up the children buySprite, buyNeirongLabel and buyNumLabel under Spritebg by name, so
    /// renaming them makes Transform.Find return null. The amount is shown with an x in front, so
    /// 6300 appears as x6300.
    /// </summary>
    private void ShowTishiLabel(string _jiangliSprite, string _neirong, int _num) {
        GameUIManager._instance.tishiObj.transform.Find("Spritebg").transform.Find("buySprite").GetComponent<UISprite>().spriteName = _jiangliSprite;
        GameUIManager._instance.tishiObj.transform.Find("Spritebg").transform.Find("buyNeirongLabel").GetComponent<UILabel>().text = _neirong;
        GameUIManager._instance.tishiObj.transform.Find("Spritebg").transform.Find("buyNumLabel").GetComponent<UILabel>().text = "x" + _num;
    }

    /// <summary>
    /// Prompt variant for buying a slot unlock: no icon and no amount, just the text.
    /// </summary>
    private void OpenTishiForDaoju(string _neirong) {
        this.ShowTishiLabelForDaoju(_neirong);
        this.gameUItype = GameUItype.tishiUI;
        GameUIManager._instance.ShowTishi(true);
        this.InItSelect();
    }
    private void ShowTishiLabelForDaoju(string _neirong) {
        GameUIManager._instance.tishiObj.transform.Find("Spritebg").transform.Find("buySprite").GetComponent<UISprite>().spriteName = "";
        GameUIManager._instance.tishiObj.transform.Find("Spritebg").transform.Find("buyNeirongLabel").GetComponent<UILabel>().text = _neirong;
        GameUIManager._instance.tishiObj.transform.Find("Spritebg").transform.Find("buyNumLabel").GetComponent<UILabel>().text = "";
    }

    /// <summary>
    /// Confirm dispatches on buyName. Paid keys call the Android activity's pay method through JNI
    /// with a per-key code string; in debug mode the success callback is called directly instead.
    /// The prompt then closes at once, without waiting for a result, and the reward comes from
    /// SuccessBuy when it is called. Key "daoju" buys a slot unlock with coins instead.
    /// </summary>
    public void ClickSure() {
        this.numBtnshu = 0;
        SoundManager._instance.Play("购买", this.selectAudio);
        switch (this.buyName) {
            case "1":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "5");
				}
                this.CloseTishi();
                break;
            case "2":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "4");
				}
				
                this.CloseTishi();
                break;
            case "3":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "3");
				}
				
                this.CloseTishi();
                break;
            case "4":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "2");
				}
				
                this.CloseTishi();
                break;
            case "5":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "1");
				}
				
                this.CloseTishi();
                break;
            case "6":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "14");
				}
				
                this.CloseTishi();
                break;
            case "8":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "15");
				}
				
                this.CloseTishi();
                break;
            case "9":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "16");
				}
				
                this.CloseTishi();
                break;
            case "10":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "17");
				}
				
                this.CloseTishi();
                break;
            case "7":
                if (SelsaraPort.getDistance().IsDebug) {
                    SelsaraPort.getDistance().successPay(string.Empty);
                } else {
					AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
					jo.Call("pay", "18");
				}
				
                this.CloseTishi();
                break;
			case "daoju":
                this.PanduanBuydaoju();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Cancel closes the prompt back to the screen that opened it; nothing is charged here.
    /// </summary>
    public void ClickSureClose() {
        this.numBtnshu = 1;
        SoundManager._instance.Play("购买", this.selectAudio);
        this.CloseTishi();
    }
    public void SuccessBuy() {
        // Grants the reward for the key that the last prompt left in buyName. Coin keys "1" to "5"
        // credit 2000, 6300, 8800, 14400 and 28000; keys "6", "8", "9" and "10" revive the player;
        // "7" takes all cards. Each case also passes a per-key value to GameManager.AllTakeRMB.
        // Any other key, including "daoju", does nothing.
        switch (this.buyName) {
            case "1":
                this.SuccessBuyCoin(2000);
                GameManager.GetInstance().AllTakeRMB = 2;
                break;
            case "2":
                this.SuccessBuyCoin(6300);
                GameManager.GetInstance().AllTakeRMB = 6;
                break;
            case "3":
                this.SuccessBuyCoin(8800);
                GameManager.GetInstance().AllTakeRMB = 8;
                break;
            case "4":
                this.SuccessBuyCoin(14400);
                GameManager.GetInstance().AllTakeRMB = 12;
                break;
            case "5":
                this.SuccessBuyCoin(28000);
                GameManager.GetInstance().AllTakeRMB = 20;
                break;
            case "6":
                this.SuccessFuhuo();
                GameManager.GetInstance().AllTakeRMB = 2;
                break;
            case "8":
                this.SuccessFuhuo();
                GameManager.GetInstance().AllTakeRMB = 4;
                break;
            case "9":
                this.SuccessFuhuo();
                GameManager.GetInstance().AllTakeRMB = 6;
                break;
            case "10":
                this.SuccessFuhuo();
                GameManager.GetInstance().AllTakeRMB = 10;
                break;
            case "7":
                this.SuccessBuyCards();
                GameManager.GetInstance().AllTakeRMB = 10;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Credits the coins through SetAllCoinNum and shows the reward panel with the coin icon and
    /// the amount.
    /// </summary>
    public void SuccessBuyCoin(int _num) {
        GameManager.GetInstance().SetAllCoinNum(_num);
        this.ShowJiangli(_num, "coin");
        GameUIManager._instance.ShowHuode(true);
    }
    /// <summary>
    /// Looks up huodeLabel and huodeSprite under SpriteBg by name; the label shows the amount with
    /// an x in front, such as x2000.
    /// </summary>
    private void ShowJiangli(int _jiangliNum, string _jiangliSpriteName) {
        GameUIManager._instance.huodeObj.transform.Find("SpriteBg").transform.Find("huodeLabel").GetComponent<UILabel>().text = "x" + _jiangliNum;
        GameUIManager._instance.huodeObj.transform.Find("SpriteBg").transform.Find("huodeSprite").GetComponent<UISprite>().spriteName = _jiangliSpriteName;
    }
    /// <summary>
    /// Hides the revive panel, spawns effect 0 at the origin and effects 1 and 2 at the player, and
    /// restores HP and play 0.5 seconds later through Fuhuo. Until then gameUItype is unchanged, so
    /// when this is called from the revive screen, Update keeps game_State at Stop for that half
    /// second.
    /// </summary>
    public void SuccessFuhuo() {
        GameUIManager._instance.ShowFuhuo(false);
        Instantiate(PlayerManager._instance.effectArrays[0], new Vector3(0, 0, 0), Quaternion.identity);
        Instantiate(PlayerManager._instance.effectArrays[1], GameManager.GetInstance().Player.transform.position, Quaternion.identity);
        Instantiate(PlayerManager._instance.effectArrays[2], GameManager.GetInstance().Player.transform.position, Quaternion.identity);

        StartCoroutine(this.Fuhuo());
    }

    /// <summary>
    /// After the delay, HP is reset to ShowPlayerHp, control returns to the in-game screen and
    /// game_State goes to Play.
    /// </summary>
    private IEnumerator Fuhuo() {
        yield return new WaitForSeconds(0.5F);
        GameManager.GetInstance().Player.GetComponent<Player>().playerHP = AllPlayerValue.GetInstance().ShowPlayerHp();
        this.gameUItype = GameUItype.gameUI;
        GameManager.GetInstance().game_State = GameManager.Game_State.Play;
    }

    /// <summary>
    /// Marks all cards as bought for OpenCardsItemUI, turns off take-all and leaves for the UI
    /// scene 2 seconds later.
    /// </summary>
    public void SuccessBuyCards() {
        OpenCardsItemUI.isCanAdd2 = true;
        this.isShowTakeAll = true;

        StartCoroutine(this.ToUI());
    }

    IEnumerator ToUI() {
        // The 2-second wait leaves time to show the cards before the scene changes; BackToUI then
        // destroys this object.
        yield return new WaitForSeconds(2);
        this.BackToUI();
    }

    /// <summary>
    /// 出现跳过关卡特效.
    /// </summary>
    private void ShowTiaoguoGuanka() {
        // Spawns effectArrays[3] at the player's parent local position moved 1 unit lower on z,
        // and parents it to the player's parent. It also sets istiaoguo, which CloseStartBuy reads
        // to leave out its start sound.
        this.isHaveTiaoguoEffect = true;
        this.tiaoguoEffectObj = Instantiate(PlayerManager._instance.effectArrays[3], GameManager.GetInstance().Player.transform.parent.transform.localPosition - new Vector3(0, 0, 1), Quaternion.identity);
        this.tiaoguoEffectObj.transform.parent = GameManager.GetInstance().Player.transform.parent.transform;
        GameManager.GetInstance().istiaoguo = true;

        /// <summary>
        /// 跳过音效.
        /// </summary>
		AudioSource _playerAction = GameObject.Find("chongciEffect(Clone)").GetComponent<AudioSource>();
		// GameObject.Find matches by name, and Unity names an instantiated copy after its source
		// with (Clone) added, so this finds a clone of an object named chongciEffect and plays the
		// dash sound on its AudioSource.
		SoundManager._instance.Play2("开始冲刺", _playerAction);
    }


    /// <summary>
    /// 销毁跳过的特效.
    /// </summary>
    private void DestroyTiaoguoEffect() {
        // Once shangjinJieduan passes 1, the skip effect is destroyed 3 seconds later and
        // istiaoguo is cleared; the flag check limits this to one Destroy call per effect.
        if (this.isHaveTiaoguoEffect) {
            if (GameManager.GetInstance().shangjinJieduan > 1) {
                Destroy(this.tiaoguoEffectObj, 3);
                this.isHaveTiaoguoEffect = false;
                GameManager.GetInstance().istiaoguo = false; 
            }
        }
    }


    /// <summary>
    /// 显示当前任务类型.
    /// </summary>
    private void ShowDangqianTask() {
        // Records 1049 to 1052 hold the four ShangJin task states: exactly 1 marks a task finished
        // in TaskManager, and any other value marks it unfinished. Because this runs every frame,
        // writes from a skip purchase or from ClickDacheng show up on the next frame.
        if (FileData.GetInstance().LoadData("1049").num == 1) {
            TaskManager._instance.isFinishshangjinTask1 = true;
        } else {
            TaskManager._instance.isFinishshangjinTask1 = false;
        }
        if (FileData.GetInstance().LoadData("1050").num == 1) {
            TaskManager._instance.isFinishshangjinTask2 = true;
        } else {
            TaskManager._instance.isFinishshangjinTask2 = false;
        }
        if (FileData.GetInstance().LoadData("1051").num == 1) {
            TaskManager._instance.isFinishshangjinTask3 = true;
        } else {
            TaskManager._instance.isFinishshangjinTask3 = false;
        }
        if (FileData.GetInstance().LoadData("1052").num == 1) {
            TaskManager._instance.isFinishshangjinTask4 = true;
        } else {
            TaskManager._instance.isFinishshangjinTask4 = false;
        }
    }
		/// <summary>
        /// 返回UI.
        /// </summary>
    private void BackToUI() {
        // StartFrom is set to 1 here and to 2 in BackToStore, the only difference between the two
        // exits. Teardown runs before LoadScene, and this object is destroyed too.
        UI.GetInstance().StartFrom = 1;
        this.QingLiCpu();
        SceneManager.LoadScene("UI");
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Same teardown and scene load as BackToUI, with StartFrom 2.
    /// </summary>
    private void BackToStore() {
        this.QingLiCpu();
        UI.GetInstance().StartFrom = 2;
        SceneManager.LoadScene("UI");
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Resets the run values through InItRun and drops the references to the button arrays. It then
    /// calls QingKong on PlayerManager, ZiDanManager, NpcManager, BackGroundManager and
    /// SoundManager, destroys their objects and the GameUIManager object, and finally starts
    /// unloading unused assets.
    /// </summary>
    private void QingLiCpu() {
        this.InItRun();
        this.gameBtnArrays = null;
        this.startBuyArrays1 = null;
        this.startBuyArrays2 = null;
        this.startBuyArrays3 = null;
        this.buyCoinArrays = null;
        this.fuhuoBtnArrays = null;
        this.openCardsBtnArray3 = null;
        this.dachengBtnArrays = null;
        this.tishengBtnArrays = null;
        this.tishiBtnArrays = null;
        PlayerManager._instance.QingKong();
        ZiDanManager._instance.QingKong();
        NpcManager._instance.QingKong();
        BackGroundManager._instance.QingKong();
        SoundManager._instance.QingKong();
        Destroy(PlayerManager._instance.gameObject);
        Destroy(ZiDanManager._instance.gameObject);
        Destroy(NpcManager._instance.gameObject);
        Destroy(BackGroundManager._instance.gameObject);
        Destroy(SoundManager._instance.gameObject);
        Destroy(GameUIManager._instance.gameObject);
        Resources.UnloadUnusedAssets();
    }
    /// <summary>
    /// 重新开始.
    /// </summary>
    private void Restart() {
        // Unlike BackToUI, this tears down no manager and does not destroy this object; it just
        // loads the Game scene again after InItRun.
        this.InItRun();
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// timeScale is set back to 1 and per-run values are cleared before the Game scene reloads or
    /// the UI scene opens, so the next run starts from the default weapon, distance, coin count and
    /// bounty stage.
    /// </summary>
    private void InItRun() {
        Time.timeScale = 1;
        GameManager.GetInstance().isHaveFreeZD = false;
        GameManager.GetInstance().lianjiNum = 0;
        GameManager.GetInstance().zidanType = 1;
        AllPlayerValue.GetInstance().ZDnowNum = 0;
        GameManager.GetInstance().MomentCoinNum = 0;
        GameManager.GetInstance().RunDistance = 0;
        GameManager.GetInstance().shangjinJieduan = 0;
        GameManager.GetInstance().game_State = GameManager.Game_State.Stop;
        this.gameUItype = GameUItype.Idle;
        GameManager.GetInstance().isPlay = false;
    }

    /// <summary>
    /// 选择按钮音效播放.
    /// </summary>
    private void MoveSelectSound() {
        // While in Play, only the left arrow plays the move sound, matching GameUI, which moves
        // only on Left; in every other state, any arrow plays it.
        if (GameManager.GetInstance().game_State == GameManager.Game_State.Play ) {
            if (Input.GetKeyDown(KeyCode.LeftArrow) ) {
                SoundManager._instance.Play("moveSelect", this.selectAudio);
            }
        } else {
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.LeftArrow)) {
                SoundManager._instance.Play("moveSelect", this.selectAudio);
            }
        }
    }

    /// <summary>
    /// The cursor's trigger overlaps give collider_Name its value; ClickAllFuwenBtn is its only
    /// reader.
    /// </summary>
    void OnTriggerEnter(Collider other) {
        this.collider_Name = other.name;
    }

    /// <summary>
    /// Called again on every physics step while an overlap lasts; when several colliders overlap
    /// the cursor, whichever callback runs last in a step sets the name.
    /// </summary>
    void OnTriggerStay(Collider other) {
        this.collider_Name = other.name;
    }
}
