/*
 * Fills a four-slot purchase panel under children Sprite1 to Sprite4, where each slot shows an
 * item sprite, a row of five star sprites and a price label. Awake caches every child component by
 * path. Start then groups the stars into four arrays, builds the key-to-sprite-name dictionary and
 * fills the slots in order. Slot 1 follows GameManager.playerType, while slots 2 to 4 each draw a
 * random dictionary entry and redraw until it differs from every earlier slot, so they must run
 * after slot 1 and in ascending order. Star counts come from level fields on
 * ZiDanManager._instance, and the price text depends on AllPlayerValue's fuwen_freeZD flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class StartBuyOneItem : MonoBehaviour
{
    private UISprite star11;
    private UISprite star12;
    private UISprite star13;
    private UISprite star14;
    private UISprite star15;
    /// <summary>
    /// Holds the five star sprites of slot 1 in left-to-right order. ShowStar indexes it from 0 to
    /// 4, so it must hold exactly five entries.
    /// </summary>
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
    /// Maps keys 1 to 11 to item sprite names. Keys 1 to 4 are always present, and keys 5 to 11 are
    /// present only when their FileData record has num == 1, so the map can have gaps that the
    /// random draws must skip.
    /// </summary>
    private Dictionary<int, string> zidian=new Dictionary<int, string>();
    private UILabel coinNum1;
    private UILabel coinNum2;
    private UILabel coinNum3;
    private UILabel coinNum4;
    /// <summary>
    /// Holds the key most recently drawn by a random slot method. Each draw overwrites it, and it
    /// is read only right after being set.
    /// </summary>
    private int showNum;
    void Awake()
    {
        // Transform.Find returns null when a child is missing, so renaming any node in the prefab
        // makes the chained .transform or GetComponent call throw here.
        zdSprite1 = transform.Find("Sprite1").transform.Find("zd").GetComponent<UISprite>();
        star11 = transform.Find("Sprite1").transform.Find("star1").GetComponent<UISprite>();
        star12 = transform.Find("Sprite1").transform.Find("star2").GetComponent<UISprite>();
        star13 = transform.Find("Sprite1").transform.Find("star3").GetComponent<UISprite>();
        star14 = transform.Find("Sprite1").transform.Find("star4").GetComponent<UISprite>();
        star15 = transform.Find("Sprite1").transform.Find("star5").GetComponent<UISprite>();
        // The price label sits under the slot's button, which is named btn1 for slot 1, btn2 for
        // slot 2 and so on.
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
    }


    // Use this for initialization
	void Start ()
    {
        // The arrays are built here rather than in Awake so that the star references Awake cached
        // are already set.
        starArrays1 = new[] { star11,star12,star13,star14,star15 };
        starArrays2 = new[] { star21, star22, star23, star24, star25 };
        starArrays3 = new[] { star31, star32, star33, star34, star35 };
        starArrays4 = new[] { star41, star42, star43, star44, star45 };
        // The dictionary must be filled before any slot is shown, because every slot reads from
        // it.
        InitZidian();
        // Slot 1 must be set before the random slots, which compare their sprite names against it.
        // Each later slot likewise compares against all slots before it.
        ShowZdAndStarOne();
        ShowZdAndStarTwo();
        ShowZdAndStarThree();
        ShowZdAndStarFour();
        ShowBuyCoin();
        
	}
	// Update is called once per frame
	void Update () 
    {
	
	}
    /// <summary>
    /// 如果限时购降价的话，一定要改这个方法
    /// </summary>
    private void ShowBuyCoin()
    {
        //接下来两个数值，初始促销。
        if (AllPlayerValue.GetInstance().fuwen_freeZD)
        {
            
            // When fuwen_freeZD is set, all four slots show a zero price; otherwise each shows 80.
            // The text is set only once, from Start, so a later change to the flag does not reach
            // these labels.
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
    /// <summary>
    /// 解压字典数据初始化
    /// </summary>
    private void InitZidian()
    {
        // Keys 1 to 4 are added unconditionally, so the map holds at least four entries.
        zidian.Add(1, "jiguanqiang");
        zidian.Add(2, "huoyanqiang");
        zidian.Add(3, "huuoyantong");
        zidian.Add(4, "sandanqiang");
        // Each later key depends on its own FileData record. For example, if only record 1080 has
        // num == 1, the map holds keys 1, 2, 3, 4 and 6, and key 5 stays absent.
        if(FileData.GetInstance().LoadData("1079").num==1)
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
        // Level n sets the first n stars to the jinxing sprite and the rest to huixing; for level
        // 3 the row becomes jinxing, jinxing, jinxing, huixing, huixing. Any level outside 0 to 5
        // falls to default and leaves every star sprite as it was.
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
                for (int i = 0; i < _starArray.Length-1; i++)
                {
                    _starArray[i].spriteName = "jinxing";
                }
                // This case writes index 4 directly, so it relies on the array holding five stars.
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
        // Slot 1 is chosen by playerType, not at random. Values 1 to 8 map to keys 1 and 5 to 11,
        // and each case reads the matching level field for the stars. Any other playerType leaves
        // slot 1's sprite and stars untouched.
        switch (GameManager.GetInstance().playerType)
        {
            case 1:
                ShowStar(starArrays1,ZiDanManager._instance.jiguanqiangLv);
                // str1 is declared in the first case and reused by the later cases. This works
                // because all switch sections share one scope, and each case assigns str1 through
                // the out argument before reading it.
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
        // Random.Range with int arguments excludes the upper bound, so this draws a key from 1 to
        // 11. A key missing from the map, or a name equal to slot 1's, makes the method call
        // itself for a fresh draw. With keys 1, 2, 3, 4 and 6 present and slot 1 at key 1, the
        // accepted draw is 2, 3, 4 or 6 after any number of retries.
        showNum = Random.Range(1, 12);
        string str;
        zidian.TryGetValue(showNum, out str);
        if (str==null)
        {
            ShowZdAndStarTwo();
        }
        else
        {
            // The name is written to the sprite before the duplicate check, so the comparison
            // reads it back from zdSprite2. A rejected draw is simply overwritten by the retry.
            zdSprite2.spriteName = str;
            if (zdSprite2.spriteName==zdSprite1.spriteName)
            {
                ShowZdAndStarTwo();
            }
            else
            {
                // Stars are set only once a distinct name is accepted, and the level is looked up
                // by that name rather than by key.
                ShowAfterStar(str, starArrays2);
            }
        }
        
    }
    /// <summary>
    /// 显示第三个随机图片和星星
    /// </summary>
    private void ShowZdAndStarThree()
    {
        // Uses the same draw as slot 2, but a name is rejected when it matches slot 1 or slot 2,
        // so all three slots end up different.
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
            if (zdSprite3.spriteName == zdSprite1.spriteName||zdSprite3.spriteName == zdSprite2.spriteName)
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
        // Like slots 2 and 3, this draws a key from 1 to 11; keys that are not unlocked cause
        // another draw.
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
            // The check covers all three earlier slots by name. Because of this, calling the slots
            // in order 1 to 4 in Start is what keeps the four slots different.
            if (zdSprite4.spriteName == zdSprite1.spriteName || zdSprite4.spriteName == zdSprite2.spriteName||zdSprite4.spriteName==zdSprite3.spriteName)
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
    /// Maps a sprite name back to the level field that drives its stars. The case names must match
    /// the strings InitZidian stores, and a name with no case leaves the stars unchanged. Names and
    /// fields do not follow one pattern (jiguangqiang reads lanjiguangLv, hongsejiguang reads
    /// honjiguangLv), so edit both sides together when adding an item.
    /// </summary>
    private void ShowAfterStar(string _str,UISprite[] _arrays)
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
}
