/*
 * Drives the same four-slot panel as the one-item variant, plus a fifth slot under Sprite5 whose
 * title, icon and price change with StartBuyItemUI.isFirstStart. Awake caches child components,
 * and Start fills the dictionary and the four item slots once. OnEnable rewrites the four price
 * labels each time the object is enabled, and Update rewrites the fifth slot every frame. The
 * random slots 2 to 4 redraw until their sprite name differs from every earlier slot, so they must
 * run after slot 1 and in ascending order.
 */
using UnityEngine;
using System.Collections.Generic;


public class StartBuyTwoItem : MonoBehaviour
{
    private UISprite star11;
    private UISprite star12;
    private UISprite star13;
    private UISprite star14;
    private UISprite star15;
    private UISprite[] starArrays1;

    private UISprite star21;
    private UISprite star22;
    private UISprite star23;
    private UISprite star24;
    private UISprite star25;
    private UISprite[] starArrays2;

    private UISprite star31;
    private UISprite star32;
    private UISprite star33;
    private UISprite star34;
    private UISprite star35;
    private UISprite[] starArrays3;

    private UISprite star41;
    private UISprite star42;
    private UISprite star43;
    private UISprite star44;
    private UISprite star45;
    private UISprite[] starArrays4;


    private UISprite zdSprite1;
    private UISprite zdSprite2;
    private UISprite zdSprite3;
    private UISprite zdSprite4;
    /// <summary>
    /// Maps keys 1 to 11 to item sprite names. Keys 1 to 4 are always present and the rest depend
    /// on FileData, so the random draws must tolerate missing keys.
    /// </summary>
    private Dictionary<int, string> zidian = new Dictionary<int, string>();
    private UILabel coinNum1;
    private UILabel coinNum2;
    private UILabel coinNum3;
    private UILabel coinNum4;
    /// <summary>
    /// Holds the last key drawn by a random slot method; each draw overwrites it.
    /// </summary>
    private int showNum;

    /// <summary>
    /// tiaoguanCoinLabel and addHPcoinNum are resolved from the same path, Sprite5/btn5/Label, so
    /// both fields refer to one label.
    /// </summary>
    private UILabel tiaoguanCoinLabel;
    private UILabel addHPLabel;
    private UISprite addHpSprite;

    private UILabel addHPcoinNum;
    void Awake()
    {
        // Transform.Find returns null for a missing child, so any renamed node in the prefab makes
        // this chain throw.
        zdSprite1 = transform.Find("Sprite1").transform.Find("zd").GetComponent<UISprite>();
        star11 = transform.Find("Sprite1").transform.Find("star1").GetComponent<UISprite>();
        star12 = transform.Find("Sprite1").transform.Find("star2").GetComponent<UISprite>();
        star13 = transform.Find("Sprite1").transform.Find("star3").GetComponent<UISprite>();
        star14 = transform.Find("Sprite1").transform.Find("star4").GetComponent<UISprite>();
        star15 = transform.Find("Sprite1").transform.Find("star5").GetComponent<UISprite>();
        coinNum1 = transform.Find("Sprite1").transform.Find("btn1").transform.Find("Label").GetComponent<UILabel>();

        zdSprite2 = transform.Find("Sprite2").transform.Find("zd").GetComponent<UISprite>();
        star21 = transform.Find("Sprite2").transform.Find("star1").GetComponent<UISprite>();
        star22 = transform.Find("Sprite2").transform.Find("star2").GetComponent<UISprite>();
        star23 = transform.Find("Sprite2").transform.Find("star3").GetComponent<UISprite>();
        star24 = transform.Find("Sprite2").transform.Find("star4").GetComponent<UISprite>();
        star25 = transform.Find("Sprite2").transform.Find("star5").GetComponent<UISprite>();
        coinNum2 = transform.Find("Sprite2").transform.Find("btn2").transform.Find("Label").GetComponent<UILabel>();

        zdSprite3 = transform.Find("Sprite3").transform.Find("zd").GetComponent<UISprite>();
        star31 = transform.Find("Sprite3").transform.Find("star1").GetComponent<UISprite>();
        star32 = transform.Find("Sprite3").transform.Find("star2").GetComponent<UISprite>();
        star33 = transform.Find("Sprite3").transform.Find("star3").GetComponent<UISprite>();
        star34 = transform.Find("Sprite3").transform.Find("star4").GetComponent<UISprite>();
        star35 = transform.Find("Sprite3").transform.Find("star5").GetComponent<UISprite>();
        coinNum3 = transform.Find("Sprite3").transform.Find("btn3").transform.Find("Label").GetComponent<UILabel>();

        zdSprite4 = transform.Find("Sprite4").transform.Find("zd").GetComponent<UISprite>();
        star41 = transform.Find("Sprite4").transform.Find("star1").GetComponent<UISprite>();
        star42 = transform.Find("Sprite4").transform.Find("star2").GetComponent<UISprite>();
        star43 = transform.Find("Sprite4").transform.Find("star3").GetComponent<UISprite>();
        star44 = transform.Find("Sprite4").transform.Find("star4").GetComponent<UISprite>();
        star45 = transform.Find("Sprite4").transform.Find("star5").GetComponent<UISprite>();
        coinNum4 = transform.Find("Sprite4").transform.Find("btn4").transform.Find("Label").GetComponent<UILabel>();
        tiaoguanCoinLabel = transform.Find("Sprite5").transform.Find("btn5").transform.Find("Label").GetComponent<UILabel>();
        addHPLabel = transform.Find("Sprite5").transform.Find("titleLabel").GetComponent<UILabel>();
        // The fifth slot's icon; ShowAddHp swaps its sprite and, in one branch, its size.
        addHpSprite = transform.Find("Sprite5").transform.Find("zd5").GetComponent<UISprite>();
        addHPcoinNum = transform.Find("Sprite5").transform.Find("btn5").transform.Find("Label").GetComponent<UILabel>();
    }

    // Use this for initialization
    void Start()
    {
        InItAll();
    }
    /// <summary>
    /// Unity calls OnEnable after Awake and before Start on first activation, so the price labels
    /// cached in Awake are already available. OnEnable also runs on every later re-enable, which
    /// refreshes prices that Start does not touch again.
    /// </summary>
    void OnEnable()
    {
        ShowBuyCoin1();
    }
    // Update is called once per frame
    void Update()
    {
        // Runs every frame so the fifth slot follows isFirstStart as soon as it changes. The texts
        // are reassigned each time even when nothing changed.
        ShowAddHp();
    }
    /// <summary>
    /// Runs once from Start, so the random slots are not redrawn on re-enable; only the prices are
    /// refreshed.
    /// </summary>
    private void InItAll()
    {
        starArrays1 = new[] { star11, star12, star13, star14, star15 };
        starArrays2 = new[] { star21, star22, star23, star24, star25 };
        starArrays3 = new[] { star31, star32, star33, star34, star35 };
        starArrays4 = new[] { star41, star42, star43, star44, star45 };
        // The dictionary is filled before slot 1 and the random slots, which all read it.
        InitZidian();
        ShowZdAndStarOne();
        ShowZdAndStarTwo();
        ShowZdAndStarThree();
        ShowZdAndStarFour();
        // Fills the fifth slot during Start as well; Update then repeats this every frame.
        ShowAddHp();
    }
    private void ShowBuyCoin1()
    {
        // The free price applies only when GameManager.isHaveFreeZD is false and fuwen_freeZD is
        // true. For example, isHaveFreeZD false with fuwen_freeZD true gives x0, while
        // isHaveFreeZD true gives x80 whatever fuwen_freeZD is.
        if (!GameManager.GetInstance().isHaveFreeZD)
        {
            if (AllPlayerValue.GetInstance().fuwen_freeZD)
            {
                coinNum1.text = "x0";
                coinNum2.text = "x0";
                coinNum3.text = "x0";
                coinNum4.text = "x0";
            }
            else
            {
                coinNum1.text = "x80";
                coinNum2.text = "x80";
                coinNum3.text = "x80";
                coinNum4.text = "x80";
            }
        }
        else
        {
            coinNum1.text = "x80";
            coinNum2.text = "x80";
            coinNum3.text = "x80";
            coinNum4.text = "x80";
        }


    }
    /// <summary>
    /// 解压字典数据初始化
    /// </summary>
    private void InitZidian()
    {
        // Keys 1 to 4 are always added, so the map never holds fewer than four entries.
        zidian.Add(1, "jiguanqiang");
        zidian.Add(2, "huoyanqiang");
        zidian.Add(3, "huuoyantong");
        zidian.Add(4, "sandanqiang");
        // Each later key depends on its own FileData record. If none of records 1079 to 1085 has
        // num == 1, only keys 1 to 4 exist.
        if (FileData.GetInstance().LoadData("1079").num == 1)
        {
            zidian.Add(5, "shoulei");
        }
        if (FileData.GetInstance().LoadData("1080").num == 1)
        {
            zidian.Add(6, "zhuizongdaodan");
        }
        if (FileData.GetInstance().LoadData("1081").num == 1)
        {
            zidian.Add(7, "jiguangqiang");
        }
        if (FileData.GetInstance().LoadData("1082").num == 1)
        {
            zidian.Add(8, "zuqiudan");
        }
        if (FileData.GetInstance().LoadData("1083").num == 1)
        {
            zidian.Add(9, "jianongpao");
        }
        if (FileData.GetInstance().LoadData("1084").num == 1)
        {
            zidian.Add(10, "liziqiang");
        }
        if (FileData.GetInstance().LoadData("1085").num == 1)
        {
            zidian.Add(11, "hongsejiguang");
        }
    }
    /// <summary>
    /// 显示总共5颗星的lv
    /// </summary>
    /// <param name="_starArray"></param>
    /// <param name="_zdLv"></param>
    private void ShowStar(UISprite[] _starArray, int _zdLv)
    {
        // Level n sets the first n stars to jinxing and the rest to huixing; level 2 gives
        // jinxing, jinxing, huixing, huixing, huixing. Levels outside 0 to 5 leave the stars as
        // they were.
        switch (_zdLv)            //星星的显示方式为[金金灰灰灰]
        {
            case 0:                //灰色  灰色  灰色  灰色  灰色
                for (int i = 0; i < _starArray.Length; i++)
                {
                    _starArray[i].spriteName = "huixing";
                }
                break;
            case 1:                //金色  灰色  灰色  灰色  灰色
                for (int i = 1; i < _starArray.Length; i++)
                {
                    _starArray[i].spriteName = "huixing";
                }
                _starArray[0].spriteName = "jinxing";
                break;
            case 2:               //金色  金色  灰色  灰色  灰色
                for (int i = 2; i < _starArray.Length; i++)
                {
                    _starArray[i].spriteName = "huixing";
                }
                for (int i = 0; i < 2; i++)
                {
                    _starArray[i].spriteName = "jinxing";
                }
                break;
            case 3:              //金色  金色  金色  灰色  灰色
                for (int i = 3; i < _starArray.Length; i++)
                {
                    _starArray[i].spriteName = "huixing";
                }
                for (int i = 0; i < 3; i++)
                {
                    _starArray[i].spriteName = "jinxing";
                }
                break;
            case 4:              //金色  金色  金色  金色  灰色
                for (int i = 0; i < _starArray.Length - 1; i++)
                {
                    _starArray[i].spriteName = "jinxing";
                }
                // Writes index 4 directly, so this case assumes a five-star array.
                _starArray[4].spriteName = "huixing";
                break;
            case 5:             //金色  金色  金色  金色  金色
                for (int i = 0; i < _starArray.Length; i++)
                {
                    _starArray[i].spriteName = "jinxing";
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 显示角色原来的数据
    /// </summary>
    private void ShowZdAndStarOne()
    {
        // Values 1 to 8 of playerType pick keys 1 and 5 to 11 along with their matching level
        // fields. Any other value leaves slot 1 unchanged.
        switch (GameManager.GetInstance().playerType)
        {
            case 1:
                ShowStar(starArrays1, ZiDanManager._instance.jiguanqiangLv);
                // This variable is shared by all switch sections; every case assigns it through
                // the out argument before use.
                string str1;
                zidian.TryGetValue(1, out str1);
                zdSprite1.spriteName = str1;
                break;
            case 2:
                ShowStar(starArrays1, ZiDanManager._instance.shouleiLv);
                zidian.TryGetValue(5, out str1);
                zdSprite1.spriteName = str1;
                break;
            case 3:
                ShowStar(starArrays1, ZiDanManager._instance.zhuizongLv);
                zidian.TryGetValue(6, out str1);
                zdSprite1.spriteName = str1;
                break;
            case 4:
                ShowStar(starArrays1, ZiDanManager._instance.lanjiguangLv);
                zidian.TryGetValue(7, out str1);
                zdSprite1.spriteName = str1;
                break;
            case 5:
                ShowStar(starArrays1, ZiDanManager._instance.zuqiuLv);
                zidian.TryGetValue(8, out str1);
                zdSprite1.spriteName = str1;
                break;
            case 6:
                ShowStar(starArrays1, ZiDanManager._instance.jianongpaoLv);
                zidian.TryGetValue(9, out str1);
                zdSprite1.spriteName = str1;
                break;
            case 7:
                ShowStar(starArrays1, ZiDanManager._instance.liziqiangLv);
                zidian.TryGetValue(10, out str1);
                zdSprite1.spriteName = str1;
                break;
            case 8:
                ShowStar(starArrays1, ZiDanManager._instance.honjiguangLv);
                zidian.TryGetValue(11, out str1);
                zdSprite1.spriteName = str1;
                break;
            default:
                break;
        }

    }
    /// <summary>
    /// 显示第二个随机图片和星星
    /// </summary>
    private void ShowZdAndStarTwo()
    {
        // The draw covers keys 1 to 11 because the int upper bound of Random.Range is exclusive.
        // An absent key or a name equal to slot 1's triggers another recursive draw.
        showNum = Random.Range(1, 12);
        string str;
        zidian.TryGetValue(showNum, out str);
        if (str == null)
        {
            ShowZdAndStarTwo();
        }
        else
        {
            // The name is stored first and compared through the sprite; a rejected value is
            // replaced by the next draw.
            zdSprite2.spriteName = str;
            if (zdSprite2.spriteName == zdSprite1.spriteName)
            {
                ShowZdAndStarTwo();
            }
            else
            {
                // Stars for slot 2 are set only after its name is accepted.
                ShowAfterStar(str, starArrays2);
            }
        }

    }
    /// <summary>
    /// 显示第三个随机图片和星星
    /// </summary>
    private void ShowZdAndStarThree()
    {
        // A name matching slot 1 or slot 2 is rejected, so slot 3 ends up different from both.
        showNum = Random.Range(1, 12);
        string str;
        zidian.TryGetValue(showNum, out str);
        if (str == null)
        {
            ShowZdAndStarThree();
        }
        else
        {
            zdSprite3.spriteName = str;
            if (zdSprite3.spriteName == zdSprite1.spriteName || zdSprite3.spriteName == zdSprite2.spriteName)
            {
                ShowZdAndStarThree();
            }
            else
            {
                ShowAfterStar(str, starArrays3);
            }
        }

    }
    /// <summary>
    /// 显示第四个下周图片和星星
    /// </summary>
    private void ShowZdAndStarFour()
    {
        // Draws a key from 1 to 11 and redraws when the key is absent.
        showNum = Random.Range(1, 12);
        string str;
        zidian.TryGetValue(showNum, out str);
        if (str == null)
        {
            ShowZdAndStarFour();
        }
        else
        {
            zdSprite4.spriteName = str;
            // Compares against all three earlier slots, so Start must fill slots 1 to 3 first.
            if (zdSprite4.spriteName == zdSprite1.spriteName || zdSprite4.spriteName == zdSprite2.spriteName || zdSprite4.spriteName == zdSprite3.spriteName)
            {
                ShowZdAndStarFour();
            }
            else
            {
                ShowAfterStar(str, starArrays4);
            }
        }

    }
    /// <summary>
    /// Looks up the level field for a sprite name, using the same strings InitZidian stores. An
    /// unmatched name leaves the stars untouched.
    /// </summary>
    private void ShowAfterStar(string _str, UISprite[] _arrays)
    {
        switch (_str)
        {
            case "jiguanqiang":
                ShowStar(_arrays, ZiDanManager._instance.jiguanqiangLv);
                break;
            case "huoyanqiang":
                ShowStar(_arrays, ZiDanManager._instance.huoyanLv);
                break;
            case "huuoyantong":
                ShowStar(_arrays, ZiDanManager._instance.huojiantongLv);
                break;
            case "sandanqiang":
                ShowStar(_arrays, ZiDanManager._instance.sandanqiangLv);
                break;
            case "shoulei":
                ShowStar(_arrays, ZiDanManager._instance.shouleiLv);
                break;
            case "zhuizongdaodan":
                ShowStar(_arrays, ZiDanManager._instance.zhuizongLv);
                break;
            case "jiguangqiang":
                ShowStar(_arrays, ZiDanManager._instance.lanjiguangLv);
                break;
            case "zuqiudan":
                ShowStar(_arrays, ZiDanManager._instance.zuqiuLv);
                break;
            case "jianongpao":
                ShowStar(_arrays, ZiDanManager._instance.jianongpaoLv);
                break;
            case "hongsejiguang":
                ShowStar(_arrays, ZiDanManager._instance.honjiguangLv);
                break;
            case "liziqiang":
                ShowStar(_arrays, ZiDanManager._instance.liziqiangLv);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Switches the fifth slot between two layouts. While isFirstStart is true it shows the 第二关
    /// title, the 跳过本关 sprite and x200; otherwise it shows 恢复体力, the xin sprite and x2000.
    /// </summary>
    private void ShowAddHp()
    {
        if (StartBuyItemUI.isFirstStart)
        {
            addHPLabel.text = "第二关";
            addHpSprite.spriteName = "跳过本关";
            addHPcoinNum.text = "x200";
        }
        else
        {
            addHPLabel.text = "恢复体力";
            addHpSprite.spriteName = "xin";
            addHPcoinNum.text = "x2000";
            // Only this branch sets the sprite's size to 120 by 102, so once it has run, that size
            // remains if isFirstStart becomes true again.
            addHpSprite.SetDimensions(120, 102);
        }
    }
}
