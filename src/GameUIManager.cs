/*
 * Runs the in-game popup panels of a Unity scene that uses NGUI. Awake caches each child panel and
 * a few labels by hierarchy path, and stores a static instance so other scripts can call the Show
 * methods. Most Show methods play a menu sound and add a fresh TweenPosition or TweenScale to the
 * panel's inner menu, copying the curve of a tween already on it, then slide or scale the menu in
 * or out over 0.2 s. A finish callback destroys that added tween and, when hiding, deactivates the
 * whole panel, so each panel's tween field must hold the tween being played. Some calls also set
 * GameSelect's gameUItype or GameManager's game state so menu selection and play follow the
 * visible panel.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Must sit on the object whose direct children include PanelStartBuy, PanelStop and the other
/// panels Awake looks up, because every lookup is relative to this transform.
/// </summary>
public class GameUIManager : MonoBehaviour
{
    //单例
    public static GameUIManager _instance;

    //StartBuy
    GameObject startBuyObjs;
    /// <summary>
    /// Panel roots are filled in Awake and exposed through the read-only properties below. The Show
    /// methods toggle the active state of these roots, while the tweens run on a child menu inside
    /// each one.
    /// </summary>
    GameObject stopUIobjs;
    GameObject overUIobjs;
    GameObject openCardsUIobjs;
    GameObject tishengUIobjs;
    GameObject buyCoinUIobjs;
    GameObject fuhuoUIobjs;
    GameObject daChengUIobjs;
    GameObject caozuoTishiObjs;
    GameObject xinshouTishiObjs;
    GameObject tishiObjs;
    GameObject huodeObjs;
    GameObject buyDaojuObj;
    GameObject tishiMessage;
    GameObject kongObj;

    GameObject haveTweenObj;

    //Tween
    TweenPosition fuhuoTween;
    /// <summary>
    /// Each field holds the tween most recently added by the matching Show method, and that tween's
    /// finish callback destroys whatever the field holds at that moment.
    /// </summary>
    TweenPosition buyCoinTween;
    TweenPosition startBuyTween;
    TweenPosition stopTween;
    TweenPosition overTween;
    TweenPosition openCardsTween;
    TweenPosition tishengTween;
    TweenPosition dachengTween;
    TweenScale tishiTween;
    TweenScale huodeTween;

    /// <summary>
    /// ShowGameOver sets this once the revive panel has opened for a dead player, and while it is
    /// true that check does not open the panel again.
    /// </summary>
    bool isHaveShow;

    /// <summary>
    /// Ten purchase prompts, built in Start from fixed amounts and the currency unit UI reports at
    /// that time.
    /// </summary>
    public string[] buyCoinLabel;

    /// <summary>
    /// Price label on the revive button, rewritten by ShowFuhuo on every call, both show and hide.
    /// </summary>
    UILabel fuhuoJiageLabel;

    /// <summary>
    /// Label under the fuwen button of the daoju panel, looked up in Start rather than Awake.
    /// </summary>
    public UILabel fuwenLable;

    //钻石的单位
    UILabel coinDanwei1;
    /// <summary>
    /// Unit labels beside the five prices in the coin panel; UseDanweiOne writes the same unit text
    /// into all five.
    /// </summary>
    UILabel coinDanwei2;
    UILabel coinDanwei3;
    UILabel coinDanwei4;
    UILabel coinDanwei5;

    /// <summary>
    /// Its InItZidian runs at the very start of Awake, before any panel lookup.
    /// </summary>
    public GetSprite getSprite = new GetSprite();

    /// <summary>
    /// Read-only accessors for the cached panels. They return null until this component's Awake has
    /// run, so a caller's own Awake cannot rely on them unless execution order is fixed.
    /// </summary>
    public GameObject startBuyObj
    {
        get
        {
            return startBuyObjs;
        }
    }

    public GameObject stopUIobj
    {
        get
        {
            return stopUIobjs;
        }
    }

    public GameObject overUIobj
    {
        get
        {
            return overUIobjs;
        }
    }

    public GameObject openCardsUIobj
    {
        get
        {
            return openCardsUIobjs;
        }
    }

    public GameObject tishengUIobj
    {
        get
        {
            return tishengUIobjs;
        }
    }

    public GameObject buyCoinUIobj
    {
        get
        {
            return buyCoinUIobjs;
        }
    }

    public GameObject fuhuoUIobj
    {
        get
        {
            return fuhuoUIobjs;
        }
    }

    public GameObject daChengUIobj
    {
        get
        {
            return daChengUIobjs;
        }
    }

    public GameObject caozuoTishiObj
    {
        get
        {
            return caozuoTishiObjs;
        }
    }

    public GameObject xinshouTishiObj
    {
        get
        {
            return xinshouTishiObjs;
        }
    }

    public GameObject tishiObj
    {
        get
        {
            return tishiObjs;
        }
    }

    public GameObject huodeObj
    {
        get
        {
            return huodeObjs;
        }
    }

    public GameObject BuyDaojuObj
    {
        get
        {
            return buyDaojuObj;
        }
    }

    public GameObject TishiMessage
    {
        get
        {
            return tishiMessage;
        }
    }

    //Awake
    void Awake()
    {
        // Set in Awake rather than Start, so scripts already reach the instance from their own
        // Start. If a second GameUIManager woke later, it would overwrite this reference.
        _instance = this;
        getSprite.InItZidian();

        // transform.Find returns null when a path is missing, and reading .gameObject on null
        // throws. Renaming or moving any of these children therefore stops Awake here and leaves
        // every later field unset.
        startBuyObjs = this.transform.Find("PanelStartBuy").gameObject;
        stopUIobjs = this.transform.Find("PanelStop").gameObject;
        overUIobjs = this.transform.Find("PanelOver").gameObject;
        openCardsUIobjs = this.transform.Find("PanelOpenCards").gameObject;
        tishengUIobjs = this.transform.Find("PanelTisheng").gameObject;
        buyCoinUIobjs = this.transform.Find("PanelBuyCoin").gameObject;
        fuhuoUIobjs = this.transform.Find("PanelFuhuo").gameObject;
        daChengUIobjs = this.transform.Find("PanelDacheng").gameObject;
        // A slash path searches below the PanelGame child instead of among the direct children.
        caozuoTishiObjs = this.transform.Find("PanelGame/caozuoBg").gameObject;
        xinshouTishiObjs = this.transform.Find("PanelGame/xinshouyindao").gameObject;
        tishiObjs = this.transform.Find("PanelTishi").gameObject;
        huodeObjs = this.transform.Find("PanelHuode").gameObject;
        // Reads from fuhuoUIobjs, so this line must stay after the PanelFuhuo lookup. The path
        // walks down to the label inside the revive button.
        fuhuoJiageLabel = fuhuoUIobjs.transform.Find("fuhuoBg/btnFuhuo/Sprite/Label").GetComponent<UILabel>();
        buyDaojuObj = this.transform.Find("PanelDaoju").gameObject;
        tishiMessage = this.transform.Find("PanelTishiMessage").gameObject;

        // The five paths differ only in buy1 to buy5, and all of them need buyCoinUIobjs, which is
        // set above.
        coinDanwei1 = buyCoinUIobjs.transform.Find("buyCoinbg/buy1/jiaqianLabel/danwei").GetComponent<UILabel>();
        coinDanwei2 = buyCoinUIobjs.transform.Find("buyCoinbg/buy2/jiaqianLabel/danwei").GetComponent<UILabel>();
        coinDanwei3 = buyCoinUIobjs.transform.Find("buyCoinbg/buy3/jiaqianLabel/danwei").GetComponent<UILabel>();
        coinDanwei4 = buyCoinUIobjs.transform.Find("buyCoinbg/buy4/jiaqianLabel/danwei").GetComponent<UILabel>();
        coinDanwei5 = buyCoinUIobjs.transform.Find("buyCoinbg/buy5/jiaqianLabel/danwei").GetComponent<UILabel>();
    }

    // Use this for initialization
    void Start()
    {
        // Each entry joins a fixed prompt, an amount and UI's currency unit, which is read once
        // here, so later changes to Danwei do not reach these strings. Entry 6 ends with a
        // different final word from the others.
        buyCoinLabel = new string[] { "是否花费" + "2" + UI.GetInstance().Danwei + "购买",

        "是否花费" + "6" + UI.GetInstance().Danwei + "购买",

        "是否花费" + "8" + UI.GetInstance().Danwei + "购买",

        "是否花费" + "12" + UI.GetInstance().Danwei + "购买",

        "是否花费" + "20" + UI.GetInstance().Danwei + "购买",

        "是否花费" + "2" + UI.GetInstance().Danwei + "购买",

        "是否花费" + "10" + UI.GetInstance().Danwei + "获得",

        "是否花费" + "4" + UI.GetInstance().Danwei + "购买",

        "是否花费" + "6" + UI.GetInstance().Danwei + "购买",

        "是否花费" + "10" + UI.GetInstance().Danwei + "购买"};

        // Needs buyDaojuObj, which Awake has already set, since Awake runs before Start on the
        // same component.
        fuwenLable = buyDaojuObj.transform.Find("fuwenMenu/BtnFuwenAddCoin/Label").GetComponent<UILabel>();

        // Copies two saved values, stored under the keys "1104" and "1105", into GameManager as
        // the scene starts.
        GameManager.GetInstance().playerType = FileData.GetInstance().LoadData("1104").num;
        GameManager.GetInstance().shipType = FileData.GetInstance().LoadData("1105").num;

        // Runs after buyCoinLabel is built, so the prompts and the five unit labels use the same
        // unit text.
        UseDanweiOne();
    }


    // Update is called once per frame
    void Update()
    {
    }
    //UseDanweiOne
    void UseDanweiOne()
    {
        coinDanwei1.text = UI.GetInstance().Danwei;
        coinDanwei2.text = UI.GetInstance().Danwei;
        coinDanwei3.text = UI.GetInstance().Danwei;
        coinDanwei4.text = UI.GetInstance().Danwei;
        coinDanwei5.text = UI.GetInstance().Danwei;
    }
    //action
    //startBuy
    public void ShowStartBuy(bool _isShow)
    {
        // GameObject.Find searches the scene by name on every call. An object named UI Root that
        // carries an AudioSource must exist, or this line throws.
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        // The tween moves the inner buyMenu, while SetActive acts on the outer panel, so the panel
        // root stays in place while its menu slides.
        GameObject buyMenu = startBuyObj.transform.Find("buyMenu").gameObject;
        // The existing TweenPosition only supplies its animationCurve, so buyMenu must already
        // carry one. A new tween is added on each call so its from, to and callback can be set for
        // the chosen direction.
        TweenPosition tp = buyMenu.GetComponent<TweenPosition>();
        TweenPosition newTween = buyMenu.AddComponent<TweenPosition>();
        newTween.duration = 0.2f;

        // Hiding slides the menu from y 0 to 1000, and DesStartbuyTween deactivates the panel
        // afterwards. Showing first sets menu selection to the start-buy panel and activates it,
        // so the slide from 1000 down to 0 is visible.
        if (_isShow == false)
        {
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(0f, 1000f, 0f);
            newTween.callWhenFinished = "DesStartbuyTween";
            newTween.onFinished.Add(new EventDelegate(DesStartbuyTween));
        }
        else
        {
            GameSelect._instance.gameUItype = GameUItype.startBuyUI;
            startBuyObj.SetActive(true);
            newTween.from = new Vector3(0f, 1000f, 0f);
            newTween.to = new Vector3(0f, 0f, 0f);
            newTween.callWhenFinished = "DesStartbuyTween1";
            newTween.onFinished.Add(new EventDelegate(DesStartbuyTween1));
        }
        newTween.animationCurve = tp.animationCurve;
        // Play(true) runs the tween forward, and the finish callback fires in a later frame. The
        // field is set before then, so the callback destroys this new tween.
        newTween.Play(true);
        startBuyTween = newTween;
    }
    //DesStartbuyTween
    void DesStartbuyTween()
    {
        // Deactivates the panel only after the slide-out has finished. It then removes the added
        // tween, so repeated calls do not leave extra TweenPosition components behind.
        startBuyObj.gameObject.SetActive(false);
        Destroy(startBuyTween);
    }

    //DesStartbuyTween1
    void DesStartbuyTween1()
    {
        // After a show the panel stays active, and only the temporary tween is removed.
        Destroy(startBuyTween);
    }

    //0、stop
    public void ShowStop(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        // Only the GuanKa and ShangJin game types open a pause menu, each with its own child:
        // StopMenu or StopMenu2. For any other type this method only plays the sound.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            // Uses the same slide pattern as ShowStartBuy on StopMenu. Showing activates both the
            // menu and the panel root, because a hide leaves the root inactive.
            GameObject stopMenu = stopUIobj.transform.Find("StopMenu").gameObject;
            TweenPosition tp = stopMenu.GetComponent<TweenPosition>();
            TweenPosition newTween = stopMenu.AddComponent<TweenPosition>();
            newTween.duration = 0.2f;

            if (_isShow == false)
            {
                newTween.from = new Vector3(0f, 0f, 0f);
                newTween.to = new Vector3(0f, 1000f, 0f);
                newTween.callWhenFinished = "DesStopTween";
                newTween.onFinished.Add(new EventDelegate(DesStopTween));
            }
            else
            {
                stopMenu.SetActive(true);
                stopUIobj.SetActive(true);
                newTween.from = new Vector3(0f, 1000f, 0f);
                newTween.to = new Vector3(0f, 0f, 0f);
                newTween.callWhenFinished = "DesStopTween1";
                newTween.onFinished.Add(new EventDelegate(DesStopTween1));
            }
            newTween.animationCurve = tp.animationCurve;
            newTween.Play(true);
            stopTween = newTween;
        }

        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            // Same steps with StopMenu2. Both branches share stopTween and the same two callbacks,
            // and those callbacks act only on the panel root.
            GameObject stopMenu = stopUIobj.transform.Find("StopMenu2").gameObject;
            TweenPosition tp = stopMenu.GetComponent<TweenPosition>();
            TweenPosition newTween = stopMenu.AddComponent<TweenPosition>();
            newTween.duration = 0.2f;

            if (_isShow == false)
            {
                newTween.from = new Vector3(0f, 0f, 0f);
                newTween.to = new Vector3(0f, 1000f, 0f);
                newTween.callWhenFinished = "DesStopTween";
                newTween.onFinished.Add(new EventDelegate(DesStopTween));
            }
            else
            {
                stopMenu.SetActive(true);
                stopUIobj.SetActive(true);
                newTween.from = new Vector3(0f, 1000f, 0f);
                newTween.to = new Vector3(0f, 0f, 0f);
                newTween.callWhenFinished = "DesStopTween1";
                newTween.onFinished.Add(new EventDelegate(DesStopTween1));
            }
            newTween.animationCurve = tp.animationCurve;
            newTween.Play(true);
            stopTween = newTween;
        }
    }
    //DesStopTween
    void DesStopTween()
    {
        // Deactivating the root hides whichever of StopMenu or StopMenu2 was shown.
        stopUIobj.gameObject.SetActive(false);
        Destroy(stopTween);
    }

    //DesStopTween1
    void DesStopTween1()
    {
        Destroy(stopTween);
    }

    //1、Over
    public void ShowOver(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        // Game over has the same split as pause: overBg for GuanKa, overBg2 for ShangJin, and no
        // animation for other types.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            // Same slide as the pause menu, applied to overBg.
            GameObject overMenu = overUIobj.transform.Find("overBg").gameObject;
            TweenPosition tp = overMenu.GetComponent<TweenPosition>();
            TweenPosition newTween = overMenu.AddComponent<TweenPosition>();
            newTween.duration = 0.2f;

            if (_isShow == false)
            {
                newTween.from = new Vector3(0f, 0f, 0f);
                newTween.to = new Vector3(0f, 1000f, 0f);
                newTween.callWhenFinished = "DesOverTween";
                newTween.onFinished.Add(new EventDelegate(DesOverTween));
            }
            else
            {
                overMenu.SetActive(true);
                overUIobj.SetActive(true);
                newTween.from = new Vector3(0f, 1000f, 0f);
                newTween.to = new Vector3(0f, 0f, 0f);
                newTween.callWhenFinished = "DesOverTween1";
                newTween.onFinished.Add(new EventDelegate(DesOverTween1));
            }
            newTween.animationCurve = tp.animationCurve;
            newTween.Play(true);
            overTween = newTween;
        }


        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            // The ShangJin branch uses overBg2 but shares overTween and the DesOverTween callbacks
            // with the GuanKa branch.
            GameObject overMenu = overUIobj.transform.Find("overBg2").gameObject;
            TweenPosition tp = overMenu.GetComponent<TweenPosition>();
            TweenPosition newTween = overMenu.AddComponent<TweenPosition>();
            newTween.duration = 0.2f;

            if (_isShow == false)
            {
                newTween.from = new Vector3(0f, 0f, 0f);
                newTween.to = new Vector3(0f, 1000f, 0f);
                newTween.callWhenFinished = "DesOverTween";
                newTween.onFinished.Add(new EventDelegate(DesOverTween));
            }
            else
            {
                overMenu.SetActive(true);
                overUIobj.SetActive(true);
                newTween.from = new Vector3(0f, 1000f, 0f);
                newTween.to = new Vector3(0f, 0f, 0f);
                newTween.callWhenFinished = "DesOverTween1";
                newTween.onFinished.Add(new EventDelegate(DesOverTween1));
            }
            newTween.animationCurve = tp.animationCurve;
            newTween.Play(true);
            overTween = newTween;
        }
    }
    //DesOverTween
    void DesOverTween()
    {
        // Hides the whole PanelOver root, which covers both overBg and overBg2.
        overUIobj.gameObject.SetActive(false);
        Destroy(overTween);
    }
    //DesOverTween1
    void DesOverTween1()
    {
        Destroy(overTween);
    }

    //2、OpenCards
    public void ShowOpenCards(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        // Same slide pattern on OpenCardsBg. Showing activates only the panel root, so OpenCardsBg
        // itself is expected to be active already for its tween to run.
        GameObject openCardsMenu = openCardsUIobj.transform.Find("OpenCardsBg").gameObject;
        TweenPosition tp = openCardsMenu.GetComponent<TweenPosition>();
        TweenPosition newTween = openCardsMenu.AddComponent<TweenPosition>();
        newTween.duration = 0.2f;

        if (_isShow == false)
        {
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(0f, 1000f, 0f);
            newTween.callWhenFinished = "DesOpenCardTween";
            newTween.onFinished.Add(new EventDelegate(DesOpenCardTween));
        }
        else
        {
            openCardsUIobj.SetActive(true);
            newTween.from = new Vector3(0f, 1000f, 0f);
            newTween.to = new Vector3(0f, 0f, 0f);
            newTween.callWhenFinished = "DesOpenCardTween1";
            newTween.onFinished.Add(new EventDelegate(DesOpenCardTween1));
        }
        newTween.animationCurve = tp.animationCurve;
        newTween.Play(true);
        openCardsTween = newTween;
    }
    //DesOpenCardTween
    void DesOpenCardTween()
    {
        openCardsUIobj.gameObject.SetActive(false);
        Destroy(openCardsTween);
    }
    //DesOpenCardTween1
    void DesOpenCardTween1()
    {
        Destroy(openCardsTween);
    }

    //RotationCardsOpen
    public void RotationCardsOpen(GameObject _obj, float _delay)
    {
        // Turns an object about its y axis for 0.5 s, starting after _delay. A delay of 0 turns it
        // from face-on to edge-on (0 to -90), and any other delay turns it from the opposite edge
        // (90) back to face-on. For example, calls with 0 and 0.5 on two objects turn the first
        // away during 0–0.5 s and turn the second in during 0.5–1.0 s. The existing TweenRotation
        // only supplies the curve, so it must be present.
        TweenRotation tr = _obj.GetComponent<TweenRotation>();
        TweenRotation newTween = _obj.AddComponent<TweenRotation>();
        newTween.duration = 0.5f;
        newTween.delay = _delay;
        // The float comparison is exact, so only a delay of exactly 0 takes the turn-away branch.
        if (_delay == 0f)
        {
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(0f, -90f, 0f);
        }
        else
        {
            newTween.from = new Vector3(0f, 90f, 0f);
            newTween.to = new Vector3(0f, 0f, 0f);
        }
        newTween.animationCurve = tr.animationCurve;
        newTween.Play(true);
    }

    public void RotationElseCardsOpen(GameObject _obj, float _delay)
    {
        // Works like RotationCardsOpen shifted by half a second: a delay of exactly 0.5 turns
        // away, and any other delay turns in. For example, 0.5 and 1.0 turn one object out during
        // 0.5–1.0 s and the next one in during 1.0–1.5 s.
        TweenRotation tr = _obj.GetComponent<TweenRotation>();
        TweenRotation newTween = _obj.AddComponent<TweenRotation>();
        newTween.duration = 0.5f;
        newTween.delay = _delay;
        if (_delay == 0.5f)
        {
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(0f, -90f, 0f);
        }
        else
        {
            newTween.from = new Vector3(0f, 90f, 0f);
            newTween.to = new Vector3(0f, 0f, 0f);
        }
        newTween.animationCurve = tr.animationCurve;
        newTween.Play(true);
    }

    //3、Tisheng
    public void ShowTisheng(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        GameObject tishengMenu = tishengUIobj.transform.Find("tishengBg").gameObject;
        TweenPosition tp = tishengMenu.GetComponent<TweenPosition>();
        TweenPosition newTween = tishengMenu.AddComponent<TweenPosition>();
        newTween.duration = 0.2f;

        if (_isShow == false)
        {
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(0f, 1000f, 0f);
            newTween.callWhenFinished = "DesTishengTween";
            newTween.onFinished.Add(new EventDelegate(DesTishengTween));
        }
        else
        {
            // Showing activates only the panel root, because a hide deactivates the root and
            // leaves tishengBg alone.
            tishengUIobj.SetActive(true);
            newTween.from = new Vector3(0f, 1000f, 0f);
            newTween.to = new Vector3(0f, 0f, 0f);
            newTween.callWhenFinished = "DesTishengTween1";
            newTween.onFinished.Add(new EventDelegate(DesTishengTween1));
        }
        newTween.animationCurve = tp.animationCurve;
        newTween.Play(true);
        tishengTween = newTween;
    }
    //DesTishengTween
    void DesTishengTween()
    {
        tishengUIobj.gameObject.SetActive(false);
        Destroy(tishengTween);
    }
    //DesTishengTween1
    void DesTishengTween1()
    {
        Destroy(tishengTween);
    }

    //4、BuyCoin
    public void ShowBuyCoin(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        GameObject buyCoinMenu = buyCoinUIobj.transform.Find("buyCoinbg").gameObject;
        TweenPosition tp = buyCoinMenu.GetComponent<TweenPosition>();
        TweenPosition newTween = buyCoinMenu.AddComponent<TweenPosition>();
        newTween.duration = 0.2f;

        if (_isShow == false)
        {
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(0f, 1000f, 0f);
            newTween.callWhenFinished = "DesBuyCoinTween";
            newTween.onFinished.Add(new EventDelegate(DesBuyCoinTween));
        }
        else
        {
            buyCoinUIobj.SetActive(true);
            newTween.from = new Vector3(0f, 1000f, 0f);
            newTween.to = new Vector3(0f, 0f, 0f);
            newTween.callWhenFinished = "DesBuyCoinTween1";
            newTween.onFinished.Add(new EventDelegate(DesBuyCoinTween1));
        }
        newTween.animationCurve = tp.animationCurve;
        newTween.Play(true);
        buyCoinTween = newTween;
    }
    //DesBuyCoinTween
    void DesBuyCoinTween()
    {
        buyCoinUIobj.gameObject.SetActive(false);
        Destroy(buyCoinTween);
    }
    //DesBuyCoinTween1
    void DesBuyCoinTween1()
    {
        Destroy(buyCoinTween);
    }

    //BuyDaoju
    public void ShowBuyDaoju(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        // No animation here: the daoju panel toggles at once, and the game state follows it, Stop
        // while the panel is open and Play once it closes.
        if (_isShow == false)
        {
            BuyDaojuObj.SetActive(false);
            GameManager.GetInstance().game_State = GameManager.Game_State.Play;
        }
        else
        {
            BuyDaojuObj.SetActive(true);
            GameManager.GetInstance().game_State = GameManager.Game_State.Stop;
        }
    }

    //ShowTishiMessage
    public void ShowTishiMessage(string _neirong)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        // Plays the existing TweenScale on Spritebg forward and never changes the panel's active
        // state, so PanelTishiMessage must already be active.
        TishiMessage.transform.Find("Spritebg").GetComponent<TweenScale>().PlayForward();
        TishiMessage.transform.Find("Spritebg/NeirongLabel").GetComponent<UILabel>().text = _neirong;
        // The coroutine reverses the same tween 1.5 s later, so the message appears, holds and
        // shrinks back with no further call.
        StartCoroutine(CloseTixing());
    }

    IEnumerator CloseTixing()
    {
        yield return new WaitForSeconds(1.5f);
        TishiMessage.transform.Find("Spritebg").GetComponent<TweenScale>().PlayReverse();
    }

    //7、Fuhuo
    public void ShowFuhuo(bool _isShow)
    {
        // Sets the price before the panel moves. FuhuoNum 0 shows a fixed text with no unit, 1 to
        // 4 give 2, 4, 6 and 10 units, and any other value, negatives included, takes the default
        // of 10. For example, FuhuoNum 3 yields "6" followed by Danwei.
        switch (GameSelect._instance.FuhuoNum)
        {
            case 0:
                fuhuoJiageLabel.text = "免费";
                break;
            case 1:
                fuhuoJiageLabel.text = "2" + UI.GetInstance().Danwei;
                break;
            case 2:
                fuhuoJiageLabel.text = "4" + UI.GetInstance().Danwei;
                break;
            case 3:
                fuhuoJiageLabel.text = "6" + UI.GetInstance().Danwei;
                break;
            case 4:
                fuhuoJiageLabel.text = "10" + UI.GetInstance().Danwei;
                break;
            default:
                fuhuoJiageLabel.text = "10" + UI.GetInstance().Danwei;
                break;
        }

        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        GameObject fuhuoMenu = fuhuoUIobj.transform.Find("fuhuoBg").gameObject;
        TweenPosition tp = fuhuoMenu.GetComponent<TweenPosition>();
        TweenPosition newTween = fuhuoMenu.AddComponent<TweenPosition>();
        newTween.duration = 0.2f;

        if (_isShow == false)
        {
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(0f, 1000f, 0f);
            newTween.callWhenFinished = "DesFuhuoTween";
            newTween.onFinished.Add(new EventDelegate(DesFuhuoTween));
        }
        else
        {
            // Showing activates the PanelFuhuo root, and the price label above has already been
            // rewritten by then.
            fuhuoUIobj.SetActive(true);
            newTween.from = new Vector3(0f, 1000f, 0f);
            newTween.to = new Vector3(0f, 0f, 0f);
            newTween.callWhenFinished = "DesFuhuoTween1";
            newTween.onFinished.Add(new EventDelegate(DesFuhuoTween1));
        }
        newTween.animationCurve = tp.animationCurve;
        newTween.Play(true);
        fuhuoTween = newTween;
    }
    //DesFuhuoTween
    void DesFuhuoTween()
    {
        fuhuoUIobj.gameObject.SetActive(false);
        Destroy(fuhuoTween);
    }
    //DesFuhuoTween1
    void DesFuhuoTween1()
    {
        Destroy(fuhuoTween);
    }

    //8、dacheng
    public void ShowDacheng(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        GameObject dachengMenu = daChengUIobj.transform.Find("dachengBg").gameObject;
        TweenPosition tp = dachengMenu.GetComponent<TweenPosition>();
        TweenPosition newTween = dachengMenu.AddComponent<TweenPosition>();
        newTween.duration = 0.2f;

        // Unlike the other panels, this one moves from below. Hiding moves dachengBg from 0 to
        // -1500, and showing brings it up from -1500 to 0.
        if (_isShow == false)
        {
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(0f, -1500f, 0f);
            newTween.callWhenFinished = "DesDachengTween";
            newTween.onFinished.Add(new EventDelegate(DesDachengTween));
        }
        else
        {
            daChengUIobj.SetActive(true);
            newTween.from = new Vector3(0f, -1500f, 0f);
            newTween.to = new Vector3(0f, 0f, 0f);
            newTween.callWhenFinished = "DesDachengTween1";
            newTween.onFinished.Add(new EventDelegate(DesDachengTween1));
        }
        newTween.animationCurve = tp.animationCurve;
        newTween.Play(true);
        dachengTween = newTween;
    }
    //DesDachengTween
    void DesDachengTween()
    {
        daChengUIobj.gameObject.SetActive(false);
        Destroy(dachengTween);
    }
    //DesDachengTween1
    void DesDachengTween1()
    {
        Destroy(dachengTween);
    }

    public void PlayAnimCoin()
    {
        // Turns on the two effect children under dachengBg, and CloseAnimCoin turns the same two
        // off. The lookups run on every call, so both children must keep these names.
        daChengUIobj.transform.Find("dachengBg").transform.Find("coinDonghau").gameObject.SetActive(true);
        daChengUIobj.transform.Find("dachengBg").transform.Find("addHpDonghua").gameObject.SetActive(true);
    }

    public void CloseAnimCoin()
    {
        daChengUIobj.transform.Find("dachengBg").transform.Find("coinDonghau").gameObject.SetActive(false);
        daChengUIobj.transform.Find("dachengBg").transform.Find("addHpDonghua").gameObject.SetActive(false);
    }
    //5、tishi
    public void ShowTishi(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        SoundManager._instance.Play("menu", gameUIAudio);

        // Scales Spritebg from 0 to 1 to show and from 1 to 0 to hide, instead of sliding it. The
        // existing TweenScale only supplies the curve.
        GameObject tishiMenu = tishiObj.transform.Find("Spritebg").gameObject;
        TweenScale ts = tishiMenu.GetComponent<TweenScale>();
        TweenScale newTween = tishiMenu.AddComponent<TweenScale>();
        newTween.duration = 0.2f;

        if (_isShow == false)
        {
            newTween.from = new Vector3(1f, 1f, 1f);
            newTween.to = new Vector3(0f, 0f, 0f);
            newTween.callWhenFinished = "DesDachengTween";
            newTween.onFinished.Add(new EventDelegate(DesTishiTween));
        }
        else
        {
            tishiObj.SetActive(true);
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(1f, 1f, 1f);

            newTween.callWhenFinished = "DesDachengTween1";
            newTween.onFinished.Add(new EventDelegate(DesTishiTween1));
        }
        newTween.animationCurve = ts.animationCurve;
        newTween.Play(true);
        tishiTween = newTween;
    }
    //DesTishiTween
    void DesTishiTween()
    {
        tishiObj.gameObject.SetActive(false);
        Destroy(tishiTween);
    }
    //DesTishiTween1
    void DesTishiTween1()
    {
        Destroy(tishiTween);
    }

    //6、huode
    public void ShowHuode(bool _isShow)
    {
        AudioSource gameUIAudio = GameObject.Find("UI Root").GetComponent<AudioSource>();
        // Plays a different sound key from the other panels, and it plays on hide as well as show.
        SoundManager._instance.Play("奖励", gameUIAudio);

        GameObject huodeMenu = huodeObj.transform.Find("SpriteBg").gameObject;
        TweenScale ts = huodeMenu.GetComponent<TweenScale>();
        TweenScale newTween = huodeMenu.AddComponent<TweenScale>();
        newTween.duration = 0.2f;

        if (_isShow == false)
        {
            newTween.from = new Vector3(1f, 1f, 1f);
            newTween.to = new Vector3(0f, 0f, 0f);
            newTween.callWhenFinished = "DesHoedeTween";
            newTween.onFinished.Add(new EventDelegate(DesHoedeTween));
        }
        else
        {
            // Showing leads to an automatic close. DesHoedeTween1 starts zidongClose, which waits
            // 1 s and calls ShowHuode(false). The panel therefore scales in over 0.2 s, holds for
            // about 1 s and scales out over 0.2 s.
            huodeObj.SetActive(true);
            newTween.from = new Vector3(0f, 0f, 0f);
            newTween.to = new Vector3(1f, 1f, 1f);
            newTween.callWhenFinished = "DesHoedeTween1";
            newTween.onFinished.Add(new EventDelegate(DesHoedeTween1));
        }
        newTween.animationCurve = ts.animationCurve;
        newTween.Play(true);
        huodeTween = newTween;
    }
    //DesHoedeTween
    void DesHoedeTween()
    {
        huodeObj.gameObject.SetActive(false);
        Destroy(huodeTween);
    }
    //DesHoedeTween1
    void DesHoedeTween1()
    {

        // The coroutine runs on this component rather than on the tween, so destroying the tween
        // right after does not stop it.
        StartCoroutine(zidongClose());
        Destroy(huodeTween);
    }

    IEnumerator zidongClose()
    {
        yield return new WaitForSeconds(1f);
        // Goes through _instance. The hide adds a new TweenScale, and DesHoedeTween then
        // deactivates PanelHuode.
        _instance.ShowHuode(false);
    }

    //ShowGameOver
    void ShowGameOver()
    {
        // Acts only while the game is in the Play state and a Player exists. When that player's
        // playerHP is 0 or below and the panel has not been shown yet, it slides in the revive
        // panel, moves menu selection to it and calls InItSelect.
        if (GameManager.GetInstance().game_State == GameManager.Game_State.Play)
        {
            if (GameManager.GetInstance().Player == null)
            {
                return;
            }

            // isHaveShow latches after the first opening, so later checks with HP still at or
            // below 0 do nothing while it stays true.
            if (GameManager.GetInstance().Player.GetComponent<Player>().playerHP <= 0 && isHaveShow == false)
            {
                ShowFuhuo(true);
                GameSelect._instance.gameUItype = GameUItype.fuHuoUI;
                GameSelect._instance.InItSelect();
                isHaveShow = true;
            }

        }
    }

    //Finishgame
    public void FinishGame()
    {
        // Opens the game-over panel and moves the menu selection to it. ShowOver only animates for
        // GuanKa and ShangJin, but the selection state is set for every game type.
        _instance.ShowOver(true);
        GameSelect._instance.gameUItype = GameUItype.overUI;
        GameSelect._instance.SetSelectStore();
    }
}
