/*
 * Handles keyboard cursor movement and button actions for the daily-task, sign-in, VIP,
 * level-selection and level-info screens. Each screen has a MoveFor method and a ClickAll method.
 * The MoveFor method reads arrow keys, updates numbtnShu and numbtnHeng, and moves this object's
 * transform onto the chosen button. The ClickAll method reacts to Enter, KeypadEnter or Escape,
 * finds the target by exact position or by collider_Name, and calls the public Click handlers.
 * Every handler first checks UIManager._instance.uitype, so only the active screen responds.
 * Progress is stored in FileData records under string keys, coins change through GameManager, and
 * screens switch by setting uitype and showing or hiding panels.
 */
using UnityEngine;
using System.Collections;

public partial class UISelect : MonoBehaviour
{
    #region 每日任务界面


    /// <summary>
    /// Pays out the reward tracked by key "1074", which holds 0, 1 or 2. At 0 it only shows a
    /// notice. At 1 it grants the reward and sets the key to 2. At 2 it shows the already-claimed
    /// notice. ClickMessagebtngo is what moves the key from 0 to 1 when a ShangJin run starts. The
    /// uitype guard ignores the call while any other screen is active.
    /// </summary>
    public void ClickDayTaskBtn4()//事件1
    {
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1074").num==1)
            {
                // ShowJiangli2 displays the reward, and the next lines apply it. SetAllCoinNum
                // takes a signed amount: +1000 here, a negative price in BuyShip. Key "1070" grows
                // by 2. Writing 2 into "1074" last sends any repeat press into the already-claimed
                // branch.
                ShowJiangli2(1000, "bigCoins", 2, "tili");
                GameManager.GetInstance().SetAllCoinNum(1000);
                FileData.GetInstance().WriteData("1070",FileData.GetInstance().LoadData("1070").num+2);
                FileData.GetInstance().WriteData("1074",2);
            }
            else if (FileData.GetInstance().LoadData("1074").num == 0)
            {
                ShowTixing("未完成");
            }
            else if (FileData.GetInstance().LoadData("1074").num == 2)
            {
                ShowTixing("已领取");
            }
        }
    }
    /// <summary>
    /// Opens the shop over the daily-task screen. showBuyCoinFrom records the opener: 1 here, 2 for
    /// sign-in, 3 for VIP and 4 for level info.
    /// </summary>
    public void ClickDayTaskBtnCoin()//事件1
    {
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {
            publicTimer = 0;

            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            //购物界面添加
            UIManager._instance.uitype = UIType.buyCoin;
            InItSelect();
            showBuyCoinFrom = 1;
        }
    }

    /// <summary>
    /// Returns to the function menu. The cursor indices are set directly to Heng 0, Shu 2 instead
    /// of going through InItSelect, so the menu cursor lands on that fixed slot.
    /// </summary>
    public void ClickDayTaskBtnClose()//事件1
    {
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {
            publicTimer = 0;

            UIManager._instance.ShowEveryDayTask(false);
            UIManager._instance.uitype = UIType.gongnengMenu;
            //初始化当前UI界面的初始值
            numbtnHeng = 0;
            numbtnShu = 2;
        }
    }
    /// <summary>
    /// 关于每日任务界面的所有自动关闭
    /// </summary>
    private void TaskZDclose()
    {
        // Auto-close rule for the daily-task screen. While no key from "1071" to "1074" equals 1,
        // everyTaskTimer accumulates frame time. Past 5 seconds the screen closes and the timer
        // goes back to 0. If any key equals 1, the timer only stops growing and keeps its value,
        // so a partial count resumes later.
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {
            if (FileData.GetInstance().LoadData("1071").num != 1)
            {
                if (FileData.GetInstance().LoadData("1072").num != 1)
                {
                    if (FileData.GetInstance().LoadData("1073").num != 1)
                    {
                        if (FileData.GetInstance().LoadData("1074").num != 1)
                        {
                            everyTaskTimer += Time.deltaTime;
                            // Example: at 60 frames per second, roughly 300 qualifying frames pass
                            // before ClickDayTaskBtnClose runs.
                            if (everyTaskTimer>5)
                            {
                                ClickDayTaskBtnClose();
                                everyTaskTimer = 0;
                            }
                        }
                        
                    }
                    
                }
                
            }
            
            
        }
    }
    #endregion

    #region 签到界面响应
    /// <summary>
    /// Moves the sign-in cursor over three buttons. Input is ignored while
    /// Qiandao._instance.isCanMove is true, which ClickQiandaoBtn sets, so the cursor stays frozen
    /// from then until that flag is cleared.
    /// </summary>
    private void MoveForQiandao()
    {
        if (UIManager._instance.uitype == UIType.qiandao&&Qiandao._instance.isCanMove==false)
        {
            //判断左右事件
            if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                // Up and Left both step back, and Down and Right both step forward. The index
                // wraps: back from 0 gives 2, forward from 2 gives 0.
                numbtnShu--;
                if (numbtnShu < 0)
                {
                    numbtnShu = 2;
                }
            }
            if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                numbtnShu++;
                if (numbtnShu > 2)
                {
                    numbtnShu = 0;
                }
            }

            // The cursor is this object's own transform. Putting it exactly on a button's position
            // is how ClickAllqiandaoBtn later knows which button is selected.
            transform.position = qiandaoBtnArrays[numbtnShu].transform.position;
        }

        
    }
    /// <summary>
    /// Enter or KeypadEnter acts on the button whose position equals the cursor's; Escape closes
    /// the screen. Both need publicTimer at 0.5 or more. Every handler sets publicTimer to 0, so a
    /// following press only acts once the timer reaches 0.5 again. There is no uitype check here;
    /// each handler makes its own.
    /// </summary>
    private void ClickAllqiandaoBtn()
    {
        if (publicTimer >= 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                if (transform.position == qiandaoBtnArrays[0].transform.position)
                {
                    ClickQiandaoBtn();

                }
                if (transform.position == qiandaoBtnArrays[1].transform.position)
                {
                    ClickQiandaoCoin();
                }
                if (transform.position == qiandaoBtnArrays[2].transform.position)
                {
                    ClickQiandaoBtnClose();
                }

            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickQiandaoBtnClose();
            }
        }
        
    }
    /// <summary>
    /// 签到BTN签到
    /// </summary>
    public void ClickQiandaoBtn()//事件1
    {
         
        // Checks both the screen and isCanMove. Setting isCanMove to true before Show blocks
        // further sign-in presses, shop opening and cursor moves until the flag is false again.
        if (UIManager._instance.uitype == UIType.qiandao&&Qiandao._instance.isCanMove==false)
        {
            publicTimer = 0;
            Qiandao._instance.isCanMove = true;
            Qiandao._instance.Show();
        }
    }
    /// <summary>
    /// 调出购物界面，购物界面调回到签到界面
    /// </summary>
    public void ClickQiandaoCoin()//事件1
    {
       
        // Opens the shop from sign-in with showBuyCoinFrom = 2. Unlike the other shop openers in
        // this file, it does not call InItSelect, so numbtnShu and numbtnHeng keep their sign-in
        // values.
        if (UIManager._instance.uitype == UIType.qiandao &&Qiandao._instance.isCanMove == false)
        {
            publicTimer = 0;


            showBuyCoinFrom = 2;
            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            UIManager._instance.uitype = UIType.buyCoin;
           
        }
    }

    /// <summary>
    /// Only the screen is checked, not isCanMove, so Escape or the close button still closes
    /// sign-in while isCanMove is true.
    /// </summary>
    public void ClickQiandaoBtnClose()//事件1
    {
        if (UIManager._instance.uitype == UIType.qiandao)
        {
            publicTimer = 0;

            UIManager._instance.ShowQiandao(false);
            UIManager._instance.uitype = UIType.gongnengMenu;
            //初始化当前UI界面的初始值
            InItSelect();
            
        }
    }
  
    #endregion

    #region Vip界面的响应
    /// <summary>
    /// Four VIP buttons. The arrow direction is reversed from sign-in: Up or Left increments, with
    /// 3 wrapping to 0. Down or Right decrements, with 0 wrapping to 3.
    /// </summary>
    private void MoveForVip()
    {
        if (UIManager._instance.uitype == UIType.VIP)
        {
            //判断左右事件
            if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                numbtnShu++;
                if (numbtnShu > 3)
                {
                    numbtnShu = 0;
                }
            }
            if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                numbtnShu--;
                if (numbtnShu < 0)
                {
                    numbtnShu = 3;
                }
            }

            transform.position = vipBtnArrays[numbtnShu].transform.position;
        }
    }
    /// <summary>
    /// Same position-matching dispatch as sign-in: vipBtnArrays[0] activates, [1] claims, [2]
    /// closes and [3] opens the shop.
    /// </summary>
    private void ClickAllVipBtns()
    {
        if (publicTimer >= 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                if (transform.position == vipBtnArrays[0].transform.position)
                {

                    ClickVipJihuo();

                }
                if (transform.position == vipBtnArrays[1].transform.position)
                {

                    ClickVipLingqu();
                }
                if (transform.position == vipBtnArrays[2].transform.position)
                {

                    ClickVipClose();
                }
                if (transform.position == vipBtnArrays[3].transform.position)
                {

                    ClickVipCoin();
                }

            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickVipClose();
            }
        }
    }
    /// <summary>
    /// VIP界面的显示
    /// </summary>
    private void ShowVIP()
    {
        // Swaps button 0 to the "已激活" sprite when key "1076" is 1. Otherwise the sprite is left as
        // it is.
        if (FileData.GetInstance().LoadData("1076").num == 1)
        {
            vipBtnArrays[0].GetComponent<UISprite>().spriteName = "已激活";
        }
    }
    /// <summary>
    /// When key "1076" is 0, goes to the prompt screen for a VIP purchase. showtishiFrom, buyType
    /// and buyCoinLabel[7] describe the purchase. uitype becomes tishiMenu, so VIP input stops.
    /// SuccessOpenVIP is the method that writes 1 into "1076".
    /// </summary>
    public void ClickVipJihuo()
    {
        if (UIManager._instance.uitype == UIType.VIP)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1076").num==0)
            {
                showtishiFrom = 1;
                // fromBtnNum is forced to 0 here. That makes a later ClickVipClose return through
                // InItSelect rather than to the level-selection cursor spot.
                fromBtnNum = 0;
                buyType = BuyType.VIP;
                ShowTishiLabel("VIP", buyCoinLabel[7], 1);
                UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
                UIManager._instance.uitype = UIType.tishiMenu;
               
            }
            else
            { 
                //已激活
                ShowTixing("已激活VIP");
            }
        }
    }
    /// <summary>
    /// One-time VIP claim; it needs "1076" equal to 1 and "1077" equal to 0. It adds 1000 coins and
    /// adds 3 each to keys "1033" and "1034". It sets "1077" to 1 so later presses get the
    /// already-claimed notice, refreshes the VIP coin display and starts a 5-second auto-close. If
    /// VIP is not active, the press falls through to ClickVipJihuo, so trying to claim prompts
    /// activation.
    /// </summary>
    public void ClickVipLingqu()
    {
        if (UIManager._instance.uitype == UIType.VIP)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1076").num == 1)
            {
                if (FileData.GetInstance().LoadData("1077").num == 0)
                {
                    GameManager.GetInstance().SetAllCoinNum(1000);
                    FileData.GetInstance().WriteData("1033", FileData.GetInstance().LoadData("1033").num+3);
                    FileData.GetInstance().WriteData("1034", FileData.GetInstance().LoadData("1034").num+3);
                    ShowTixing("领取成功");
                    FileData.GetInstance().WriteData("1077", 1);
                    UIManager._instance.ShowVIPCoin();
                    // VipZidongBack calls ClickVipClose after 5 seconds. Because that method
                    // checks uitype, nothing happens if the player has already left the VIP
                    // screen.
                    StartCoroutine(VipZidongBack());
                }
                else
                {
                    ShowTixing("已领取");
                }

            }
            else
            {
                ClickVipJihuo();
                
            }
        }
    }

    /// <summary>
    /// Opens the shop from VIP with showBuyCoinFrom = 3, then re-initialises the cursor for the
    /// shop.
    /// </summary>
    public void ClickVipCoin()
    {
        if (UIManager._instance.uitype == UIType.VIP)
        {


            publicTimer = 0;
            showBuyCoinFrom = 3;
            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            //购物界面添加
            UIManager._instance.uitype = UIType.buyCoin;
            InItSelect();

        }
    }
    
    /// <summary>
    /// fromBtnNum picks where the cursor returns. 0 goes through InItSelect. Any other value places
    /// the cursor at Heng 3, Shu 1, which the inline comment marks as the level-selection spot.
    /// </summary>
    public void ClickVipClose()
    {
        if (UIManager._instance.uitype == UIType.VIP)
        {
            publicTimer = 0;

            UIManager._instance.ShowVip(false);
            UIManager._instance.uitype = UIType.gongnengMenu;
            //初始化当前UI界面的初始值
            //判断是普通菜单还是选关界面菜单
            if (fromBtnNum == 0)
            {
                InItSelect();
            }
            else
            {
                //回到选关页面
                numbtnHeng = 3;
                numbtnShu = 1;
            }
        }
    }
    /// <summary>
    /// 充值成功
    /// </summary>
    public void SuccessOpenVIP()
    {
        // Has no uitype guard, so it marks VIP active whichever screen is showing. It sets the
        // same sprite that ShowVIP applies on later visits.
        FileData.GetInstance().WriteData("1076", 1);
        vipBtnArrays[0].GetComponent<UISprite>().spriteName = "已激活";
        ShowTixing("成功激活VIP");
    }
    /// <summary>
    /// Delayed close after a claim. WaitForSeconds counts scaled game time, so a zero time scale
    /// postpones the close.
    /// </summary>
    IEnumerator VipZidongBack()
    {
        yield return new WaitForSeconds(5);
        ClickVipClose();
    }
    #endregion

    #region 选关界面响应
    /// <summary>
    /// Level-selection cursor. numbtnShu 0 is the grid row and 1 is the close button. numbtnHeng
    /// runs from 0 to 31: 0–29 are the 30 level buttons, and 30 and 31 map to xuanguanBntClose[1]
    /// and [2]. Up and Down only toggle Shu between 0 and 1.
    /// </summary>
    private void MoveForXuanguan()
    {
        if (UIManager._instance.uitype==UIType.xuanguan)
        {
            //判断左右事件
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                numbtnShu++;
                if (numbtnShu >1)
                {
                    numbtnShu = 0;
                }
            }
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                numbtnShu--;
                if (numbtnShu < 0)
                {
                    numbtnShu = 1;
                }
            }
            //左方向
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                // On the close row, Left only returns to the grid row. On the grid row it steps
                // Heng back. Trace: 0 wraps to 31, then 31 goes to 30, and 30 would go to 29 but
                // is turned into 27. So one Left press from index 30 lands on 27.
                switch (numbtnShu)
                {
                    case 0:
                        numbtnHeng--;
                        if (numbtnHeng < 0)
                        {
                            numbtnHeng = 31;
                        }
                        //判断左右移动
                        if (numbtnHeng == 29)
                        {
                            numbtnHeng = 27;
                        }
                        //关于换页
                        xuanguanNum--;
                        if (xuanguanNum < 0)
                        {
                            xuanguanNum = 0;
                            if (xuanguanBntClose[3].transform.localPosition.x >= -380)
                            {
                                xuanguanBntClose[3].transform.localPosition = new Vector3(-11400, 0, 0);
                            }
                            else if (xuanguanBntClose[3].transform.localPosition.x < -380)
                            {
                                xuanguanBntClose[3].transform.localPosition += new Vector3(380, 0, 0);
                            }
                        }
                        break;
                    case 1:
                        numbtnShu = 0;
                        break;
                    default:
                        break;
                }
            }
            //右方向
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                // Right mirrors Left on the grid row: Heng steps forward and 31 wraps to 0.
                // Reaching 30 also wraps to 0, so Right never lands on 30 or 31. Those two are
                // reached only by going Left from 0.
                switch (numbtnShu)
                {
                    case 0:
                        numbtnHeng++;
                        if (numbtnHeng > 31)
                        {
                            numbtnHeng = 0;
                        }
                        //判断左右移动
                        if (numbtnHeng==30)
                        {
                            numbtnHeng = 0;
                        }
                        
                        //关于换页
                        xuanguanNum++;
                        if (xuanguanNum > 2)
                        {
                            xuanguanNum = 2;
                            if (xuanguanBntClose[3].transform.localPosition.x <= -11400)
                            {
                                xuanguanBntClose[3].transform.localPosition = new Vector3(-380, 0, 0);
                            }
                            else
                            {
                                xuanguanBntClose[3].transform.localPosition -= new Vector3(380, 0, 0);
                            }
                        }
                        break;
                    case 1:
                        numbtnShu = 0;
                        break;
                    default:
                        break;
                }


            }



            // Snaps the cursor onto the button for the current Shu and Heng pair.
            // ClickAllXuanguanBtn matches against that exact position.
            switch (numbtnShu)
            {
                case 0:
                    if (numbtnHeng <= 29)
                    {
                        transform.position = xuanguanBntArrays1[numbtnHeng].transform.position;
                    }
                    else if (numbtnHeng==30)
                    {
                        transform.position = xuanguanBntClose[1].transform.position;
                    }
                    else
                    {
                        transform.position = xuanguanBntClose[2].transform.position;

                    }
                    break;
                case 1:
                    transform.position = xuanguanBntClose[0].transform.position;
                    break;
                default:
                    break;
            }

        }
    }
    /// <summary>
    /// Each level button is tested with its own if, not else-if. ChuanGuan changes uitype on
    /// success, so any later ClickLevel call in the same press fails its guard and does nothing.
    /// xuanguanBntClose[1] and [2] start levels 29 and 30, the same as grid indices 28 and 29.
    /// xuanguanBntClose[0] closes the screen.
    /// </summary>
    private void ClickAllXuanguanBtn()
    {
        if (publicTimer>=0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                if (transform.position == xuanguanBntArrays1[0].transform.position)
                {

                    ClickLevel1();

                }
                if (transform.position == xuanguanBntArrays1[1].transform.position)
                {

                    ClickLevel2();

                }
                if (transform.position == xuanguanBntArrays1[2].transform.position)
                {

                    ClickLevel3();

                }
                if (transform.position == xuanguanBntArrays1[3].transform.position)
                {

                    ClickLevel4();

                }
                if (transform.position == xuanguanBntArrays1[4].transform.position)
                {

                    ClickLevel5();

                }
                if (transform.position == xuanguanBntArrays1[5].transform.position)
                {

                    ClickLevel6();

                }
                if (transform.position == xuanguanBntArrays1[6].transform.position)
                {

                    ClickLevel7();

                }
                if (transform.position == xuanguanBntArrays1[7].transform.position)
                {

                    ClickLevel8();

                }
                if (transform.position == xuanguanBntArrays1[8].transform.position)
                {

                    ClickLevel9();

                }
                if (transform.position == xuanguanBntArrays1[9].transform.position)
                {

                    ClickLevel10();

                }
                if (transform.position == xuanguanBntArrays1[10].transform.position)
                {

                    ClickLevel11();

                }
                if (transform.position == xuanguanBntArrays1[11].transform.position)
                {

                    ClickLevel12();

                }
                if (transform.position == xuanguanBntArrays1[12].transform.position)
                {

                    ClickLevel13();

                }
                if (transform.position == xuanguanBntArrays1[13].transform.position)
                {

                    ClickLevel14();

                }
                if (transform.position == xuanguanBntArrays1[14].transform.position)
                {

                    ClickLevel15();

                }
                if (transform.position == xuanguanBntArrays1[15].transform.position)
                {

                    ClickLevel16();

                }
                if (transform.position == xuanguanBntArrays1[16].transform.position)
                {

                    ClickLevel17();

                }
                if (transform.position == xuanguanBntArrays1[17].transform.position)
                {

                    ClickLevel18();

                }
                if (transform.position == xuanguanBntArrays1[18].transform.position)
                {

                    ClickLevel19();

                }
                if (transform.position == xuanguanBntArrays1[19].transform.position)
                {

                    ClickLevel20();

                }
                if (transform.position == xuanguanBntArrays1[20].transform.position)
                {

                    ClickLevel21();

                }
                if (transform.position == xuanguanBntArrays1[21].transform.position)
                {

                    ClickLevel22();

                }
                if (transform.position == xuanguanBntArrays1[22].transform.position)
                {

                    ClickLevel23();

                }
                if (transform.position == xuanguanBntArrays1[23].transform.position)
                {

                    ClickLevel24();

                }
                if (transform.position == xuanguanBntArrays1[24].transform.position)
                {

                    ClickLevel25();

                }
                if (transform.position == xuanguanBntArrays1[25].transform.position)
                {

                    ClickLevel26();

                }
                if (transform.position == xuanguanBntArrays1[26].transform.position)
                {

                    ClickLevel27();

                }
                if (transform.position == xuanguanBntArrays1[27].transform.position)
                {

                    ClickLevel28();

                }
                if (transform.position == xuanguanBntArrays1[28].transform.position)
                {

                    ClickLevel29();

                }
                if (transform.position == xuanguanBntArrays1[29].transform.position)
                {

                    ClickLevel30();

                }
                if (transform.position == xuanguanBntClose[0].transform.position)
                {

                    ClickLevelClose();

                }

                if (transform.position == xuanguanBntClose[1].transform.position)
                {

                    ClickLevel29();

                }
                if (transform.position == xuanguanBntClose[2].transform.position)
                {

                    ClickLevel30();

                }


            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickLevelClose();
            }
        }
        
    }

    /// <summary>
    /// Opens level _level only when it is no higher than the value in key "1069"; _level minus that
    /// value below 1 means _level ≤ value. Example: a value of 5 lets levels 1–5 through and
    /// refuses 6 with a notice. NowLevel is written before the check, so it holds _level even after
    /// a refusal.
    /// </summary>
    private void ChuanGuan(int _level)
    {

        publicTimer = 0;

        UIManager._instance.NowLevel = _level;
        
        if (_level - FileData.GetInstance().LoadData("1069").num < 1)
        {
            // On success, the shown ship and player are refreshed from keys "1105" and "1104". The
            // level goes into GameManager.PLAY_LEVEL, and the selection screen is swapped for the
            // level-info screen. xuanguanNum is reset to page 0, and last of all the
            // GuankaMessageItemUI on uiArrays[13] is shown.
            ShowNowUse();

            GameManager.GetInstance().PLAY_LEVEL = _level;
            UIManager._instance.ShowXuanguan(false, xuanguanBntClose[3], xuanguanGridPos);
            UIManager._instance.ShowGuankaMessage(true);

            UIManager._instance.uitype = UIType.guankaMessage;
            //初始化当前UI界面的初始值
            xuanguanNum = 0;
            InItSelect();
            UIManager._instance.uiArrays[13].GetComponent<GuankaMessageItemUI>().Show();
        }
        else
        {
            ShowTixing("请先通关上一关卡");
        }

    }

    /// <summary>
    /// ClickLevel1 to ClickLevel30 are identical wrappers. Each passes its own number to ChuanGuan,
    /// and only while the level-selection screen is active.
    /// </summary>
    public void ClickLevel1() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(1);
        }
    }//事件1
    public void ClickLevel2() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(2);
        }
    }//事件1
    public void ClickLevel3() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(3);
        }
    }//事件1
    public void ClickLevel4() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(4);
        }
    }//事件1
    public void ClickLevel5() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(5);
        }
    }//事件1
    public void ClickLevel6() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(6);
        }
    }//事件1
    public void ClickLevel7() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(7);
        }
    }//事件1
    public void ClickLevel8() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(8);
        }
    }//事件1
    public void ClickLevel9() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(9);
        }
    }//事件1
    public void ClickLevel10() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(10);
        }
    }//事件1
    public void ClickLevel11() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(11);
        }
    }//事件1
    public void ClickLevel12() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(12);
        }
    }//事件1
    public void ClickLevel13() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(13);
        }
    }//事件1
    public void ClickLevel14() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(14);
        }
    }//事件1
    public void ClickLevel15() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(15);
        }
    }//事件1
    public void ClickLevel16() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(16);
        }
    }//事件1
    public void ClickLevel17() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(17);
        }
    }//事件1
    public void ClickLevel18() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(18);
        }
    }//事件1
    public void ClickLevel19() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(19);
        }
    }//事件1
    public void ClickLevel20() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(20);
        }
    }//事件1
    public void ClickLevel21() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(21);
        }
    }//事件1
    public void ClickLevel22() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(22);
        }
    }//事件1
    public void ClickLevel23() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(23);
        }
    }//事件1
    public void ClickLevel24() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(24);
        }
    }//事件1
    public void ClickLevel25() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(25);
        }
    }//事件1
    public void ClickLevel26() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(26);
        }
    }//事件1
    public void ClickLevel27() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(27);
        }
    }//事件1
    public void ClickLevel28() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(28);
        }
    }//事件1
    public void ClickLevel29() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(29);
        }
    }//事件1
    public void ClickLevel30() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            ChuanGuan(30);
        }
    }//事件1

    /// <summary>
    /// Restores the function menu and resets the page counter so the grid
    /// reopens on page 0.
    /// </summary>
    public void ClickLevelClose() {
        if (UIManager._instance.uitype == UIType.xuanguan)
        {
            publicTimer = 0;

            // Hides the selection screen with the same xuanguanBntClose[3] and xuanguanGridPos
            // arguments that ChuanGuan passes.
            UIManager._instance.ShowXuanguan(false, xuanguanBntClose[3], xuanguanGridPos);
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, true);
            UIManager._instance.uitype = UIType.gongnengMenu;
            //初始化当前UI界面的初始值
            xuanguanNum = 0;
            InItSelect();
        }
    }//事件1


    /// <summary>
    /// Feeds the stored ship and player choices into ShuaxinShip and ShuaxinPlayer. BuyShip and
    /// BuyPlayer write these two keys as the bought index plus 2.
    /// </summary>
    private void ShowNowUse()
    {
        ShuaxinShip(FileData.GetInstance().LoadData("1105").num);
        ShuaxinPlayer(FileData.GetInstance().LoadData("1104").num);
      
    }
    #endregion

    #region 关卡信息界面
    /// <summary>
    /// Level-info cursor over five rows, numbtnShu 0–4; Up increments and Down decrements, with
    /// wrap. For Left and Right, row 0 jumps to row 1 and rows 3 and 4 swap with each other. Rows 1
    /// and 2 keep the cursor still and scroll their item strips instead.
    /// </summary>
    private void MoveForMessage()
    {
        if (UIManager._instance.uitype==UIType.guankaMessage)
        {
            //判断左右事件
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                numbtnShu++;
                if (numbtnShu > 4)
                {
                    numbtnShu = 0;
                }
            }
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                numbtnShu--;
                if (numbtnShu < 0)
                {
                    numbtnShu = 4;
                }
            }
            //左方向
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                switch (numbtnShu)
                {
                    case 0:
                        numbtnShu = 1;
                        break;
                    case 1:
                        // Left shifts every item in guankaMessageBtnArrays3 140 to the right. An
                        // item that passes 140*8 = 1120 wraps to 0. Example: an item at 1120 moves
                        // to 1260, exceeds 1120 and is set to 0. Row 2 does the same with
                        // guankaMessageBtnArrays2 and a limit of 140*7 = 980.
                        for (int i = 0; i < guankaMessageBtnArrays3.Length; i++)
                        {
                            guankaMessageBtnArrays3[i].transform.localPosition += new Vector3(140, 0, 0);
                            if (guankaMessageBtnArrays3[i].transform.localPosition.x>140*8)
                            {
                                guankaMessageBtnArrays3[i].transform.localPosition = new Vector3(0, 0, 0);
                            }
                        }
                        break;
                    case 2:
                        for (int i = 0; i < guankaMessageBtnArrays2.Length; i++)
                        {
                            guankaMessageBtnArrays2[i].transform.localPosition += new Vector3(140, 0, 0);
                            if (guankaMessageBtnArrays2[i].transform.localPosition.x > 140 * 7)
                            {
                                guankaMessageBtnArrays2[i].transform.localPosition = new Vector3(0, 0, 0);
                            }
                        }
                        break;
                    case 3:
                        numbtnShu = 4;
                        break;

                    case 4:
                        numbtnShu = 3;
                        break;
                    default:
                        break;
                }


            }
            //右方向
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                switch (numbtnShu)
                {
                    case 0:
                        numbtnShu = 1;
                        break;
                    case 1:
                        // Right shifts items 140 to the left, and one that goes below 0 wraps to
                        // the far end: 1120 for this strip, 980 for guankaMessageBtnArrays2.
                        // Example: 0 becomes -140 and is then set to 1120.
                        for (int i = 0; i < guankaMessageBtnArrays3.Length; i++)
                        {
                            guankaMessageBtnArrays3[i].transform.localPosition -= new Vector3(140, 0, 0);
                            if (guankaMessageBtnArrays3[i].transform.localPosition.x < 0)
                            {
                                guankaMessageBtnArrays3[i].transform.localPosition = new Vector3(140 * 8, 0, 0);
                            }
                        }
                        break;
                    case 2:
                        for (int i = 0; i < guankaMessageBtnArrays2.Length; i++)
                        {
                            guankaMessageBtnArrays2[i].transform.localPosition -= new Vector3(140, 0, 0);
                            if (guankaMessageBtnArrays2[i].transform.localPosition.x < 0)
                            {
                                guankaMessageBtnArrays2[i].transform.localPosition = new Vector3(140 * 7, 0, 0);
                            }
                        }
                        break;
                    case 3:
                        numbtnShu = 4;
                        break;

                    case 4:
                        numbtnShu = 3;
                        break;
                    default:
                        break;
                }
            }

            // The cursor always sits on the row anchor guankaMessageBtnArrays1[numbtnShu]. Which
            // item in a row is chosen is decided by collider_Name in ClickAllMessageBtn.
            transform.position = guankaMessageBtnArrays1[numbtnShu].transform.position;

        }

       
    }
    /// <summary>
    /// Unlike the other dispatchers, this one matches the string in collider_Name instead of a
    /// position, and an unknown name falls to default and does nothing. Each ship or player name
    /// goes to its purchase handler. "btngo" starts the level, "BtnLVAddCoin" opens the shop and
    /// "BtnLVClose" closes the screen.
    /// </summary>
    private void ClickAllMessageBtn()
    {
        if (publicTimer >= 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                switch (collider_Name)
                {
                    case "qiting":
                        ClickMessageqiting();
                        break;
                    case "hema":
                        ClickMessagehema();
                        break;
                    case "qianting":
                        ClickMessageqianting();
                        break;
                    case "kuaiting":
                        ClickMessagekuaiting();
                        break;
                    case "haishen":
                        ClickMessagehaishen();
                        break;
                    case "heiwuzei":
                        ClickMessageheiwuzei();
                        break;
                    case "xingjizhanjian":
                        ClickMessagexingjizhanjian();
                        break;
                    case "xunluo":
                        ClickMessagexunluo();
                        break;
                    case "shayu":
                        ClickMessageshayu();
                        break;
                    case "jemas":
                        ClickMessagejemas();
                        break;
                    case "zhognjiezhe":
                        ClickMessagezhognjiezhe();
                        break;
                    case "meigui":
                        ClickMessagemeigui();
                        break;
                    case "diaosi":
                        ClickMessagediaosi();
                        break;
                    case "chaohei":
                        ClickMessagechaohei();
                        break;
                    case "haidao":
                        ClickMessagehaidao();
                        break;
                    case "gongzhu":
                        ClickMessagegongzhu();
                        break;
                    case "duizhang":
                        ClickMessageduizhang();
                        break;
                    case "btngo":
                        ClickMessagebtngo();
                        break;

                    case "BtnLVAddCoin":
                        ClickMessageCoin();
                        break;
                    case "BtnLVClose":
                        ClickMessageClose();
                    
                        break;


                    default:
                        break;
                }

            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickMessageClose();
            }
        }
       
    }
    /// <summary>
    /// 购买船(飞机)
    /// </summary>
    /// <param name="_id"></param>
    private void BuyShip(int _id)
    {
        // Buys only if the ownership key shipID[_id] reads 0 and the coins cover shipJiage[_id]. A
        // purchase writes 1 to that key, subtracts the price by passing a negative amount to
        // SetAllCoinNum, and stores _id + 2 in "1105"; BuyShip(0) stores 2. With too few coins it
        // shows a notice and opens the shop with showBuyCoinFrom = 4. An already-owned ship leaves
        // "1105" unchanged.
        if (FileData.GetInstance().LoadData(UIManager._instance.shipID[_id]).num == 0)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= UIManager._instance.shipJiage[_id])
            {
                FileData.GetInstance().WriteData(UIManager._instance.shipID[_id], 1);
                GameManager.GetInstance().SetAllCoinNum(-UIManager._instance.shipJiage[_id]);
                FileData.GetInstance().WriteData("1105",_id+2);
                ShowTixing("购买成功");
            }
            else
            {
                ShowTixing("金币不足");
                ClickMessageCoin();
            }
        }
        else
        {
            ShowTixing("已拥有");
        }
    }
    /// <summary>
    /// 购买玩家
    /// </summary>
    /// <param name="_id"></param>
    private void BuyPlayer(int _id) {
        // Same flow as BuyShip, using playerID, playerJiage and key "1104"; BuyPlayer(3) stores 5.
        // Owning the player already only shows a notice and leaves "1104" unchanged.
        if (FileData.GetInstance().LoadData(UIManager._instance.playerID[_id]).num== 0)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= UIManager._instance.playerJiage[_id])
            {
                
                FileData.GetInstance().WriteData(UIManager._instance.playerID[_id], 1);
                GameManager.GetInstance().SetAllCoinNum(-UIManager._instance.playerJiage[_id]);
                FileData.GetInstance().WriteData("1104",_id+2);
                ShowTixing("购买成功");
            }
            else
            {
                ShowTixing("金币不足");
                ClickMessageCoin();
            }

        }
        else
        {
            ShowTixing("已拥有");
        }

    }
    /// <summary>
    /// This handler and ClickMessagediaosi never buy anything; they always show the owned notice.
    /// The other ship handlers use BuyShip indices 0–7, each once. The other player handlers use
    /// BuyPlayer indices 0–6, each once.
    /// </summary>
    public void ClickMessageqiting()//船 1
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            ShowTixing("已拥有");//船 1
        }
    }
    public void ClickMessagehema()//船 2
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {

            BuyShip(0);//船 2
        }
    }
    public void ClickMessageqianting()//船 8
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyShip(7);//船 8
        }
    }
    public void ClickMessagekuaiting()//船 4
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {

            BuyShip(3);//船 4
        }
    }
    public void ClickMessagehaishen()//船 6
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyShip(5);//船 6
        }
    }
    public void ClickMessageheiwuzei()//船 3
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyShip(2);//船 3
        }
    }
    public void ClickMessagexingjizhanjian()//船 5
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyShip(4);//船 5
        }
    }
    public void ClickMessagexunluo()//船 2
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyShip(1);//船 2
        }
    }
    public void ClickMessageshayu()//船 7
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyShip(6);//船 7
        }
    }
    public void ClickMessagejemas()//玩家 7
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyPlayer(6);//玩家 7
        }
    }
    public void ClickMessagezhognjiezhe()//玩家 1
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyPlayer(0);//玩家 1
        }
    }
    public void ClickMessagemeigui()//玩家 2
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyPlayer(1);//玩家 2
        }
    }
    public void ClickMessagediaosi()//玩家 8
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            ShowTixing("已拥有");//玩家 8
        }
    }
    public void ClickMessagechaohei()//玩家 3
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyPlayer(2);//玩家 3
        }
    }
    public void ClickMessagehaidao()//玩家 5
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyPlayer(4);//玩家 5
        }
    }
    public void ClickMessagegongzhu()//玩家 6
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyPlayer(5);//玩家 6
        }
    }
    public void ClickMessageduizhang()//玩家 4
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            BuyPlayer(3);//玩家 4
        }
    }
    /// <summary>
    /// Starts the chosen level. In ShangJin mode it first takes 1 from key "1070" and moves "1074"
    /// from 0 to 1, the state that ClickDayTaskBtn4 rewards. The cursor object then goes to local
    /// (1280, 800), and the level-info screen is hidden. Panel 7 is shown, uitype becomes loading,
    /// and the Loading component on its "LoadingMenu" child is enabled. This handler does not reset
    /// publicTimer.
    /// </summary>
    public void ClickMessagebtngo()//事件1
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            if (GameManager.GetInstance().game_Type==GameManager.Game_Type.ShangJin)
            {

                //扣取奖杯数量
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num - 1);
                if (FileData.GetInstance().LoadData("1074").num==0)
                {
                    FileData.GetInstance().WriteData("1074", 1);
                }
               
                   
                }
            transform.localPosition = new Vector3(1280, 800);
            UIManager._instance.ShowGuankaMessage(false);

            UIManager._instance.ShowOrHidePos(7,true);
            UIManager._instance.uitype = UIType.loading;
            UIManager._instance.uiArrays[7].transform.Find("LoadingMenu").GetComponent<Loading>().enabled =true;
        }
    }

    /// <summary>
    /// Shop opener for level info with showBuyCoinFrom = 4. BuyShip and BuyPlayer also come here
    /// when coins fall short; their callers have already confirmed the guankaMessage screen.
    /// </summary>
    public void ClickMessageCoin()//事件1
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {

            publicTimer = 0;

            showBuyCoinFrom = 4;
            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            //购物界面添加
            UIManager._instance.uitype = UIType.buyCoin;
            InItSelect();
        }
    }

    /// <summary>
    /// The return target depends on the mode. GuanKa mode resets the cursor via InItSelect; other
    /// modes place it at Heng 1, Shu 0.
    /// </summary>
    public void ClickMessageClose()//事件1
    {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {
            publicTimer = 0;


            // Hides level info and shows the function menu through ShowOrHidePos, the same call
            // ClickLevelClose uses.
            UIManager._instance.ShowGuankaMessage(false);
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, true);
            UIManager._instance.uitype = UIType.gongnengMenu;
            //初始化当前UI界面的初始值
            if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
            {
                InItSelect();
            }
            else
            {
                //回到选关页面
                numbtnHeng = 1;
                numbtnShu = 0;
            }
        }
    }

    #endregion

}
