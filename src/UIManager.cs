/*
 * Drives the main menu's panels: it caches labels from a fixed-index array of panel objects, fills
 * their currency text, and shows or hides each panel by tweening, by toggling UIPanel, colliders
 * and renderers, or by activating the object. On Start it runs a once-per-day reset of several
 * stored values, then opens the screen chosen by UI.GetInstance().StartFrom and records it in
 * uitype. Every frame Update refreshes the coin label of the current screen and sweeps stored
 * progress values, setting flag keys to 1 once their conditions hold. Other scripts reach it
 * through the static _instance, and every saved value it touches goes through
 * FileData.GetInstance() under a numeric string key.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the most recently awakened instance; a second UIManager in the scene would
	/// replace the first.
	/// </summary>
	public static UIManager _instance;
	/// <summary>
	/// Panels addressed by fixed index; this class uses indices 4 and 9 through 20 directly, and
	/// ShowOrHidePos also receives (int)UIType values, so the order here must match the UIType enum
	/// order.
	/// </summary>
	public GameObject[] uiArrays;
	private UILabel VIPcoinLabel;
	/// <summary>
	/// Names the screen currently shown; Update only refreshes the store coin label or the VIP
	/// button while it equals store or VIP, and it keeps this default if StartUI takes no branch.
	/// </summary>
	public UIType uitype = UIType.huodong;
	public StoreType storeType = StoreType.Libao;
	/// <summary>
	/// Paired by index with shipID, so shipJiage[i] belongs to shipID[i]; Start replaces any
	/// Inspector value with 8 entries.
	/// </summary>
	public int[] shipJiage;
	/// <summary>
	/// Paired by index with playerID; Start replaces any Inspector value with 7 entries.
	/// </summary>
	public int[] playerJiage;
	/// <summary>
	/// PanduanXunzhang reads indices 0 to 7 of this array, so it must keep at least 8 entries.
	/// </summary>
	public string[] shipID;
	/// <summary>
	/// PanduanXunzhang reads indices 0 to 6 of this array, so it must keep at least 7 entries.
	/// </summary>
	public string[] playerID;
	[HideInInspector]
	public int[] chengjiuJiangliCoin;
	[HideInInspector]
	public int[] chengjiuJiangliTili;
	[HideInInspector]
	public UILabel fuwenLable;
	[HideInInspector]
	public UILabel storeCoinLabel;
	[HideInInspector]
	public GameObject storeShipObj;
	[HideInInspector]
	public GameObject storeWuqiObj;
	[HideInInspector]
	public GameObject storePlayerObj;
	[HideInInspector]
	public GameObject storeLibaoObj;
	[HideInInspector]
	public bool isXipai;
	[HideInInspector]
	public bool isMopai = false; 
	[HideInInspector]
	public bool isHaveMoPai = false;     //结算时是否有摸牌
	[HideInInspector]
	public bool isSelectCard1;
	[HideInInspector]
	public bool isSelectCard2;
	[HideInInspector]
	public bool isSelectCard3;
	[HideInInspector]
	public bool isSelectCard4;
	[HideInInspector]
	public bool isCardHaveLingqu;
	private bool isCanCloseCard;
	private int nowLevel;
	public bool IsCanCloseCard{
		get{return isCanCloseCard;}
		set{isCanCloseCard = value;}
	}
	public int NowLevel{
		get{return nowLevel;}
		set{nowLevel = value;}
	}
	private AudioSource audios;
	public UISelect uiSelect;			//读取级别   级别选择
	//---------------------------------------------------
	//单位  
	private UILabel vipdanwei1;
	private UILabel vipdanwei2;
	private UILabel storeDanwei1;
	private UILabel storeDanwei11;
	private UILabel storeDanwei2;
	private UILabel storeDanwei22;
	private UILabel storeDanwei3;
	private UILabel storeDanwei33;
	private UILabel storeDanwei4;
	private UILabel storeDanwei44;
	private UILabel storeDanwei5;
	private UILabel storeDanwei6;
	private UILabel storeDanwei7;
	private UILabel coinDanwei1;
	private UILabel coinDanwei2;
	private UILabel coinDanwei3;
	private UILabel coinDanwei4;
	private UILabel coinDanwei5;
	//----------------------------------------------------------------	
	void Awake(){
		_instance = this;
		Screen.fullScreen = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Index 11 is the VIP panel that ShowVip and ShowVipBtn also use.
		VIPcoinLabel = uiArrays[11].transform.Find("Texture/Btn-AddCoin/Label").GetComponent<UILabel>();
		// Index 15 is the store root that ShowStore activates; the four scroll objects below are
		// its sections.
		storeCoinLabel = uiArrays[15].transform.Find("Texture/upBgSprite/btnStoreCoin/Label").GetComponent<UILabel>();
		storeShipObj = uiArrays[15].transform.Find("Scroll-zhanting").gameObject;
		storePlayerObj = uiArrays[15].transform.Find("Scroll-juese").gameObject;
		storeWuqiObj = uiArrays[15].transform.Find("Scroll-wuqi").gameObject;
		storeLibaoObj = uiArrays[15].transform.Find("Scroll-libao").gameObject;
		fuwenLable = uiArrays[18].transform.Find("fuwenMenu/BtnFuwenAddCoin/Label").GetComponent<UILabel>();


		// Each unit label is cached once here so UseDanweiOne can fill all of them with one unit
		// string.
		vipdanwei1 = uiArrays[11].transform.Find("SpriteBg/yuanjiaLabel/danwei").GetComponent<UILabel>();
		vipdanwei2 = uiArrays[11].transform.Find("SpriteBg/xianjiaLabel/danwei").GetComponent<UILabel>();
		storeDanwei1 = uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg1/yuanjia/danwei").GetComponent<UILabel>();
		storeDanwei11= uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg1/xianjia/danwei").GetComponent<UILabel>();
		storeDanwei2 = uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg2/yuanjia/danwei").GetComponent<UILabel>();
		storeDanwei22= uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg2/xianjia/danwei").GetComponent<UILabel>();
		storeDanwei3 = uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg3/yuanjia/danwei").GetComponent<UILabel>();
		storeDanwei33= uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg3/xianjia/danwei").GetComponent<UILabel>();
		storeDanwei4 = uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg4/yuanjia/danwei").GetComponent<UILabel>();
		storeDanwei44= uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg4/xianjia/danwei").GetComponent<UILabel>();
		storeDanwei5 = uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg5/jiage/danwei").GetComponent<UILabel>();
		storeDanwei6 = uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg6/jiage/danwei").GetComponent<UILabel>();
		storeDanwei7 = uiArrays[15].transform.Find("Scroll-libao/Grid/SpriteBg7/jiage/danwei").GetComponent<UILabel>();
		coinDanwei1 = uiArrays[4].transform.Find("buyCoinbg/buy1/jiaqianLabel/danwei").GetComponent<UILabel>();
		coinDanwei2 = uiArrays[4].transform.Find("buyCoinbg/buy2/jiaqianLabel/danwei").GetComponent<UILabel>();
		coinDanwei3 = uiArrays[4].transform.Find("buyCoinbg/buy3/jiaqianLabel/danwei").GetComponent<UILabel>();
		coinDanwei4 = uiArrays[4].transform.Find("buyCoinbg/buy4/jiaqianLabel/danwei").GetComponent<UILabel>();
		coinDanwei5 = uiArrays[4].transform.Find("buyCoinbg/buy5/jiaqianLabel/danwei").GetComponent<UILabel>();

		// Taken from this same GameObject; it stays null if no AudioSource is attached.
		audios = GetComponent<AudioSource>();
	}
	void Main(){
	
	}
	/// <summary>
	/// The order matters: labels are filled first, then the daily reset runs, then StartUI picks
	/// the first screen.
	/// </summary>
	void Start () {
		UseDanweiOne();
		uiSelect = GameObject.Find("PanelSelect/GameObject").GetComponent<UISelect>();
		// The daily reset runs before StartUI reads "1075", so on the first start of a new day the
		// sign-in check sees the cleared value.
		Gengxin();
		StartUI();				//根据游戏状态改变UI

		// These arrays are assigned only after StartUI, so nothing called from StartUI may read
		// them; Update first runs after Start, so PanduanXunzhang always finds them set.
		shipID = new string[]{"1090","1087","1088","1086","1093","1089","1092","1091"};
		playerID = new string[]{"1079","1080","1081","1082","1083","1084","1085"};
		shipJiage = new int[] {2000,5888,8800,26666,12000,58888,28000,35000};
		playerJiage = new int[] {888,3888,8800,26666,28000,35000,58888};
		// Index 0 holds 0 in both reward arrays.
		chengjiuJiangliCoin = new int[]{0,1000,2000,3000,4000,5000,6000,7000,
			3000,3000,3000,5000,5000,5000,6000,5000,5000,5000,5000,5000,5000,5000,5000,
			2000,2000,2000,2000,2000,2000,5000,
			4000,3000,5000};
		chengjiuJiangliTili = new int[]{0,0,1,2,3,4,5,6,
			5,5,5,5,5,5,5,
			1,1,1,1,1,1,1,1};
	}
	/// <summary>
	/// Runs every frame, so the coin labels follow the coin count without explicit refresh calls
	/// while their screen is current.
	/// </summary>
	void Update () {
		if (uitype == UIType.store) {
			storeCoinLabel.text = GameManager.GetInstance().GetAllCoinNum() + string.Empty;
		}
		if (uitype == UIType.VIP) {
			ShowVipBtn();
		}
		// Runs on every frame whatever screen is open, so each flag below is set within a frame of
		// its condition becoming true.
		PanduanXunzhang();
	}
	/// <summary>
	/// Labels in the two-label groups get NGUI's [s] strikethrough tag on the first label and the
	/// plain unit on the second; the single price labels and the coin-pack labels get only the
	/// plain unit.
	/// </summary>
	private void UseDanweiOne(){
		vipdanwei1.text = "[s]"+ UI.GetInstance().Danwei;
		vipdanwei2.text = UI.GetInstance().Danwei;
		storeDanwei1.text = "[s]"+ UI.GetInstance().Danwei;
		storeDanwei11.text = UI.GetInstance().Danwei;
		storeDanwei2.text = "[s]"+ UI.GetInstance().Danwei;
		storeDanwei22.text = UI.GetInstance().Danwei;
		storeDanwei3.text = "[s]"+ UI.GetInstance().Danwei;
		storeDanwei33.text = UI.GetInstance().Danwei;
		storeDanwei4.text = "[s]"+ UI.GetInstance().Danwei;
		storeDanwei44.text = UI.GetInstance().Danwei;
		storeDanwei5.text = UI.GetInstance().Danwei;
		storeDanwei6.text = UI.GetInstance().Danwei;
		storeDanwei7.text = UI.GetInstance().Danwei;
		coinDanwei1.text = UI.GetInstance().Danwei;
		coinDanwei2.text = UI.GetInstance().Danwei;
		coinDanwei3.text = UI.GetInstance().Danwei;
		coinDanwei4.text = UI.GetInstance().Danwei;
		coinDanwei5.text = UI.GetInstance().Danwei;
	}



	/// <summary>
	/// 显示隐藏
	/// 通过位置信息
	/// </summary>
	/// <param name="_id">查询对应数组ID</param>
	/// <param name="_isShow">是否显示</param>
	public void ShowOrHidePos(int _id,bool _isShow){
		// Forward plays the show tween and reverse plays it back; the panel object stays active in
		// both cases.
		if (_isShow == true) {
			uiArrays[_id].GetComponent<TweenPosition>().PlayForward();
		}else {
			uiArrays[_id].GetComponent<TweenPosition>().PlayReverse();
		}
	}
	/// <summary>
	/// 通过缩放
	/// </summary>
	/// <param name="_id">Identifier.</param>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowOrHideScal(int _id,bool _isShow){
		if (_isShow == true) {
			uiArrays[_id].GetComponent<TweenScale>().PlayForward();
		}else {
			uiArrays[_id].GetComponent<TweenScale>().PlayReverse();
		}
	}
	/// <summary>
	/// 显示隐藏 每日任务界面
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowEveryDayTask(bool _isShow){
		// The panel's UIPanel is switched together with the tween on its child, so the panel's
		// rendering is toggled along with the slide.
		if (_isShow == true) {
			uiArrays[9].GetComponent<UIPanel>().enabled = true;
			uiArrays[9].transform.Find("bg").GetComponent<TweenPosition>().PlayForward();
		}else{
			uiArrays[9].GetComponent<UIPanel>().enabled = false;
			uiArrays[9].transform.Find("bg").GetComponent<TweenPosition>().PlayReverse();
		}
	}
	/// <summary>
	/// 显示隐藏 7日签到界面
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowQiandao(bool _isShow){
		if (_isShow == true) {
			uiArrays[10].GetComponent<UIPanel>().enabled = true;
			uiArrays[10].transform.Find("qiandaoBg").GetComponent<TweenScale>().PlayForward();
		}else {
			uiArrays[10].GetComponent<UIPanel>().enabled = false;
			uiArrays[10].transform.Find("qiandaoBg").GetComponent<TweenScale>().PlayReverse();
		}
	}
	/// <summary>
	/// 显示隐藏 VIP界面---------------
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowVip(bool _isShow){
		if (_isShow == true) {
			// The coin count is written before the panel is enabled so it opens with the current
			// value; after that Update keeps the button in step while uitype is VIP.
			ShowVIPCoin();
			uiArrays[11].GetComponent<UIPanel>().enabled = true;
			uiArrays[11].transform.Find("SpriteBg").GetComponent<TweenPosition>().PlayForward();
		}else {
			uiArrays[11].GetComponent<UIPanel>().enabled = false;
			uiArrays[11].transform.Find("SpriteBg").GetComponent<TweenPosition>().PlayReverse();
		}
	}
	/// <summary>
	/// VIP界面中，显示玩家的金币数量
	/// </summary>
	public void ShowVIPCoin(){
		VIPcoinLabel.text = GameManager.GetInstance().GetAllCoinNum()+string.Empty;
	}
	/// <summary>
	/// 显示隐藏选关界面 
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	/// <param name="_gird">Gird.</param>
	/// <param name="_pos">Position.</param>
	public void ShowXuanguan(bool _isShow,GameObject _grid,float[] _pos){
		if (_isShow == true) {
			uiArrays[12].GetComponent<UIPanel>().enabled = true;
			uiArrays[12].transform.Find("level").GetComponent<TweenPosition>().PlayForward();
			// 每次滚动到最近一关
			_grid.transform.localPosition = new Vector3(_pos[FileData.GetInstance().LoadData("1069").num-1],0,0);
		}else {
			uiArrays[12].GetComponent<UIPanel>().enabled = false;
			uiArrays[12].transform.Find("level").GetComponent<TweenPosition>().PlayReverse();
		}
	}
	/// <summary>
	/// 显示隐藏  关卡玩家战舰信息
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowGuankaMessage(bool _isShow){
		if (_isShow == true) {
			// The two colliders are switched with the panel so its scroll buttons only take input
			// while the panel is shown.
			uiArrays[13].transform.Find("Scroll View/nowUseup").GetComponent<Collider>().enabled = true;
			uiArrays[13].transform.Find("Scroll View/nowUsedown").GetComponent<Collider>().enabled = true;
			// Index 14 is a SpriteRenderer hierarchy outside the NGUI panels, so it is hidden by
			// disabling each renderer rather than by a tween.
			uiArrays[14].GetComponent<SpriteRenderer>().enabled = true;
			uiArrays[14].transform.Find("renwubg").GetComponent<SpriteRenderer>().enabled = true;
			uiArrays[14].transform.Find("renwubg/NowUseShip").GetComponent<SpriteRenderer>().enabled = true;
			uiArrays[14].transform.Find("renwubg/NowUseShip/NowUsePlayer").GetComponent<SpriteRenderer>().enabled = true;

			uiArrays[13].GetComponent<TweenPosition>().PlayForward();
		}else {
			uiArrays[13].transform.Find("Scroll View/nowUseup").GetComponent<Collider>().enabled = false;
			uiArrays[13].transform.Find("Scroll View/nowUsedown").GetComponent<Collider>().enabled = false;
			uiArrays[14].GetComponent<SpriteRenderer>().enabled = false;
			uiArrays[14].transform.Find("renwubg").GetComponent<SpriteRenderer>().enabled = false;
			uiArrays[14].transform.Find("renwubg/NowUseShip").GetComponent<SpriteRenderer>().enabled = false;
			uiArrays[14].transform.Find("renwubg/NowUseShip/NowUsePlayer").GetComponent<SpriteRenderer>().enabled = false;

			uiArrays[13].GetComponent<TweenPosition>().PlayReverse();
		}
	}
	/// <summary>
	/// 显示隐藏 金币商店 
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowStore(bool _isShow){
		if (_isShow) {
			// Unlike the tweened panels, the store is activated or deactivated as a whole object,
			// so its scripts also stop running while it is hidden.
			uiArrays[15].SetActive(true);
		}else{
			uiArrays[15].SetActive(false);
		}
	}
	/// <summary>
	/// 显示隐藏选牌界面
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowPuke(bool _isShow){
		if (_isShow == true) {
			uiArrays[16].SetActive(true);
		}else {
			uiArrays[16].SetActive(false);
		}
	}
	/// <summary>
	/// 显示勋章
	/// </summary>
	/// <param name="_isshow">If set to <c>true</c> _isshow.</param>
	public void ShowXunzhang(bool _isshow){
		if (_isshow == true) {
			uiArrays[17].GetComponent<UIPanel>().enabled = true;
			uiArrays[17].transform.Find("XunzhangBg").GetComponent<TweenPosition>().PlayForward();
			// The item script and both button colliders are enabled only while the panel is shown,
			// so they do no work and take no clicks when it is hidden.
			uiArrays[17].transform.Find("XunzhangBg/Scroll View").GetComponent<XunzhangItemUI>().enabled = true;
			uiArrays[17].transform.Find("Texture/btnXunzhangCoin").GetComponent<BoxCollider>().enabled = true;
			uiArrays[17].transform.Find("Texture/btnXunzhangClose").GetComponent<BoxCollider>().enabled = true;
		}else {
			uiArrays[17].GetComponent<UIPanel>().enabled = false;
			uiArrays[17].transform.Find("XunzhangBg").GetComponent<TweenPosition>().PlayReverse();
			uiArrays[17].transform.Find("XunzhangBg/Scroll View").GetComponent<XunzhangItemUI>().enabled = false;
			uiArrays[17].transform.Find("Texture/btnXunzhangCoin").GetComponent<BoxCollider>().enabled = false;
			uiArrays[17].transform.Find("Texture/btnXunzhangClose").GetComponent<BoxCollider>().enabled = false;
		}
	}
	/// <summary>
	/// 显示符文系统
	/// </summary>
	/// <param name="_isshow">If set to <c>true</c> _isshow.</param>
	public void ShowFuwen(bool _isshow){
		if (_isshow == true) {
			uiArrays[18].SetActive(true);
		}else {
			uiArrays[18].SetActive(false);
		}
	}
	/// <summary>
	/// 显示 帮助  
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowHelp(bool _isShow){
		if (_isShow == true) {
			uiArrays[19].GetComponent<TweenScale>().PlayForward();
		}else {
			uiArrays[19].GetComponent<TweenScale>().PlayReverse();
		}
	}
	/// <summary>
	/// 显示VIP领取按钮
	/// </summary>
	private void ShowVipBtn(){
		// Key 1077 picks the button sprite: 0 shows the claim sprite and 1 the claimed sprite; any
		// other value leaves the current sprite unchanged. Gengxin resets it to 0 on a new day.
		if (FileData.GetInstance().LoadData("1077").num == 0) {
			uiArrays[11].transform.Find("SpriteBg/Btn-lingqu").GetComponent<UISprite>().spriteName = "领取";
		}else if(FileData.GetInstance().LoadData("1077").num == 1){
			uiArrays[11].transform.Find("SpriteBg/Btn-lingqu").GetComponent<UISprite>().spriteName = "已领取";
		}
	}
	/// <summary>
	/// 显示活动
	/// </summary>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	public void ShowHuoDong(bool _isShow){
		if(_isShow){
			uiArrays[20].gameObject.SetActive(true);
		}else {
			uiArrays[20].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// 每日签到奖励刷新
	/// </summary>
	private void Gengxin(){
		// The day is kept as year * 1000 + DayOfYear, so the same day number of a later year still
		// resets.
		int today = System.DateTime.Now.Year * 1000 + System.DateTime.Now.DayOfYear;
		// The compare is exact, so any stored value other than today's code, including one from a
		// later day, triggers the reset; for day 45 of one year and day 45 of the next the codes
		// differ by 1000, so both reset.
		if (FileData.GetInstance().LoadData("1139").num != today) {
			// The seven keys are cleared first and today's code is written last, so the reset runs
			// once per day and is not repeated by later starts on the same day.
			FileData.GetInstance().WriteData("1168",0);
			FileData.GetInstance().WriteData("1075",0);
			FileData.GetInstance().WriteData("1077",0);
			FileData.GetInstance().WriteData("1071",0);
			FileData.GetInstance().WriteData("1072",0);
			FileData.GetInstance().WriteData("1073",0);
			FileData.GetInstance().WriteData("1074",0);
			FileData.GetInstance().WriteData("1139",today);
		}
	}
	/// <summary>
	/// 累计条件判断
	/// </summary>
	private void PanduanXunzhang(){
		// The seven thresholds on key 1069 are independent, so a value of 12 sets 1107, 1108 and
		// 1109 in the same frame; every check here only writes 1 while the flag is still 0, so
		// each flag is written once and never cleared by this method.
		if (FileData.GetInstance().LoadData("1069").num >= 2) {
			if (FileData.GetInstance().LoadData("1107").num == 0) {
				FileData.GetInstance().WriteData("1107",1);
			}
		}
		if (FileData.GetInstance().LoadData("1069").num >= 6) {
			if (FileData.GetInstance().LoadData("1108").num == 0) {
				FileData.GetInstance().WriteData("1108",1);
			}
		}
		if (FileData.GetInstance().LoadData("1069").num >= 11) {
			if (FileData.GetInstance().LoadData("1109").num == 0) {
				FileData.GetInstance().WriteData("1109",1);
			}
		}
		if (FileData.GetInstance().LoadData("1069").num >= 16) {
			if (FileData.GetInstance().LoadData("1110").num == 0) {
				FileData.GetInstance().WriteData("1110",1);
			}
		}
		if (FileData.GetInstance().LoadData("1069").num >= 21) {
			if (FileData.GetInstance().LoadData("1111").num == 0) {
				FileData.GetInstance().WriteData("1111",1);
			}
		}
		if (FileData.GetInstance().LoadData("1069").num >= 26) {
			if (FileData.GetInstance().LoadData("1112").num == 0) {
				FileData.GetInstance().WriteData("1112",1);
			}
		}
		if (FileData.GetInstance().LoadData("1069").num >= 31) {
			if (FileData.GetInstance().LoadData("1113").num == 0) {
				FileData.GetInstance().WriteData("1113",1);
			}
		}
		
		// Each entry of playerID whose stored value is exactly 1 sets its own flag, 1114 through
		// 1120 in index order.
		if (FileData.GetInstance().LoadData(playerID[0]).num == 1) {
			if (FileData.GetInstance().LoadData("1114").num == 0) {
				FileData.GetInstance().WriteData("1114",1);
			}
		}
		if (FileData.GetInstance().LoadData(playerID[1]).num == 1) {
			if (FileData.GetInstance().LoadData("1115").num == 0) {
				FileData.GetInstance().WriteData("1115",1);
			}
		}
		if (FileData.GetInstance().LoadData(playerID[2]).num == 1) {
			if (FileData.GetInstance().LoadData("1116").num == 0) {
				FileData.GetInstance().WriteData("1116",1);
			}
		}
		if (FileData.GetInstance().LoadData(playerID[3]).num == 1) {
			if (FileData.GetInstance().LoadData("1117").num == 0) {
				FileData.GetInstance().WriteData("1117",1);
			}
		}
		if (FileData.GetInstance().LoadData(playerID[4]).num == 1) {
			if (FileData.GetInstance().LoadData("1118").num == 0) {
				FileData.GetInstance().WriteData("1118",1);
			}
		}
		if (FileData.GetInstance().LoadData(playerID[5]).num == 1) {
			if (FileData.GetInstance().LoadData("1119").num == 0) {
				FileData.GetInstance().WriteData("1119",1);
			}
		}
		if (FileData.GetInstance().LoadData(playerID[6]).num == 1) {
			if (FileData.GetInstance().LoadData("1120").num == 0) {
				FileData.GetInstance().WriteData("1120",1);
			}
		}


		// The same pattern for shipID, indices 0 to 7 mapping to flags 1121 through 1128.
		if (FileData.GetInstance().LoadData(shipID[0]).num == 1) {
			if (FileData.GetInstance().LoadData("1121").num == 0) {
				FileData.GetInstance().WriteData("1121",1);
			}
		}
		if (FileData.GetInstance().LoadData(shipID[1]).num == 1) {
			if (FileData.GetInstance().LoadData("1122").num == 0) {
				FileData.GetInstance().WriteData("1122",1);
			}
		}
		if (FileData.GetInstance().LoadData(shipID[2]).num == 1) {
			if (FileData.GetInstance().LoadData("1123").num == 0) {
				FileData.GetInstance().WriteData("1123",1);
			}
		}
		if (FileData.GetInstance().LoadData(shipID[3]).num == 1) {
			if (FileData.GetInstance().LoadData("1124").num == 0) {
				FileData.GetInstance().WriteData("1124",1);
			}
		}
		if (FileData.GetInstance().LoadData(shipID[4]).num == 1) {
			if (FileData.GetInstance().LoadData("1125").num == 0) {
				FileData.GetInstance().WriteData("1125",1);
			}
		}
		if (FileData.GetInstance().LoadData(shipID[5]).num == 1) {
			if (FileData.GetInstance().LoadData("1126").num == 0) {
				FileData.GetInstance().WriteData("1126",1);
			}
		}
		if (FileData.GetInstance().LoadData(shipID[6]).num == 1) {
			if (FileData.GetInstance().LoadData("1127").num == 0) {
				FileData.GetInstance().WriteData("1127",1);
			}
		}
		if (FileData.GetInstance().LoadData(shipID[7]).num == 1) {
			if (FileData.GetInstance().LoadData("1128").num == 0) {
				FileData.GetInstance().WriteData("1128",1);
			}
		}


		// These six checks need a value of exactly 5, not at least 5, so a value that passes 5
		// without the frame seeing it at 5 leaves its flag at 0.
		if (FileData.GetInstance().LoadData("1036").num == 5) {
			if (FileData.GetInstance().LoadData("1129").num == 0) {
				FileData.GetInstance().WriteData("1129",1);
			}
		}
		if (FileData.GetInstance().LoadData("1037").num == 5) {
			if (FileData.GetInstance().LoadData("1130").num == 0) {
				FileData.GetInstance().WriteData("1130",1);
			}
		}
		if (FileData.GetInstance().LoadData("1038").num == 5) {
			if (FileData.GetInstance().LoadData("1131").num == 0) {
				FileData.GetInstance().WriteData("1131",1);
			}
		}
		if (FileData.GetInstance().LoadData("1039").num == 5) {
			if (FileData.GetInstance().LoadData("1132").num == 0) {
				FileData.GetInstance().WriteData("1132",1);
			}
		}
		if (FileData.GetInstance().LoadData("1040").num == 5) {
			if (FileData.GetInstance().LoadData("1133").num == 0) {
				FileData.GetInstance().WriteData("1133",1);
			}
		}
		if (FileData.GetInstance().LoadData("1047").num == 5) {
			if (FileData.GetInstance().LoadData("1134").num == 0) {
				FileData.GetInstance().WriteData("1134",1);
			}
		}


		// Flag 1135 is set only when every key from 1054 through 1068 equals 1; any one of the
		// fifteen at another value stops the chain.
		if (FileData.GetInstance().LoadData("1054").num == 1) {
			if (FileData.GetInstance().LoadData("1055").num == 1) {
				if (FileData.GetInstance().LoadData("1056").num == 1) {
					if (FileData.GetInstance().LoadData("1057").num == 1) {
						if (FileData.GetInstance().LoadData("1058").num == 1) {
							if (FileData.GetInstance().LoadData("1059").num == 1) {
								if (FileData.GetInstance().LoadData("1060").num == 1) {
									if (FileData.GetInstance().LoadData("1061").num == 1) {
										if (FileData.GetInstance().LoadData("1062").num == 1) {
											if (FileData.GetInstance().LoadData("1063").num == 1) {
												if (FileData.GetInstance().LoadData("1064").num == 1) {
													if (FileData.GetInstance().LoadData("1065").num == 1) {
														if (FileData.GetInstance().LoadData("1066").num == 1) {
															if (FileData.GetInstance().LoadData("1067").num == 1) {
																if (FileData.GetInstance().LoadData("1068").num == 1) {
																	if (FileData.GetInstance().LoadData("1135").num == 0) {
																		FileData.GetInstance().WriteData("1135",1);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Same chained pattern: flag 1136 needs all of keys 1094 to 1097 at 1.
		if (FileData.GetInstance().LoadData("1094").num == 1) {
			if (FileData.GetInstance().LoadData("1095").num == 1) {
				if (FileData.GetInstance().LoadData("1096").num == 1) {
					if (FileData.GetInstance().LoadData("1097").num == 1) {
						if (FileData.GetInstance().LoadData("1136").num == 0) {
							FileData.GetInstance().WriteData("1136",1);
						}
					}
				}
			}
		}
		if (FileData.GetInstance().LoadData("1076").num == 1) {
			if (FileData.GetInstance().LoadData("1137").num == 0) {
				FileData.GetInstance().WriteData("1137",1);
			}
		}
		// This threshold uses at least 30, so any value from 30 upward sets flag 1138.
		if (FileData.GetInstance().LoadData("1048").num >= 30) {
			if (FileData.GetInstance().LoadData("1138").num == 0) {
				FileData.GetInstance().WriteData("1138",1);
			}
		}
	
	
	}

	private void StartUI(){
		// StartFrom 0 and any value not listed leave the panels as they are and uitype at its
		// previous value.
		switch (UI.GetInstance().StartFrom) {
		case 0:
			break;
		case 1://start 进入
			// 7日签到
			if (FileData.GetInstance().LoadData("1075").num == 0) {
				ShowHuoDong(false);
				ShowOrHidePos((int)UIType.startMenu,true);
				ShowOrHidePos((int)UIType.gongnengMenu,true);
				ShowQiandao(true);
				uitype = UIType.qiandao;
			}else {
				ShowHuoDong(false);
				ShowOrHidePos((int)UIType.startMenu,true);
				ShowOrHidePos((int)UIType.gongnengMenu,true);
				uitype = UIType.gongnengMenu;
			}
			break;
		case 2://金币商店
			// Opens the start menu behind the store and sets uitype to store so Update starts
			// refreshing the store coin label.
			ShowHuoDong(false);
			ShowOrHidePos((int)UIType.startMenu,true);
			ShowStore(true);
			uitype = UIType.store;
			break;
		default:
			break;
		}

	}

	void OnDestroy(){
		Destroy(gameObject);
	}

}
