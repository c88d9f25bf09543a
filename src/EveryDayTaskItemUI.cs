/*
 * Drives a daily-task panel of four task buttons. Awake caches each button's child widgets by
 * hierarchy path, and Start fills in the fixed descriptions, reward amounts and icons. While the
 * UI manager reports the everyDayTask screen, Update keeps the panel in step with stored progress.
 * Each task's progress is read from FileData under its own key and mapped to a button sprite and
 * an OK marker. The four buttons are then reordered on screen by swapping their world positions,
 * and that reordering reads the sprite names ShowSprite has just written, so ShowSprite has to run
 * before Paixu each frame.
 */
using UnityEngine;

public class EveryDayTaskItemUI : MonoBehaviour {

    /// <summary>
    /// Label on the add-coin button; Update overwrites it with the total coin count every frame
    /// while the panel is the current screen.
    /// </summary>
    private UILabel coinNumLabel;



    /// <summary>
    /// Widgets for task 1: icon, description, coin reward, OK marker and the button's own sprite,
    /// whose sprite name doubles as the task state that Paixu compares.
    /// </summary>
    private UISprite renwu1Sprite;
    private UILabel renwu1Label; 
    private UILabel renwu1jiangliLabel;
    private GameObject renwu1OKobj;
    private UISprite renwu1BtnSprite; 

    private UISprite renwu2Sprite;
    private UILabel renwu2Label; 
    private UILabel renwu2jiangliLabel;
    private GameObject renwu2OKobj;
    private UISprite renwu2BtnSprite;

    private UISprite renwu3Sprite;
    private UILabel renwu3Label; 
    private UILabel renwu3jiangliLabel;
    private GameObject renwu3OKobj;
    private UISprite renwu3BtnSprite;

    private UISprite renwu4Sprite;
    private UILabel renwu4Label; 
    private UILabel renwu4jiangliLabel;
    private GameObject renwu4OKobj;
    private UISprite renwu4BtnSprite;
    /// <summary>
    /// Second reward labels; only the task 3 and task 4 buttons have a tiliNum child, so tasks 1
    /// and 2 have no such field.
    /// </summary>
    private UILabel renwu3jiangliLabeltili;
    private UILabel renwu4jiangliLabeltili;

    private GameObject btn1;
    private GameObject btn2;
    private GameObject btn3;
    private GameObject btn4;

    /// <summary>
    /// Buttons in task order 1 to 4; Paixu swaps their transform positions, so the array order
    /// stays fixed while the on-screen order changes.
    /// </summary>
    private  GameObject[] btnArrays;
    /// <summary>
    /// Empty scene objects created in Start whose transforms serve only as temporary position
    /// holders during Paixu's swaps.
    /// </summary>
    private GameObject kongObj1;
    private GameObject kongObj2;
    void Awake()
    {
        // Transform.Find returns null for a missing child, so a renamed node in the prefab throws
        // here and leaves every later field unset.
        coinNumLabel = transform.Find("Texture").transform.Find("Btn-AddCoin").transform.Find("Label").GetComponent<UILabel>();
         
        // Each task block resolves the same relative paths under bg/btn-renwuN, and the button
        // object itself carries the state sprite.
        btn1 = transform.Find("bg/btn-renwu1").gameObject;
        renwu1Sprite = transform.Find("bg").transform.Find("btn-renwu1").transform.Find("renwu-Sprite").GetComponent<UISprite>();
        renwu1Label = transform.Find("bg").transform.Find("btn-renwu1").transform.Find("Labeljieshao").GetComponent<UILabel>();
        renwu1jiangliLabel = transform.Find("bg").transform.Find("btn-renwu1").transform.Find("coinNum").GetComponent<UILabel>();
        renwu1OKobj = transform.Find("bg").transform.Find("btn-renwu1").transform.Find("ok").gameObject;
        renwu1BtnSprite = transform.Find("bg").transform.Find("btn-renwu1").GetComponent<UISprite>();

        btn2 = transform.Find("bg/btn-renwu2").gameObject;
        renwu2Sprite = transform.Find("bg").transform.Find("btn-renwu2").transform.Find("renwu-Sprite").GetComponent<UISprite>();
        renwu2Label = transform.Find("bg").transform.Find("btn-renwu2").transform.Find("Labeljieshao").GetComponent<UILabel>();
        renwu2jiangliLabel = transform.Find("bg").transform.Find("btn-renwu2").transform.Find("coinNum").GetComponent<UILabel>();
        renwu2OKobj = transform.Find("bg").transform.Find("btn-renwu2").transform.Find("ok").gameObject;
        renwu2BtnSprite = transform.Find("bg").transform.Find("btn-renwu2").GetComponent<UISprite>();

        btn3 = transform.Find("bg/btn-renwu3").gameObject;
        renwu3Sprite = transform.Find("bg").transform.Find("btn-renwu3").transform.Find("renwu-Sprite").GetComponent<UISprite>();
        renwu3Label = transform.Find("bg").transform.Find("btn-renwu3").transform.Find("Labeljieshao").GetComponent<UILabel>();
        renwu3jiangliLabel = transform.Find("bg").transform.Find("btn-renwu3").transform.Find("coinNum").GetComponent<UILabel>();
        renwu3OKobj = transform.Find("bg").transform.Find("btn-renwu3").transform.Find("ok").gameObject;
        renwu3BtnSprite = transform.Find("bg").transform.Find("btn-renwu3").GetComponent<UISprite>();
        renwu3jiangliLabeltili = transform.Find("bg").transform.Find("btn-renwu3").transform.Find("tiliNum").GetComponent<UILabel>();

        btn4 = transform.Find("bg/btn-renwu4").gameObject;
        renwu4Sprite = transform.Find("bg").transform.Find("btn-renwu4").transform.Find("renwu-Sprite").GetComponent<UISprite>();
        renwu4Label = transform.Find("bg").transform.Find("btn-renwu4").transform.Find("Labeljieshao").GetComponent<UILabel>();
        renwu4jiangliLabel = transform.Find("bg").transform.Find("btn-renwu4").transform.Find("coinNum").GetComponent<UILabel>();
        renwu4OKobj = transform.Find("bg").transform.Find("btn-renwu4").transform.Find("ok").gameObject;
        renwu4BtnSprite = transform.Find("bg").transform.Find("btn-renwu4").GetComponent<UISprite>();
        renwu4jiangliLabeltili = transform.Find("bg").transform.Find("btn-renwu4").transform.Find("tiliNum").GetComponent<UILabel>();
	}

    void Start()
    {
        // Built in Start, after Awake has found all four buttons; Paixu indexes this array on
        // every refresh.
        btnArrays = new GameObject[] { btn1, btn2, btn3, btn4 };
        kongObj1 = new GameObject();
        kongObj2 = new GameObject();
        // Static text and icons are set once here; only the state sprites and positions change
        // afterwards.
        ShowLabel();
        ShowSprite();
	}

    void OnEnabel()
    {
        Start();
    }
	
 

    void Update()
    {
        // Refreshes only while this panel is the current screen, so no stored-data reads happen
        // while another screen is up.
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {
            //金币显示
            coinNumLabel.text = GameManager.GetInstance().GetAllCoinNum() + "";
            // ShowSprite writes the state sprite names that Paixu compares next; reversing these
            // two calls would sort on the previous frame's states.
            ShowSprite();
            Paixu();
        }
       
    }

    private void ShowLabel()
    {
        // The [b] prefix is NGUI bold markup; descriptions, reward amounts and icons are fixed
        // here and are not read from saved data.
        renwu1Label.text = "[b]介绍：获得一次关卡模式胜利";
        renwu2Label.text = "[b]介绍：进行一次卡牌游戏";
        renwu3Label.text = "[b]介绍：累积消耗1000金币";
        renwu4Label.text = "[b]介绍：进行一次赏金模式";

        // Reward amounts are display text only; nothing in this class grants them.
        renwu1jiangliLabel.text = "x" +100;
        renwu2jiangliLabel.text = "x" +1000;
        renwu3jiangliLabel.text = "x" + 100;
        renwu4jiangliLabel.text = "x" + 1000;

        renwu3jiangliLabeltili.text = "x" + 1;
        renwu4jiangliLabeltili.text = "x" + 2;

        renwu1Sprite.spriteName = "英雄时刻";
        renwu2Sprite.spriteName = "获得筹码";
        renwu3Sprite.spriteName = "获得金币";
        renwu4Sprite.spriteName = "击杀图标";
    }

    private void ShowSprite() {
        // Stored values 0, 1 and 2 map to the unfinished, claimable and claimed sprites, and the
        // OK marker is hidden only for 0. Any other value matches no branch and leaves the sprite
        // as it was. Each branch repeats the LoadData lookup, so a task's state can be read up to
        // three times per frame.
        if (FileData.GetInstance().LoadData("1071").num == 0)
        {
            renwu1BtnSprite.spriteName = "未完成";
            renwu1OKobj.GetComponent<UISprite>().enabled = false;
        }
        else if (FileData.GetInstance().LoadData("1071").num == 1)
        {
            renwu1BtnSprite.spriteName = "可领取";
            renwu1OKobj.GetComponent<UISprite>().enabled = true;
        }
        else if (FileData.GetInstance().LoadData("1071").num == 2)
        {
            renwu1BtnSprite.spriteName = "已领取";
            renwu1OKobj.GetComponent<UISprite>().enabled = true;
        }

        // Same mapping for task 2 under key 1072; tasks 3 and 4 follow below with keys 1073 and
        // 1074.
        if (FileData.GetInstance().LoadData("1072").num == 0)
        {
            renwu2BtnSprite.spriteName = "未完成";
            renwu2OKobj.GetComponent<UISprite>().enabled = false;
        }
        else if (FileData.GetInstance().LoadData("1072").num == 1)
        {
            renwu2BtnSprite.spriteName = "可领取";
            renwu2OKobj.GetComponent<UISprite>().enabled = true;
        }
        else if (FileData.GetInstance().LoadData("1072").num == 2)
        {
            renwu2BtnSprite.spriteName = "已领取";
            renwu2OKobj.GetComponent<UISprite>().enabled = true;
        }

        if (FileData.GetInstance().LoadData("1073").num == 0)
        {
            renwu3BtnSprite.spriteName = "未完成";
            renwu3OKobj.GetComponent<UISprite>().enabled = false;
        }
        else if (FileData.GetInstance().LoadData("1073").num == 1)
        {
            renwu3BtnSprite.spriteName = "可领取";
            renwu3OKobj.GetComponent<UISprite>().enabled = true;
        }
        else if (FileData.GetInstance().LoadData("1073").num == 2)
        {
            renwu3BtnSprite.spriteName = "已领取";
            renwu3OKobj.GetComponent<UISprite>().enabled = true;
        }

        if (FileData.GetInstance().LoadData("1074").num == 0)
        {
            renwu4BtnSprite.spriteName = "未完成";
            renwu4OKobj.GetComponent<UISprite>().enabled = false;
        }
        else if (FileData.GetInstance().LoadData("1074").num == 1)
        {
            renwu4BtnSprite.spriteName = "可领取";
            renwu4OKobj.GetComponent<UISprite>().enabled = true;
        }
        else if (FileData.GetInstance().LoadData("1074").num == 2)
        {
            renwu4BtnSprite.spriteName = "已领取";
            renwu4OKobj.GetComponent<UISprite>().enabled = true;
        }
    }

    /// <summary>
    /// Reorders the buttons in two passes over every ordered pair, comparing world y, where a
    /// larger y is higher. Claimable buttons only move up in pass one, and claimed buttons only
    /// move down in pass two. The result is claimable buttons on top, claimed ones at the bottom
    /// and unfinished ones between.
    /// </summary>
    void Paixu()
    {

        for (int i = 0; i < btnArrays.Length;i++ )
        {
            for (int j = 0; j < btnArrays.Length; j++ )
            {
                //i可领取 j不可以领取
                if (btnArrays[i].GetComponent<UISprite>().spriteName == "可领取" && btnArrays[j].GetComponent<UISprite>().spriteName != "可领取")
                {
                    // Example: btn1 is unfinished at y 3 and btn2 is claimable at y 2. With i on
                    // btn2 and j on btn1, 3 > 2, so they trade places and btn2 ends at y 3. The
                    // moved i keeps being compared from its new height for the remaining j.
                    if (btnArrays[j].transform.position.y > btnArrays[i].transform.position.y)
                    {
                        // kongObj1's transform holds i's position while it is overwritten,
                        // completing a three-step swap.
                        kongObj1.transform.position = btnArrays[i].transform.position;
                        btnArrays[i].transform.position = btnArrays[j].transform.position;
                        btnArrays[j].transform.position = kongObj1.transform.position;
                    }
                 
                }
                
                
            }
        }

        for (int i = 0; i < btnArrays.Length; i++)
        {
            for (int j = 0; j < btnArrays.Length; j++)
            {
                //i已领取 j未领取
                if (btnArrays[i].GetComponent<UISprite>().spriteName == "已领取" && btnArrays[j].GetComponent<UISprite>().spriteName != "已领取")
                {
                    // Mirror test: a non-claimed j lying lower than a claimed i is swapped upward.
                    // Since every claimed button already sits below the claimable ones, this never
                    // pushes anything above a claimable button.
                    if (btnArrays[j].transform.position.y < btnArrays[i].transform.position.y)
                    {
                        kongObj2.transform.position = btnArrays[i].transform.position;
                        btnArrays[i].transform.position = btnArrays[j].transform.position;
                        btnArrays[j].transform.position = kongObj2.transform.position;
                    }

                }
               

            }
        }

    }
}
