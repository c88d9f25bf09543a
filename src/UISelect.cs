/*
 * Drives keyboard navigation across the menu screens. This object acts as a cursor: its transform
 * is moved onto the GameObject of the selected button, and Enter, Escape and the arrow keys act on
 * whichever screen UIManager._instance.uitype names. Every frame, Update calls a MoveFor method
 * for each screen, which turns arrow presses into the shared numbtnShu/numbtnHeng row and column
 * indices and snaps the cursor there. It then calls that screen's ClickAll method, which finds the
 * chosen button by comparing the cursor's position with each button's position. Opening a screen
 * sets uitype, resets the indices for the new layout and zeroes publicTimer, which the click
 * handlers need to reach 0.5 seconds before they accept input again. Saved values are read through
 * FileData.GetInstance().LoadData under string keys.
 */
using System.Collections.Generic;
using UnityEngine;
public partial class UISelect : MonoBehaviour {
    public BuyType buyType;
	private Dictionary<int,GameObject> zidian=new Dictionary<int,GameObject>();
    private Dictionary<int, GameObject> fuwenCao = new Dictionary<int, GameObject>();
    private Dictionary<string, GameObject> chengjiuZidian = new Dictionary<string, GameObject>();
    private float timert;
	/// <summary>
	/// Cursor row index for the current screen. Each screen's MoveFor method reads it against its
	/// own layout, so it must be set again (through InItSelect or explicit values) whenever uitype
	/// changes.
	/// </summary>
	private int numbtnShu;
    /// <summary>
    /// Cursor column index paired with numbtnShu. On the feature menu it ranges over 0–1 in row 0,
    /// 0–4 in row 1 and 0–7 in row 2.
    /// </summary>
    private int numbtnHeng;
    private int xuanguanNum;
    private GameObject kongObj;
    /// <summary>
    /// Seconds since the last screen change. Update adds Time.deltaTime before any handler runs. A
    /// handler that switches screens sets it to 0, so the new screen's ClickAll method ignores the
    /// same key press later in that frame, and keeps ignoring input until 0.5 seconds pass.
    /// </summary>
    private float publicTimer;
    /// <summary>
    /// Public so other scripts can reach them, but kept out of the Unity inspector.
    /// </summary>
    [HideInInspector]
    public bool isCloseBtn1, isCloseBtn2, isCloseBtn3, isCloseBtn4;

    /// <summary>
    /// Only element 0 is used here: the start screen is handled as a single button, and the cursor
    /// is pinned to it.
    /// </summary>
    public GameObject[] StartMenuBtnArrays;

    /// <summary>
    /// Feature-menu buttons for rows 0, 1 and 2. The wrap limits in MoveForGongnengMenu and the
    /// indices tested in ClickAllBtnGongneng assume 2, 5 and 8 elements respectively.
    /// </summary>
    public GameObject[] gongnengMenuBtnArrays1;
    public GameObject[] gongnengMenuBtnArrays2;
    public GameObject[] gongnengMenuBtnArrays3;
    /// <summary>
    /// The two quit-confirmation buttons: index 0 leads to ClickCloseGameBtnOk and index 1 to
    /// ClickCloseGameBtnNo.
    /// </summary>
    public GameObject[] closeGameBtnArrays;
    public GameObject[] tishengBtnArrays;
    public GameObject[] buyCoinArrays;
    public GameObject[] tishiBtnArrays;
    public GameObject[] everyDayTaskBtnArrays;
    public GameObject[] everyDayBtnPointArrays;
    public GameObject[] qiandaoBtnArrays;
    public GameObject[] vipBtnArrays;

    public GameObject[] xuanguanBntArrays1;
    /// <summary>
    /// Element 3 is passed to ShowXuanguan when the xuanguan screen opens from the feature menu.
    /// </summary>
    public GameObject[] xuanguanBntClose;
    /// <summary>
    /// Filled in Start with thirty values and handed to ShowXuanguan. All are multiples of 380.
    /// </summary>
    private float[] xuanguanGridPos;

    public GameObject[] guankaMessageBtnArrays1;
    public GameObject[] guankaMessageBtnArrays2;
    public GameObject[] guankaMessageBtnArrays3;

    public GameObject[] storeBtnArrays1;
    public GameObject[] storeBtnArrays2;
    public GameObject[] storeBtnArrays3;
    public GameObject[] storeBtnArrays4;
    public GameObject[] storeBtnArrays5;
    public GameObject[] storeBtnArrays6;

    public GameObject[] cardsBtnArrays1;
    public GameObject[] cardsBtnArrays2;

    public GameObject[] xunzhangBtnArrays1;
    public GameObject[] xunzhangBtnArrays2;
    public GameObject[] xunzhangAllBtns;

    public GameObject[] fuwenBtnArrays1;
    public GameObject[] fuwenBtnArrays2;
    public GameObject[] fuwenBtnArrays3;
    public GameObject[] fuwenBtnPos1Array;
    public GameObject[] fuwenBtnPos2Array;
    public GameObject helpCloseBtn;

    public GameObject[] huodongBtnArrayLeft;
    public GameObject[] huodong1BtnArray;
    public GameObject[] huodong2BtnArray;
    public GameObject[] huodong3BtnArray;
    public GameObject[] huodong4BtnArray;
    private GameObject huodongGrid1, huodongGrid2, huodongGrid3, huodongGrid4, leftLiangkuang,rightHuodong3;
    private UILabel huodongTime, huodongNeirong;
    private string[] timeArray;
    private string[] neirongArray;

    private UILabel shuNumLabel;
    private UILabel[] huodongLabelArrays1;
    private UILabel[] huodongLabelArrays4;

    private int daojujishuNum;
    /// <summary>
    /// Set to 1 when the VIP screen is opened from the feature menu.
    /// </summary>
    private int fromBtnNum;
    /// <summary>
    /// Set to 0 when the buyCoin popup is opened from the feature menu.
    /// </summary>
    private int showBuyCoinFrom;
    private int showtishiFrom;
    private string[] buyCoinLabel;
    private string collider_Name;
    private string nowUsePlayer;
    private string nowUseShip;
    private bool isDingweiPai, isLeft = true;

    private int storeNumHeng, storeHengUp,rightNum;
    /// <summary>
    /// Set to 3, 5, 6 or 7 depending on which feature-menu button opened the store.
    /// </summary>
    private int storeFromNum;
    private string[] storeSprite;
    private int storeLinshiHeng;

    private int xunzhangShu;
    private int xunzhangJishu;

    private string[] dataFuwenID;
    private string[] dataWuqiID;

    /// <summary>
    /// Stays false until the first Update repeats ChuShPlayer and ChuShShip once.
    /// </summary>
    private bool isChuShDone;

    private float everyTaskTimer;
    private float chengjiuTimer;

    private UISoundManager soundManager;
    private AudioSource audio1;
    private AudioSource audio2;
    private int leftNumShu, rightNumShu,xianzhi;
    private float huodongGridY;
    /// <summary>
    /// Caches two AudioSources: one on this object and one on the object at path "UI Root/Camera".
    /// GameObject.Find returns null when that path is absent, so GetComponent would then throw.
    /// </summary>
    void Awake()
    {
        
        audio1 = GetComponent<AudioSource>();
        audio2 = GameObject.Find("UI Root/Camera").GetComponent<AudioSource>();
    }
	void Start () {
        // Set before StartUI and everything else in Start.
        UI.GetInstance().IsUI=true;

        StartUI();
        // Fifteen confirmation prompts, each joining a price with UI.GetInstance().Danwei. They
        // are read by index, so their order must match the purchases that use them.
        buyCoinLabel = new string[] { "是否花费2"+UI.GetInstance().Danwei+"购买", "是否花费6" + UI.GetInstance().Danwei + "购买", "是否花费8" + UI.GetInstance().Danwei + "购买", "是否花费12" + UI.GetInstance().Danwei + "购买", "是否花费20" + UI.GetInstance().Danwei + "购买", "是否花费80" + UI.GetInstance().Danwei + "购买", "是否花费20" + UI.GetInstance().Danwei + "获得", "是否花费25" + UI.GetInstance().Danwei + "获得VIP", "是否花费10" + UI.GetInstance().Danwei + "购买", "是否花费10" + UI.GetInstance().Danwei + "购买", "是否花费15" + UI.GetInstance().Danwei + "购买", "是否花费10" + UI.GetInstance().Danwei + "购买", "是否花费29" + UI.GetInstance().Danwei + "购买", "是否花费29" + UI.GetInstance().Danwei + "购买", "是否花费2000" + UI.GetInstance().Danwei + "购买" };
        storeSprite = new string[] { "体力大礼包", "金币", "火力", "防护", "至尊礼包", "高级道具", "道具解锁" };

        // Twenty-eight values stepping by -380 from -1140 to -11400, followed by -380 and -760.
        xuanguanGridPos = new float[] { -1140,-1520,-1900,-2280,-2660,-3040,-3420,-3800,-4180,-4560,-4940,-5320,-5700,-6080,-6460,-6840,-7220,-7600,-7980,-8360,-8740,-9120,-9500,-9880,-10260,-10640,-11020,-11400,-380,-760};

        ShowVIP();
        // Fifteen string IDs, kept in this order.
        dataFuwenID = new string[]{ "1054", "1055", "1058", "1061", "1064", "1056", "1059", "1062", "1065", "1057", "1060", "1063", "1066", "1067", "1068" };
        // Twelve string IDs, kept in this order.
        dataWuqiID = new string[] { "1036", "1037", "1038", "1039", "1040", "1041", "1042", "1043", "1044","1045","1046","1047"};
        
        // GameObject.Find returns null if no object named "Main Camera" exists, and GetComponent
        // would then throw.
        soundManager = GameObject.Find("Main Camera").GetComponent<UISoundManager>();
        // Also runs once more on the first Update, through isChuShDone.
        ChuShPlayer();
        ChuShShip();

        // Every huodong-panel part is looked up once under uiArrays[20]. Transform.Find returns
        // null for a missing path, so a renamed child makes the following .gameObject or
        // GetComponent call throw here.
        huodongGrid1 = UIManager._instance.uiArrays[20].transform.Find("huodong/Scroll View/Grid_huodong1").gameObject;
        huodongGrid2 = UIManager._instance.uiArrays[20].transform.Find("huodong/Scroll View/Grid_huodong2").gameObject;
        huodongGrid3 = UIManager._instance.uiArrays[20].transform.Find("huodong/Scroll View/Grid_huodong3").gameObject;
        huodongGrid4 = UIManager._instance.uiArrays[20].transform.Find("huodong/Scroll View/Grid_huodong4").gameObject;
        leftLiangkuang = UIManager._instance.uiArrays[20].transform.Find("huodong/left_bgNow").gameObject;
        rightHuodong3 = UIManager._instance.uiArrays[20].transform.Find("huodong/showBg").gameObject;
        huodongTime = UIManager._instance.uiArrays[20].transform.Find("huodong/timeBg/neiyongLabel").GetComponent<UILabel>();
        huodongNeirong = UIManager._instance.uiArrays[20].transform.Find("huodong/neirongBg/neiyongLabel").GetComponent<UILabel>();
        shuNumLabel = UIManager._instance.uiArrays[20].transform.Find("huodong/showBg/SpriteShu/Label").GetComponent<UILabel>();

        timeArray = new string[] { "2017年5月15日起永久有效", "2017年5月15日起永久有效", "2017年5月15日起永久有效", "2017年5月15日起永久有效" };
        neirongArray = new string[] { "活动期间解锁关卡达到指定关卡要求即可获得对应奖励。", "为了奖励VIP小伙伴们对游戏的支持，活动日期内激活VIP特权的玩家可免费领取豪华大礼包一份。", "玩家每天可植树1次，普通玩家每次植树得1棵小树苗，VIP玩家每次植树得2棵小树苗，种植小树苗数目达到指定要求即可免费领取对应奖励。", "自活动日起消费金额累计达到指定数目即可领取对应奖励。" };

        // Eight reward labels for the first huodong grid, found by the child names jiangliBg1 to
        // jiangliBg8.
        huodongLabelArrays1 = new UILabel[8];
        huodongLabelArrays1[0] = huodongGrid1.transform.Find("jiangliBg1/Label").GetComponent<UILabel>();
        huodongLabelArrays1[1] = huodongGrid1.transform.Find("jiangliBg2/Label").GetComponent<UILabel>();
        huodongLabelArrays1[2] = huodongGrid1.transform.Find("jiangliBg3/Label").GetComponent<UILabel>();
        huodongLabelArrays1[3] = huodongGrid1.transform.Find("jiangliBg4/Label").GetComponent<UILabel>();
        huodongLabelArrays1[4] = huodongGrid1.transform.Find("jiangliBg5/Label").GetComponent<UILabel>();
        huodongLabelArrays1[5] = huodongGrid1.transform.Find("jiangliBg6/Label").GetComponent<UILabel>();
        huodongLabelArrays1[6] = huodongGrid1.transform.Find("jiangliBg7/Label").GetComponent<UILabel>();
        huodongLabelArrays1[7] = huodongGrid1.transform.Find("jiangliBg8/Label").GetComponent<UILabel>();

        // The same eight child names, looked up under the fourth huodong grid.
        huodongLabelArrays4 = new UILabel[8];
        huodongLabelArrays4[0] = huodongGrid4.transform.Find("jiangliBg1/Label").GetComponent<UILabel>();
        huodongLabelArrays4[1] = huodongGrid4.transform.Find("jiangliBg2/Label").GetComponent<UILabel>();
        huodongLabelArrays4[2] = huodongGrid4.transform.Find("jiangliBg3/Label").GetComponent<UILabel>();
        huodongLabelArrays4[3] = huodongGrid4.transform.Find("jiangliBg4/Label").GetComponent<UILabel>();
        huodongLabelArrays4[4] = huodongGrid4.transform.Find("jiangliBg5/Label").GetComponent<UILabel>();
        huodongLabelArrays4[5] = huodongGrid4.transform.Find("jiangliBg6/Label").GetComponent<UILabel>();
        huodongLabelArrays4[6] = huodongGrid4.transform.Find("jiangliBg7/Label").GetComponent<UILabel>();
        huodongLabelArrays4[7] = huodongGrid4.transform.Find("jiangliBg8/Label").GetComponent<UILabel>();

        // Runs last in Start, after both label arrays are filled.
        ShowNowFinishLV();
	}
	void OnEnable()
	{
		
	}
    /// <summary>
    /// Every screen's handlers run every frame, and each checks uitype itself, so only the active
    /// screen reacts. For each screen the MoveFor call comes before its ClickAll call, so the
    /// cursor already sits on the newly chosen button when Enter is tested.
    /// </summary>
    void Update()
    {
        // Repeats the player and ship setup exactly once, on the first frame after Start.
        if (!isChuShDone)
        {
            ChuShPlayer();
            ChuShShip();
            isChuShDone = true;
        }
        // Pressing Delete calls FileData's DeleteFile from any screen.
        if (Input.GetKeyDown(KeyCode.Delete))
        {

            FileData.GetInstance().DeleteFile();
           
        }
        Des();
        // Incremented before the handlers, so a timer zeroed in one of them stays below 0.5 for
        // the rest of this frame.
        publicTimer += Time.deltaTime;
        MoveForStartMenu();
        ClickAllBtnStart();
        MoveForGongnengMenu();
        ClickAllBtnGongneng();
        MoveForCloseGame();
        ClickAllCloseGameBtn();
        ShowTishengTiaoguoBtn();
        ISshowTishengBtn();
        PanduanShangjinTask();
        ShowDangqianTask();
        MoveForTishengUI();
        ClickAllTishengBtns();
        MoveForBuyCoinUI();
        ClickAllBuyCoinBtn();
        MoveForTishi();
        ClickAllTishiBtns();
        MoveForEveryDayTask();
        ClickAllDayTaskBtn();
        TaskZDclose();
        MoveForQiandao();
        ClickAllqiandaoBtn();

        MoveForVip();
        ClickAllVipBtns();

        MoveForXuanguan();
        ClickAllXuanguanBtn();


        MoveForMessage();
        ClickAllMessageBtn();

        PanduanNowUse();

        MoveForStore();
        ClickAllStoreBtn();

        MoveForPuke();
        ClickCardsAllbtn();

        MoveForXunzhang();
        ClickXunzhangAllBtn();
        ZidongBack();

        MoveForFuwen();
        ClickAllFuwenBtn();
        MoveForBangzhu();
        PlayMoveSound();

        ShowNowBuyMoney();

        MoveForHuoDong();

    }
    void Des()
    {
    }
    /// <summary>
    /// Puts the cursor on row 0, column 0. Screens opened through this method start at their first
    /// button.
    /// </summary>
    public void InItSelect()
    {
        numbtnHeng = 0;
        numbtnShu = 0;
    }


    void MoveForStartMenu()
    {
        // The start screen has a single button, so the cursor is held on it every frame.
        if (UIManager._instance.uitype == UIType.startMenu) {
            transform.position = StartMenuBtnArrays[0].transform.position;
        }

    }
    void ClickAllBtnStart()
    {
        // Both Enter and Escape are ignored until 0.5 seconds after the last screen change.
        if (publicTimer >= 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                // Enter starts only when the cursor sits exactly on the start button.
                if(transform.position == StartMenuBtnArrays[0].transform.position)
                {
                    ClickStartBtn();
                }
            }
            // Escape opens the quit confirmation through ShowOrHideScal. It also zeroes the timer,
            // so ClickAllCloseGameBtn, later in the same frame, does not treat this Escape as a
            // cancel.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (UIManager._instance.uitype == UIType.startMenu)
                {
                    UIManager._instance.ShowOrHideScal((int)UIType.closeGameMenu, true);
                    UIManager._instance.uitype = UIType.closeGameMenu;
                    publicTimer = 0;
                }
            }
        }
    }
    /// <summary>
    /// Chooses the first screen after the start screen. While UI.GetInstance().QiandaoNum is 0, a
    /// stored "1075" value of 0 opens the qiandao screen. Otherwise QiandaoNum becomes 1, and a
    /// stored "1077" value of 0 opens the VIP screen, while any other value opens the feature menu.
    /// Once QiandaoNum is nonzero, Enter goes straight to the feature menu. Example: QiandaoNum 0,
    /// "1075" = 3, "1077" = 0, "1076" = 2 gives QiandaoNum 1, the VIP screen, and cursor row 1.
    /// </summary>
    void ClickStartBtn()
    {
        if (UIManager._instance.uitype == UIType.startMenu)
        {

            if (UI.GetInstance().QiandaoNum==0)
            {
                if (FileData.GetInstance().LoadData("1075").num == 0)
                {
                    UIManager._instance.ShowOrHidePos((int)UIType.startMenu, true);
                    UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, true);
                    UIManager._instance.ShowQiandao(true);
                    UIManager._instance.uitype = UIType.qiandao;
                    InItSelect();
                    publicTimer = 0;
                }
                else { UI.GetInstance().QiandaoNum = 1;
                    publicTimer = 0;
                    if (FileData.GetInstance().LoadData("1077").num == 0)
                    {
                        UIManager._instance.ShowOrHidePos((int)UIType.startMenu, true);
                        UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, true);
                        UIManager._instance.ShowVip(true);
                        UIManager._instance.uitype = UIType.VIP;
                        				        // The cursor starts on row 1 when the stored "1076"
                        				        // value is nonzero, and at 0,0 otherwise.
                        				        if (FileData.GetInstance().LoadData("1076").num == 0)
				        {
					    InItSelect();
				        }
				        else
				        {
					        numbtnShu =1;
				        }
                    }
                    else
                    {
                        ShowGongneng();
                    }
                }
            }
            else
            {
                ShowGongneng();
            }
        }
    }
    /// <summary>
    /// Hides the start screen, slides in the main feature menu and moves there with the cursor at
    /// 0,0.
    /// </summary>
    void ShowGongneng()
    {
        UIManager._instance.ShowOrHidePos((int)UIType.startMenu, true);
        UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, true);
        UIManager._instance.uitype = UIType.gongnengMenu;
        numbtnHeng = 0;
        numbtnShu = 0;
        publicTimer = 0;
    }

    /// <summary>
    /// Handles three rows holding 2, 5 and 8 buttons. Left and Right wrap within a row. Up cycles
    /// rows 0→1→2→0 and Down goes the reverse way, mapping the column by range. For example, from
    /// row 2 column 5, Up lands on row 0 column 0 (5 &lt; 6) and Down on row 1 column 2 (5 &gt; 3).
    /// From row 0 column 1, Up lands on row 1 column 2 and Down on row 2 column 7.
    /// </summary>
    void MoveForGongnengMenu()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                switch (numbtnShu)
                {
                    case 0:
                        // The two ifs are tested in turn, but the first leaves numbtnHeng at 0, so
                        // the second cannot also match in the same press.
                        if (numbtnHeng == 0)
                        {
                            numbtnShu = 1;
                            numbtnHeng = 0;
                        }
                        if (numbtnHeng == 1)
                        {
                            numbtnShu = 1;
                            numbtnHeng = 2;
                        }
                        break;
                    case 1:
                        if (numbtnHeng == 0)
                        {
                            numbtnShu = 2;
                            numbtnHeng = 0;
                        }
                        // Any column from 1 to 4 on row 1 jumps to the last button, column 7, of
                        // row 2.
                        if (numbtnHeng >= 1)
                        {
                            numbtnShu = 2;
                            numbtnHeng = 7;
                        }
                        break;
                    case 2:
                        if (numbtnHeng < 6)
                        {
                            numbtnShu = 0;
                            numbtnHeng = 0;
                        }
                        else
                        {
                            numbtnShu = 0;
                            numbtnHeng = 1;
                        }
                        break;
                    default:
                        break;
                }
            }
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                switch (numbtnShu)
                {
                    case 0:
                        if (numbtnHeng == 0)
                        {
                            numbtnHeng = 0;
                            numbtnShu = 2;
                        }
                        if (numbtnHeng == 1)
                        {
                            numbtnHeng = 7;
                            numbtnShu = 2;
                        }
                        break;
                    case 1:
                        if (numbtnHeng < 1)
                        {
                            numbtnHeng = 0;
                            numbtnShu = 0;
                        }
                        else
                        {
                            numbtnHeng = 1;
                            numbtnShu = 0;
                        }
                        break;
                    case 2:
                        // Columns 0–3 of row 2 map to row 1 column 0, and columns 4–7 map to row 1
                        // column 2.
                        if (numbtnHeng <= 3)
                        {
                            numbtnHeng = 0;
                            numbtnShu = 1;
                        }
                        else
                        {
                            numbtnHeng = 2;
                            numbtnShu = 1;
                        }
                        break;

                    default:
                        break;
                }

            }
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {

                // Decrements first, then wraps a negative column to the last index of the current
                // row: 1, 4 or 7.
                numbtnHeng--;
                switch (numbtnShu)
                {
                    case 0:
                        if (numbtnHeng < 0)
                        {
                            numbtnHeng = 1;
                        }
                        break;
                    case 1:
                        if (numbtnHeng < 0)
                        {
                            numbtnHeng = 4;
                        }
                        break;
                    case 2:
                        if (numbtnHeng < 0)
                        {
                            numbtnHeng = 7;
                        }
                        break;
                    default:
                        break;
                }


            }
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                // Increments first, then wraps past the last index (1, 4 or 7) back to 0.
                numbtnHeng++;
                switch (numbtnShu)
                {
                    case 0:
                        if (numbtnHeng > 1)
                        {
                            numbtnHeng = 0;
                        }
                        break;
                    case 1:
                        if (numbtnHeng > 4)
                        {
                            numbtnHeng = 0;
                        }
                        break;
                    case 2:
                        if (numbtnHeng > 7)
                        {
                            numbtnHeng = 0;
                        }
                        break;
                    default:
                        break;
                }

            }
            // Snaps the cursor onto the selected button every frame, even when no key was pressed.
            switch (numbtnShu)
            {
                case 0:
                    transform.position = gongnengMenuBtnArrays1[numbtnHeng].transform.position;
                    break;
                case 1:
                    transform.position = gongnengMenuBtnArrays2[numbtnHeng].transform.position;
                    break;
                case 2:
                    transform.position = gongnengMenuBtnArrays3[numbtnHeng].transform.position;
                    break;
                default:
                    break;

            }
        }
    }

    
    /// <summary>
    /// Identifies the selected button by exact equality between the cursor's position and each
    /// button's position. The checks are not chained with else, but every handler requires uitype
    /// to be gongnengMenu and most of them change it, so later checks in the same pass do nothing.
    /// </summary>
    void ClickAllBtnGongneng()
    {
        if (publicTimer >= 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                if (transform.position == gongnengMenuBtnArrays2[0].transform.position)
                {
                    ClickBtnCoin();
                }

                if (transform.position == gongnengMenuBtnArrays2[1].transform.position)
                {
                    ClickBtnLv();
                }
                if (transform.position == gongnengMenuBtnArrays2[2].transform.position)
                {
                    ClickBtnHelp();
                }
                if (transform.position == gongnengMenuBtnArrays2[3].transform.position)
                {
                    ClickBtnVIP();
                }
                if (transform.position == gongnengMenuBtnArrays2[4].transform.position)
                {
                    ClickBtnShezhi();
                }

                if (transform.position == gongnengMenuBtnArrays1[0].transform.position)
                {
                    ClickBtnGuanka();
                }
                if (transform.position == gongnengMenuBtnArrays1[1].transform.position)
                {
                    ClickBtnShangjin();
                }
                if (transform.position == gongnengMenuBtnArrays3[0].transform.position)
                {
                    ClickBtnRenwu();
                }
                if (transform.position == gongnengMenuBtnArrays3[1].transform.position)
                {
                    ClickBtnXunzhang();
                }
                if (transform.position == gongnengMenuBtnArrays3[2].transform.position)
                {
                    ClickBtnPuke();
                }
                if (transform.position == gongnengMenuBtnArrays3[3].transform.position)
                {
                    ClickBtnLibao();
                }
                if (transform.position == gongnengMenuBtnArrays3[4].transform.position)
                {
                    ClickBtnDaojufuwen();
                }
                if (transform.position == gongnengMenuBtnArrays3[5].transform.position)
                {
                    ClickBtnJuese();
                }
                if (transform.position == gongnengMenuBtnArrays3[6].transform.position)
                {
                    ClickBtnZhanjian();
                }
                if (transform.position == gongnengMenuBtnArrays3[7].transform.position)
                {
                    ClickBtnShangcheng();
                }

            }
            // Escape leaves the feature menu for the huodong screen rather than going back to the
            // start screen.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickBtngongnengClose();
            }
        }
    }
    /// <summary>
    /// Only zeroes publicTimer. It opens no screen.
    /// </summary>
    public void ClickBtnFuwen()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
        }
    }

    /// <summary>
    /// Opens tishengMenu through ShowOrHidePos, leaving the feature menu's own call out, and puts
    /// the cursor at 0,0.
    /// </summary>
    public void ClickBtnLv()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.tishengMenu, true);
            UIManager._instance.uitype = UIType.tishengMenu;
            InItSelect();
        }
    }
    /// <summary>
    /// Opens the buyCoin popup through ShowOrHideScal and sets showBuyCoinFrom to 0.
    /// </summary>
    public void ClickBtnCoin()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            UIManager._instance.uitype = UIType.buyCoin;
            InItSelect();
            showBuyCoinFrom = 0;
        }
    }
    /// <summary>
    /// Opens the xuanguan screen in GuanKa mode and sets the column from the stored "1069" value. A
    /// value of 29 maps to column 30 and 30 maps to 31. Any other value n maps to n - 1, so a
    /// stored 5 gives column 4.
    /// </summary>
    public void ClickBtnGuanka()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            // The game type is set before the screens change.
            GameManager.GetInstance().game_Type = GameManager.Game_Type.GuanKa;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
            UIManager._instance.ShowXuanguan(true, xuanguanBntClose[3], xuanguanGridPos);
            UIManager._instance.uitype = UIType.xuanguan;
            numbtnShu = 0;
			if(FileData.GetInstance().LoadData("1069").num==29){
                numbtnHeng = 30;
			}else if(FileData.GetInstance().LoadData("1069").num==30){
				numbtnHeng = 31;
            }else
            {
                numbtnHeng = FileData.GetInstance().LoadData("1069").num - 1;
            }
        }
    }
    /// <summary>
    /// Enters ShangJin mode only when the stored "1070" value is at least 1. Otherwise it stays on
    /// the feature menu and calls ShowTixing with a message; the timer is zeroed in either case.
    /// </summary>
    public void ClickBtnShangjin()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1070").num >= 1)
            {
                GameManager.GetInstance().game_Type = GameManager.Game_Type.ShangJin;
                UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
                UIManager._instance.ShowGuankaMessage(true);
                UIManager._instance.uitype = UIType.guankaMessage;
                // Runs after the guankaMessage panel has been shown and uitype updated.
                UIManager._instance.uiArrays[13].GetComponent<GuankaMessageItemUI>().Show();
                InItSelect();
            }
            else
            {
                ShowTixing("体力不足");
            }
        }
    }

    /// <summary>
    /// Opens everyDayTask without hiding the feature menu, with the cursor at 0,0.
    /// </summary>
    public void ClickBtnRenwu()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowEveryDayTask(true);
            UIManager._instance.uitype = UIType.everyDayTask;
            InItSelect();
        }
    }
    /// <summary>
    /// Opens xunzhang without hiding the feature menu, with the cursor at 0,0.
    /// </summary>
    public void ClickBtnXunzhang()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowXunzhang(true);
            UIManager._instance.uitype = UIType.xunzhang;
            InItSelect();
        }
    }
    /// <summary>
    /// Hides the feature menu, then opens fuwen with the cursor at 0,0.
    /// </summary>
    public void ClickBtnDaojufuwen()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
            UIManager._instance.ShowFuwen(true);
            UIManager._instance.uitype = UIType.fuwen;
            InItSelect();
        }
    }
    /// <summary>
    /// Hides the feature menu, then opens the cards screen with the cursor at 0,0.
    /// </summary>
    public void ClickBtnPuke()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
            UIManager._instance.ShowPuke(true);
            UIManager._instance.uitype = UIType.cards;
            InItSelect();
        }
    }
    /// <summary>
    /// The four store entries differ only in their starting cursor and storeFromNum, and each
    /// resets storeNumHeng and rightNum to 0. This one starts at row 1, column 3 with storeFromNum
    /// 3, and it is the only one of the four that calls Chongzhi.
    /// </summary>
    public void ClickBtnLibao()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
            UIManager._instance.ShowStore(true);
            UIManager._instance.uitype = UIType.store;
            numbtnHeng = 3;
            numbtnShu = 1;
            storeFromNum = 3;
            storeNumHeng = 0;
            rightNum = 0;
            Chongzhi();
        }
    }
    /// <summary>
    /// The store opens at row 1, column 2 with storeFromNum 5.
    /// </summary>
    public void ClickBtnJuese()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
            UIManager._instance.ShowStore(true);
            UIManager._instance.uitype = UIType.store;
            numbtnHeng = 2;
            numbtnShu = 1;
            storeFromNum = 5;
            storeNumHeng = 0;
            rightNum = 0;
        }
    }
    /// <summary>
    /// The store opens at row 1, column 0 with storeFromNum 6.
    /// </summary>
    public void ClickBtnZhanjian()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
            UIManager._instance.ShowStore(true);
            UIManager._instance.uitype = UIType.store;
            numbtnHeng = 0;
            numbtnShu = 1;
            storeFromNum = 6;
            storeNumHeng = 0;
            rightNum = 0;
        }
    }
    /// <summary>
    /// The store opens at row 1, column 3 with storeFromNum 7: the same cursor as ClickBtnLibao,
    /// but without the Chongzhi call.
    /// </summary>
    public void ClickBtnShangcheng()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
            UIManager._instance.ShowStore(true);
            UIManager._instance.uitype = UIType.store;
            numbtnHeng = 3;
            numbtnShu = 1;
            storeFromNum =7;
            storeNumHeng = 0;
            rightNum = 0;
        }
    }
    /// <summary>
    /// Opens help without hiding the feature menu, with the cursor at 0,0.
    /// </summary>
    public void ClickBtnHelp()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            publicTimer = 0;
            UIManager._instance.ShowHelp(true);
            UIManager._instance.uitype = UIType.help;
            InItSelect();
        }
    }
    /// <summary>
    /// Sets fromBtnNum to 1, which the VIP path in ClickStartBtn does not do. When the stored
    /// "1076" value is nonzero, only the row is set to 1 and the current column is kept; otherwise
    /// the cursor goes to 0,0.
    /// </summary>
    public void ClickBtnVIP()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            fromBtnNum = 1;
            publicTimer = 0;
            UIManager._instance.ShowVip(true);
            UIManager._instance.uitype = UIType.VIP;
            if (FileData.GetInstance().LoadData("1076").num == 0)
            {
                InItSelect();
            }
            else
            {
                numbtnShu = 1;
            }
        }
    }
    /// <summary>
    /// Toggles sound by the button's current sprite name: "Open声音" becomes "声音Close" with isQuiet
    /// true, and the reverse sets isQuiet false. Any other sprite name changes nothing, not even
    /// publicTimer. uitype stays gongnengMenu.
    /// </summary>
    public void ClickBtnShezhi()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            if (gongnengMenuBtnArrays2[4].GetComponent<UISprite>().spriteName == "Open声音")
            {
                publicTimer = 0;
                gongnengMenuBtnArrays2[4].GetComponent<UISprite>().spriteName = "声音Close";
				GameManager.GetInstance().isQuiet=true;
            }
            else if (gongnengMenuBtnArrays2[4].GetComponent<UISprite>().spriteName == "声音Close")
            {
                publicTimer = 0;
                gongnengMenuBtnArrays2[4].GetComponent<UISprite>().spriteName = "Open声音";
				GameManager.GetInstance().isQuiet=false;
            }
        }
    }
    /// <summary>
    /// Calls ShowOrHidePos with false for both the start screen and the feature menu, shows the
    /// huodong screen and resets the cursor to 0,0.
    /// </summary>
    public void ClickBtngongnengClose()
    {
        if (UIManager._instance.uitype == UIType.gongnengMenu)
        {
            UIManager._instance.ShowOrHidePos((int)UIType.startMenu, false);
            UIManager._instance.ShowHuoDong(true);
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
            UIManager._instance.uitype = UIType.huodong;
            numbtnHeng = 0;
            publicTimer = 0;
            numbtnShu = 0;
        }
    }


    /// <summary>
    /// Treats the two buttons as a ring. Up or Left steps back and Down or Right steps forward,
    /// wrapping at both ends, so Up from 0 gives 1 and Down from 1 gives 0.
    /// </summary>
    void MoveForCloseGame()
    {
        if (UIManager._instance.uitype == UIType.closeGameMenu)
        {
            if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                numbtnHeng--;
                if (numbtnHeng < 0)
                {
                    numbtnHeng = 1;
                }
            }
            if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                numbtnHeng++;
                if (numbtnHeng > 1)
                {
                    numbtnHeng = 0;
                }

            }
            // Applied every frame while this screen is active, so the cursor always follows
            // numbtnHeng.
            transform.position = closeGameBtnArrays[numbtnHeng].transform.position;
        }
    }
    /// <summary>
    /// Enter confirms whichever button lies under the cursor. Escape always cancels, whichever
    /// button is selected.
    /// </summary>
    void ClickAllCloseGameBtn()
    {
        if (publicTimer >= 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                if (transform.position == closeGameBtnArrays[0].transform.position)
                {
                    ClickCloseGameBtnOk();
                }
                if(transform.position == closeGameBtnArrays[1].transform.position)
                {
                    ClickCloseGameBtnNo();
                }
            }
            if(Input.GetKeyDown(KeyCode.Escape))
            {
                ClickCloseGameBtnNo();
            }
        }
    }
    /// <summary>
    /// Quits only while the quit confirmation is the active screen. Application.Quit has no effect
    /// inside the Unity editor.
    /// </summary>
    public void ClickCloseGameBtnOk()
    {
        if(UIManager._instance.uitype == UIType.closeGameMenu)
        {
            Application.Quit();
        }
    }

}
