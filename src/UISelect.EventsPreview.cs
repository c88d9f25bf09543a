/*
 * Drives the activity panel of the selection screen and lays out two horizontal item strips.
 * ClickOnBtnHuodong adds frame time to publicTimer and waits until it passes half a second. On
 * Enter it finds the focused button by comparing this object's position with the button arrays of
 * the tab chosen by leftNumShu. It then acts on that button's label text: it navigates away,
 * grants a reward through GameManager and records it with FileData, or closes the panel.
 * CloseHuoDong, GoGuanka, GoZhishu and GoBuyCoin reset publicTimer, which re-arms the delay. The
 * remaining methods fill progress labels from saved counters, and turn saved ids into strip
 * offsets.
 */
using UnityEngine;

public partial class UISelect : MonoBehaviour
{
    /// <summary>
    /// 活动界面
    /// </summary>
    void ClickOnBtnHuodong()
    {
        // Time.deltaTime is added on every call, so the half-second gate below is measured in real
        // frame time. For example, at a steady 0.02 s per frame the gate opens after about 26
        // calls. Every navigation helper in this file sets publicTimer back to 0, so one key press
        // cannot be handled again by the screen it just opened.
        publicTimer += Time.deltaTime;

        // This gate covers both Enter and Escape, so neither key does anything during the first
        // half second after opening or after any reset.
        if (publicTimer > 0.5f)
        {
            // Both the main Enter key and the keypad Enter are accepted. The blocks below are
            // independent ifs, not else-ifs. Every block whose test holds runs in the same frame,
            // so a step that moves the cursor can make a later block match during the same key
            // press.
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                #region 关卡
                // Tab 0 has buttons 0 to 7 as reward rows and button 8 as close. A row's action is
                // chosen only by the exact text of its child label: "前往" opens level select, "领取"
                // grants the reward, and "已领取" shows a notice. Any other text does nothing. The
                // focused button is found by exact Vector3 equality, so the cursor must sit
                // exactly on a button's position for anything to happen.
                if (leftNumShu == 0)
                {
                    //前往,领取
                    if (transform.position == huodong1BtnArray[0].transform.position)
                    {
                        // Transform.Find returns null when no child is named "Label", and calling
                        // GetComponent on that null throws. Every row therefore needs a direct
                        // child with that name that carries a UILabel.
                        if (huodong1BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoGuanka();
                        }
                        else if (huodong1BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // ShowJiangli2 receives two amount and icon-name pairs for the reward
                            // popup. The same amounts are then repeated in the GameManager calls,
                            // so a changed reward must be edited in both places.
                            ShowJiangli2(500, "bigCoins", 1, "tili");
                            GameManager.GetInstance().SetAllCoinNum(500);
                            GameManager.GetInstance().TIli = 1;
                            // Writing 1 to key 1141 is the only record this method leaves of the
                            // claim. Rows 0 to 7 of this tab use keys 1141 to 1148 in order. The
                            // label text is read here but never changed.
                            FileData.GetInstance().WriteData("1141", 1);
                        }
                        else if (huodong1BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            // A claimed row only shows a notice; nothing is granted or written.
                            ShowTixing("已领取");
                        }
                    }
                    // Row 1 follows the same pattern as row 0, with 1000 coins and one AllChouma,
                    // recorded under key 1142.
                    if (transform.position == huodong1BtnArray[1].transform.position)
                    {
                        if (huodong1BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoGuanka();
                        }
                        else if (huodong1BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            ShowJiangli2(1000, "bigCoins", 1, "筹码");
                            GameManager.GetInstance().SetAllCoinNum(1000);
                            GameManager.GetInstance().AllChouma= 1;
                            FileData.GetInstance().WriteData("1142", 1);
                        }
                        else if (huodong1BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    // Rows 2, 5 and 7 of each reward tab use a two-stage claim that depends on a
                    // second saved key.
                    if (transform.position == huodong1BtnArray[2].transform.position)
                    {
                        if (huodong1BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoGuanka();
                        }
                        else if (huodong1BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // If key 1087 still holds 0, the claim only shows "领取成功" and sets 1087
                            // to 1, and no coins are granted. If 1087 is already nonzero, 5888
                            // coins are shown and granted. In both branches key 1143 is written
                            // afterwards.
                            if (FileData.GetInstance().LoadData("1087").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1087", 1);
                            }
                            else
                            {
                                ShowJiangli(5888, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(5888);
                            }
                            FileData.GetInstance().WriteData("1143", 1);
                        }
                        else if (huodong1BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong1BtnArray[3].transform.position)
                    {
                        if (huodong1BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoGuanka();
                        }
                        else if (huodong1BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // This row grants no coins, only items. Across rows, the "zhadan"
                            // amount pairs with QingpingNum and the "hudun" amount with HuDunNum.
                            ShowJiangli2(3, "zhadan", 3, "hudun");
                            GameManager.GetInstance().HuDunNum = 3;
                            GameManager.GetInstance().QingpingNum = 3;
                            FileData.GetInstance().WriteData("1144", 1);
                        }
                        else if (huodong1BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong1BtnArray[4].transform.position)
                    {
                        if (huodong1BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoGuanka();
                        }
                        else if (huodong1BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            ShowJiangli2(3000, "bigCoins", 5, "zhadan");
                            GameManager.GetInstance().SetAllCoinNum(3000);
                            // The popup shows 5 "zhadan", which matches QingpingNum = 5 here. This
                            // confirms which counter that icon name stands for.
                            GameManager.GetInstance().QingpingNum = 5;
                            FileData.GetInstance().WriteData("1145", 1);
                        }
                        else if (huodong1BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong1BtnArray[5].transform.position)
                    {
                        if (huodong1BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoGuanka();
                        }
                        else if (huodong1BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // Key 1079 is also tested by row 2 of tab 3. Whichever of the two rows
                            // is claimed first finds 0, gets only the message, and sets the key to
                            // 1. The other row then pays 888 coins.
                            if (FileData.GetInstance().LoadData("1079").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1079", 1);
                            }
                            else
                            {
                                ShowJiangli(888, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(888);
                            }
                            FileData.GetInstance().WriteData("1146", 1);
                        }
                        else if (huodong1BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong1BtnArray[6].transform.position)
                    {
                        if (huodong1BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoGuanka();
                        }
                        else if (huodong1BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // The popup amount 10 "hudun" matches HuDunNum = 10.
                            ShowJiangli2(5000, "bigCoins", 10, "hudun");
                            GameManager.GetInstance().SetAllCoinNum(5000);
                            GameManager.GetInstance().HuDunNum = 10;
                            FileData.GetInstance().WriteData("1147", 1);
                        }
                        else if (huodong1BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong1BtnArray[7].transform.position)
                    {
                        if (huodong1BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoGuanka();
                        }
                        else if (huodong1BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // Key 1080 is shared with row 7 of tab 2. For example, if this row is
                            // claimed first on a fresh save, it gives no coins and sets 1080 to 1.
                            // The later claim on tab 2 then pays 3888.
                            if (FileData.GetInstance().LoadData("1080").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1080", 1);
                            }
                            else
                            {
                                ShowJiangli(3888, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(3888);
                            }
                            FileData.GetInstance().WriteData("1148", 1);
                        }
                        else if (huodong1BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    // Button 8 of this tab closes the panel. It shares CloseHuoDong with Escape.
                    if (transform.position == huodong1BtnArray[8].transform.position)
                    {
                        CloseHuoDong();
                    }
                }
                #endregion
                #region 基金
                // Tab 1 has one gift button (0) and a close button (1). Its gift does not use
                // label text at all; it works only from saved keys.
                if (leftNumShu == 1)
                {
                    if (transform.position == huodong2BtnArray[0].transform.position)
                    {
                        // Key 1149 is this gift's claim flag, and 0 means the gift has not been
                        // taken yet.
                        if (FileData.GetInstance().LoadData("1149").num == 0)
                        {
                            // The gift requires key 1076 to equal exactly 1. Any other value,
                            // including 0, leads to the VIP prompt instead.
                            if (FileData.GetInstance().LoadData("1076").num == 1)
                            {
                                // ShowJiangli3 takes two text captions instead of amounts. The
                                // granted values (1999 coins, 5 TIli, 5 AllChouma) appear only in
                                // the calls below it.
                                ShowJiangli3("豪华大礼包", "火力");
                                GameManager.GetInstance().SetAllCoinNum(1999);
                                GameManager.GetInstance().TIli = 5;
                                GameManager.GetInstance().AllChouma = 5;
                                FileData.GetInstance().WriteData("1149", 1);
                            }
                            else
                            {
                                // showtishiFrom and buyType are stored on this object before the
                                // prompt opens. They are stored together with the prompt label set
                                // from buyCoinLabel[7].
                                showtishiFrom = 4;
                                buyType = BuyType.VIP;
                                ShowTishiLabel("VIP", buyCoinLabel[7], 1);
                                UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
                                // After uitype becomes tishiMenu, ShowNowBuyMoney stops writing
                                // labels, because it only acts while uitype is huodong.
                                UIManager._instance.uitype = UIType.tishiMenu;
                            }
                        }
                        else
                        {
                            ShowTixing("已领取");
                        }
                    }
                    // Button 1 is the close button on this tab.
                    if (transform.position == huodong2BtnArray[1].transform.position)
                    {
                        CloseHuoDong();
                    }
                }
                #endregion
                #region 指数
                // Tab 2 uses buttons 0 to 7 as reward rows with keys 1151 to 1158, button 8 to
                // close, and button 9 as a daily button. Its "前往" action stays inside the panel
                // and only moves the cursor.
                if (leftNumShu == 2)
                {
                    if (transform.position == huodong3BtnArray[0].transform.position)
                    {
                        if (huodong3BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            // GoZhishu sets the cursor exactly onto button 9 and resets
                            // publicTimer, which is why the button 9 block below also checks the
                            // timer.
                            GoZhishu();
                        }
                        else if (huodong3BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {

                            ShowJiangli2(500, "bigCoins", 1, "tili");
                            GameManager.GetInstance().SetAllCoinNum(500);
                            GameManager.GetInstance().TIli = 1;
                            // The reward matches row 0 of tab 0, but it is recorded under a
                            // separate key. Claiming one row does not mark the other.
                            FileData.GetInstance().WriteData("1151", 1);
                        }
                        else if (huodong3BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong3BtnArray[1].transform.position)
                    {
                        if (huodong3BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoZhishu();
                        }
                        else if (huodong3BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {

                            ShowJiangli2(1000, "bigCoins", 1, "筹码");
                            GameManager.GetInstance().SetAllCoinNum(1000);
                            GameManager.GetInstance().AllChouma = 1;
                            FileData.GetInstance().WriteData("1152", 1);
                        }
                        else if (huodong3BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong3BtnArray[2].transform.position)
                    {
                        if (huodong3BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoZhishu();
                        }
                        else if (huodong3BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // Two-stage claim on key 1090: the first claim only sets 1090 to 1,
                            // and later claims pay 2000 coins. Key 1153 is written either way.
                            if (FileData.GetInstance().LoadData("1090").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1090", 1);
                            }
                            else
                            {
                                ShowJiangli(2000, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(2000);
                            }
                            FileData.GetInstance().WriteData("1153", 1);
                        }
                        else if (huodong3BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong3BtnArray[3].transform.position)
                    {
                        if (huodong3BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoZhishu();
                        }
                        else if (huodong3BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            ShowJiangli2(3000, "bigCoins", 3, "zhadan");
                            GameManager.GetInstance().SetAllCoinNum(3000);
                            GameManager.GetInstance().QingpingNum = 3;
                            FileData.GetInstance().WriteData("1154", 1);
                        }
                        else if (huodong3BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong3BtnArray[4].transform.position)
                    {
                        if (huodong3BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoZhishu();
                        }
                        else if (huodong3BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // The item grant matches the popup pair: 5 QingpingNum ("zhadan") and
                            // 5 HuDunNum ("hudun").
                            ShowJiangli2(5, "zhadan", 5, "hudun");
                            GameManager.GetInstance().HuDunNum = 5;
                            GameManager.GetInstance().QingpingNum = 5;
                            FileData.GetInstance().WriteData("1155", 1);
                        }
                        else if (huodong3BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong3BtnArray[5].transform.position)
                    {
                        if (huodong3BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoZhishu();
                        }
                        else if (huodong3BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // Two-stage claim on key 1086: when 1086 is 0 the claim sets it to 1
                            // with no coins, and otherwise it pays 26666 coins.
                            if (FileData.GetInstance().LoadData("1086").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1086", 1);
                            }
                            else
                            {
                                ShowJiangli(26666, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(26666);
                            }
                            FileData.GetInstance().WriteData("1156", 1);
                        }
                        else if (huodong3BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong3BtnArray[6].transform.position)
                    {
                        if (huodong3BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoZhishu();
                        }
                        else if (huodong3BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            ShowJiangli2(5000, "bigCoins", 10, "tili");
                            GameManager.GetInstance().SetAllCoinNum(5000);
                            GameManager.GetInstance().TIli = 10;
                            FileData.GetInstance().WriteData("1157", 1);
                        }
                        else if (huodong3BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong3BtnArray[7].transform.position)
                    {
                        if (huodong3BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoZhishu();
                        }
                        else if (huodong3BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // Key 1080 is the same key tested by row 7 of tab 0. Only the first of
                            // the two rows to be claimed skips the 3888 coins.
                            if (FileData.GetInstance().LoadData("1080").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1080", 1);
                            }
                            else
                            {
                                ShowJiangli(3888, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(3888);
                            }
                            FileData.GetInstance().WriteData("1158", 1);
                        }
                        else if (huodong3BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    // Button 8 closes the panel, while button 9 below is the daily action.
                    if (transform.position == huodong3BtnArray[8].transform.position)
                    {
                        CloseHuoDong();
                    }
                    // The extra timer test matters because a "前往" press above calls GoZhishu. That
                    // call moves the cursor onto button 9 and zeroes publicTimer in the same
                    // frame. Without the test, this block would then match and perform the daily
                    // action on that same press.
                    if (transform.position == huodong3BtnArray[9].transform.position && publicTimer > 0.5f)
                    {
                        // Key 1168 is a once-only flag, and nothing in this method sets it back to
                        // 0. Counter 1150 grows by 2 when key 1076 is 1 and by 1 otherwise. For
                        // example, with 1150 = 4 and 1076 = 1, 1150 becomes 6 and 1168 becomes 1.
                        // A second press then only shows "明天在来哦".
                        if (FileData.GetInstance().LoadData("1168").num == 0)
                        {
                            if (FileData.GetInstance().LoadData("1076").num == 1)
                            {
                                FileData.GetInstance().WriteData("1150", FileData.GetInstance().LoadData("1150").num + 2);
                            }
                            else
                            {
                                FileData.GetInstance().WriteData("1150", FileData.GetInstance().LoadData("1150").num + 1);
                            }
                            FileData.GetInstance().WriteData("1168", 1);
                        }
                        else
                        {
                            ShowTixing("明天在来哦");
                        }
                    }
                }
                #endregion
                #region 充值
                // Tab 3 entries track money spent, against the thresholds in ShowNowBuyMoney.
                // Navigation opens the coin shop. Claims write keys 1159 to 1166.
                if (leftNumShu == 3)
                {
                    if (transform.position == huodong4BtnArray[0].transform.position)
                    {
                        if (huodong4BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            // GoBuyCoin opens the coin shop on top of this panel and does not
                            // close it.
                            GoBuyCoin();
                        }
                        else if (huodong4BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            ShowJiangli2(500, "bigCoins", 1, "tili");
                            GameManager.GetInstance().SetAllCoinNum(500);
                            GameManager.GetInstance().TIli = 1;
                            FileData.GetInstance().WriteData("1159", 1);
                        }
                        else if (huodong4BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong4BtnArray[1].transform.position)
                    {
                        if (huodong4BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoBuyCoin();
                        }
                        else if (huodong4BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            ShowJiangli2(1000, "bigCoins", 1, "筹码");
                            GameManager.GetInstance().SetAllCoinNum(1000);
                            GameManager.GetInstance().AllChouma = 1;
                            FileData.GetInstance().WriteData("1160", 1);
                        }
                        else if (huodong4BtnArray[1].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong4BtnArray[2].transform.position)
                    {
                        if (huodong4BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoBuyCoin();
                        }
                        else if (huodong4BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // Key 1079 is shared with row 5 of tab 0. The first of the two rows
                            // claimed only sets it to 1, and the other then pays 888 coins.
                            if (FileData.GetInstance().LoadData("1079").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1079", 1);
                            }
                            else
                            {
                                ShowJiangli(888, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(888);
                            }
                            FileData.GetInstance().WriteData("1161", 1);
                        }
                        else if (huodong4BtnArray[2].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong4BtnArray[3].transform.position)
                    {
                        if (huodong4BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoBuyCoin();
                        }
                        else if (huodong4BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            ShowJiangli2(3000, "bigCoins", 3, "zhadan");
                            GameManager.GetInstance().SetAllCoinNum(3000);
                            GameManager.GetInstance().QingpingNum = 3;
                            FileData.GetInstance().WriteData("1162", 1);
                        }
                        else if (huodong4BtnArray[3].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong4BtnArray[4].transform.position)
                    {
                        if (huodong4BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoBuyCoin();
                        }
                        else if (huodong4BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // This row grants no coins. The popup lists 5 "zhadan" and 5 "tili",
                            // matching QingpingNum and TIli.
                            ShowJiangli2(5, "zhadan", 5, "tili");
                            GameManager.GetInstance().TIli = 5;
                            GameManager.GetInstance().QingpingNum = 5;
                            FileData.GetInstance().WriteData("1163", 1);
                        }
                        else if (huodong4BtnArray[4].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong4BtnArray[5].transform.position)
                    {
                        if (huodong4BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoBuyCoin();
                        }
                        else if (huodong4BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // Two-stage claim on key 1083: the first claim only sets it, and later
                            // claims pay 28000 coins.
                            if (FileData.GetInstance().LoadData("1083").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1083", 1);
                            }
                            else
                            {
                                ShowJiangli(28000, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(28000);
                            }
                            FileData.GetInstance().WriteData("1164", 1);
                        }
                        else if (huodong4BtnArray[5].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong4BtnArray[6].transform.position)
                    {
                        if (huodong4BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoBuyCoin();
                        }
                        else if (huodong4BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // HuDunNum and AllChouma both receive 8, in line with the popup pair.
                            ShowJiangli2(8, "hudun", 8, "chouma");
                            GameManager.GetInstance().HuDunNum = 8;
                            GameManager.GetInstance().AllChouma = 8;
                            FileData.GetInstance().WriteData("1165", 1);
                        }
                        else if (huodong4BtnArray[6].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    if (transform.position == huodong4BtnArray[7].transform.position)
                    {
                        if (huodong4BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "前往")
                        {
                            GoBuyCoin();
                        }
                        else if (huodong4BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "领取")
                        {
                            // Two-stage claim on key 1093: when 1093 is 0 the claim sets it to 1,
                            // and otherwise it pays 12000 coins.
                            if (FileData.GetInstance().LoadData("1093").num == 0)
                            {
                                ShowTixing("领取成功");
                                FileData.GetInstance().WriteData("1093", 1);
                            }
                            else
                            {
                                ShowJiangli(12000, "bigCoins");
                                GameManager.GetInstance().SetAllCoinNum(12000);
                            }
                            FileData.GetInstance().WriteData("1166", 1);
                        }
                        else if (huodong4BtnArray[7].transform.Find("Label").GetComponent<UILabel>().text == "已领取")
                        {
                            ShowTixing("已领取");
                        }
                    }
                    // Button 8 is the close button on this tab.
                    if (transform.position == huodong4BtnArray[8].transform.position)
                    {
                        CloseHuoDong();
                    }
                }
                #endregion
            }
            // Escape closes the panel from any tab and any cursor position. It works only once the
            // half-second gate is open, and independently of Enter.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                CloseHuoDong();
            }
        }
    }
    /// <summary>
    /// Clears all navigation state so the next opening starts on tab 0, in the left column, with
    /// the grid scroll at 0. publicTimer is zeroed as well. It then gives input back to the start
    /// menu by setting uitype to startMenu and hiding the panel.
    /// </summary>
    void CloseHuoDong()
    {
        publicTimer = 0;
        ResAllPos();
        rightNumShu = 0;
        isLeft = true;
        leftNumShu = 0;
        xianzhi = 0;
        huodongGridY = 0;
        UIManager._instance.uitype = UIType.startMenu;
        UIManager._instance.ShowHuoDong(false);
    }
    /// <summary>
    /// Leaves the activity panel for level selection, switches the game type to GuanKa, and sets
    /// uitype to xuanguan so the level grid receives input.
    /// </summary>
    void GoGuanka()
    {
        //跳入关卡
        publicTimer = 0;
        UIManager._instance.ShowHuoDong(false);
        publicTimer = 0;
        GameManager.GetInstance().game_Type = GameManager.Game_Type.GuanKa;
        UIManager._instance.ShowOrHidePos((int)UIType.startMenu, true);
        UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, false);
        // The fourth close button (index 3) and xuanguanGridPos are handed to the level-select
        // view.
        UIManager._instance.ShowXuanguan(true, xuanguanBntClose[3], xuanguanGridPos);
        UIManager._instance.uitype = UIType.xuanguan;
        numbtnShu = 0;
        // The starting column numbtnHeng is derived from saved key 1069. The value 29 maps to 30,
        // 30 maps to 31, and any other value n maps to n - 1. For example, 5 gives 4, and 0 gives
        // -1.
        if (FileData.GetInstance().LoadData("1069").num == 29)
        {
            numbtnHeng = 30;
        }
        else if (FileData.GetInstance().LoadData("1069").num == 30)
        {
            numbtnHeng = 31;
        }
        else
        {
            numbtnHeng = FileData.GetInstance().LoadData("1069").num - 1;
        }
    }
    /// <summary>
    /// Keeps the player inside the panel by moving focus to button 9 of tab 2. rightNumShu is set
    /// to 9 to match that position.
    /// </summary>
    void GoZhishu()
    {
        publicTimer = 0;
        rightNumShu = 9;
        // The position is copied exactly, so the equality test in ClickOnBtnHuodong recognises
        // button 9 on the next press.
        transform.position = huodong3BtnArray[9].transform.position;
        ResAllPos();
    }

    /// <summary>
    /// Opens the coin shop over the panel. showBuyCoinFrom = 9 is stored before the shop opens, and
    /// InItSelect is run after uitype becomes buyCoin.
    /// </summary>
    void GoBuyCoin()
    {
        publicTimer = 0;
        showBuyCoinFrom = 9;
        UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
        UIManager._instance.uitype = UIType.buyCoin;
        InItSelect();
    }
    /// <summary>
    /// Writes the progress text for tab 0. Every row shows saved key 1069 against a fixed target:
    /// 1, 3, 5, 10, 15, 20, 25 and 30. For example, with 1069 = 7, row 3 reads "解锁关卡(7/ 10)". These
    /// texts do not change any button label.
    /// </summary>
    void ShowNowFinishLV()
    {
        huodongLabelArrays1[0].text = "解锁关卡(" + FileData.GetInstance().LoadData("1069").num + "/" + " 1)";
        huodongLabelArrays1[1].text = "解锁关卡(" + FileData.GetInstance().LoadData("1069").num + "/" + " 3)";
        huodongLabelArrays1[2].text = "解锁关卡(" + FileData.GetInstance().LoadData("1069").num + "/" + " 5)";
        huodongLabelArrays1[3].text = "解锁关卡(" + FileData.GetInstance().LoadData("1069").num + "/" + " 10)";
        huodongLabelArrays1[4].text = "解锁关卡(" + FileData.GetInstance().LoadData("1069").num + "/" + " 15)";
        huodongLabelArrays1[5].text = "解锁关卡(" + FileData.GetInstance().LoadData("1069").num + "/" + " 20)";
        huodongLabelArrays1[6].text = "解锁关卡(" + FileData.GetInstance().LoadData("1069").num + "/" + " 25)";
        huodongLabelArrays1[7].text = "解锁关卡(" + FileData.GetInstance().LoadData("1069").num + "/" + " 30)";
    }
    /// <summary>
    /// Runs only while uitype is huodong, so calls made while another screen holds input leave the
    /// labels untouched.
    /// </summary>
    void ShowNowBuyMoney()
    {
        if (UIManager._instance.uitype == UIType.huodong)
        {
            // Each row shows saved total spend (key 1167) against its target, followed by the unit
            // from UI.Danwei. The targets are 5, 10, 15, 20, 25, 30, 40 and 50. For example, with
            // 1167 = 12, row 2 reads "累计消费(12/ 15" plus the unit and a closing bracket.
            huodongLabelArrays4[0].text = "累计消费(" + FileData.GetInstance().LoadData("1167").num + "/" + " 5" + UI.GetInstance().Danwei + ")";
            huodongLabelArrays4[1].text = "累计消费(" + FileData.GetInstance().LoadData("1167").num + "/" + " 10" + UI.GetInstance().Danwei + ")";
            huodongLabelArrays4[2].text = "累计消费(" + FileData.GetInstance().LoadData("1167").num + "/" + " 15" + UI.GetInstance().Danwei + ")";
            huodongLabelArrays4[3].text = "累计消费(" + FileData.GetInstance().LoadData("1167").num + "/" + " 20" + UI.GetInstance().Danwei + ")";
            huodongLabelArrays4[4].text = "累计消费(" + FileData.GetInstance().LoadData("1167").num + "/" + " 25" + UI.GetInstance().Danwei + ")";
            huodongLabelArrays4[5].text = "累计消费(" + FileData.GetInstance().LoadData("1167").num + "/" + " 30" + UI.GetInstance().Danwei + ")";
            huodongLabelArrays4[6].text = "累计消费(" + FileData.GetInstance().LoadData("1167").num + "/" + " 40" + UI.GetInstance().Danwei + ")";
            huodongLabelArrays4[7].text = "累计消费(" + FileData.GetInstance().LoadData("1167").num + "/" + " 50" + UI.GetInstance().Danwei + ")";
        }
    }
    /// <summary>
    /// Maps a ship id from 1 to 9 to a starting x offset for the ship strip. Every offset is a
    /// multiple of 140, from -700 to 420. Ids outside 1 to 9 match no case and leave the strip
    /// unchanged.
    /// </summary>
    void ShuaxinShip(int _id)  // 刷新飞船
    {
        switch (_id)
        {
            case 1:
                SetShipPos(0);
                break;
            case 2:
                SetShipPos(420);
                break;
            case 3:
                SetShipPos(-560);
                break;
            case 4:
                SetShipPos(-280);
                break;
            case 5:
                SetShipPos(140);
                break;
            case 6:
                SetShipPos(-420);
                break;
            case 7:
                SetShipPos(-140);
                break;
            case 8:
                SetShipPos(-700);
                break;
            case 9:
                SetShipPos(280);
                break;
        }
    }
    /// <summary>
    /// Maps a character id from 1 to 8 to a starting x offset, from -560 to 420 in steps of 140.
    /// Any other id leaves the character strip unchanged.
    /// </summary>
    void ShuaxinPlayer(int _id)   // 刷新人物
    {
        switch (_id)
        {
            case 1:
                SetPlayerPos(0);
                break;
            case 2:
                SetPlayerPos(280);
                break;
            case 3:
                SetPlayerPos(140);
                break;
            case 4:
                SetPlayerPos(-140);
                break;
            case 5:
                SetPlayerPos(-560);
                break;
            case 6:
                SetPlayerPos(-280);
                break;
            case 7:
                SetPlayerPos(-420);
                break;
            case 8:
                SetPlayerPos(420);
                break;
        }
    }
    /// <summary>
    /// Lays the ship items out 140 apart starting at _start. Any item that lands beyond 1120 or
    /// below 0 is moved to 1120 - 140·f. For example, with _start 420, item 6 would sit at 1260 and
    /// moves to 280. With _start -560, item 0 would sit at -560 and moves to 1120.
    /// </summary>
    void SetShipPos(float _start)  // 刷新飞船
    {
        for (int f = 0; f < guankaMessageBtnArrays3.Length; f++)
        {
            guankaMessageBtnArrays3[f].transform.localPosition = new Vector3(140 * f, 0, 0);
            guankaMessageBtnArrays3[f].transform.localPosition = new Vector3(_start + 140 * f, 0, 0);
            // The limit 1120 equals 8 steps of 140, so an item moved this way always lands on the
            // same 140 grid.
            if (guankaMessageBtnArrays3[f].transform.localPosition.x > 1120)
            {
                guankaMessageBtnArrays3[f].transform.localPosition = new Vector3(1120 - f * 140, 0, 0);
            }
            // Negative positions use the same formula as overflow, counting down from 1120 by the
            // item's index.
            if (guankaMessageBtnArrays3[f].transform.localPosition.x < 0)
            {
                guankaMessageBtnArrays3[f].transform.localPosition = new Vector3(1120 - f * 140, 0, 0);
            }
        }
    }
    /// <summary>
    /// Same layout as SetShipPos, but wrapping at 980 for the character strip. Example: with _start 280,
    /// item 5 would be at 980 and stays; item 6 would be at 1120, so it is moved to 980 - 840 =
    /// 140.
    /// </summary>
    void SetPlayerPos(float _start)   // 刷新人物
    {
        for (int c = 0; c < guankaMessageBtnArrays2.Length; c++)
        {
            guankaMessageBtnArrays2[c].transform.localPosition = new Vector3(140 * c, 0, 0);
            guankaMessageBtnArrays2[c].transform.localPosition = new Vector3(_start + 140 * c, 0, 0);
            // An item exactly at 980 is not moved, because only values strictly greater than 980
            // trigger this branch.
            if (guankaMessageBtnArrays2[c].transform.localPosition.x > 980)
            {
                guankaMessageBtnArrays2[c].transform.localPosition = new Vector3(980 - c * 140, 0, 0);
            }
            if (guankaMessageBtnArrays2[c].transform.localPosition.x < 0)
            {
                // Negative positions are mirrored the same way. For example, with _start -140,
                // item 0 would be at -140 and is placed at 980.
                guankaMessageBtnArrays2[c].transform.localPosition = new Vector3(980 - c * 140, 0, 0);
            }
        }
    }
    /// <summary>
    /// Reads the saved character id from key 1104 and applies its layout. Only the values 1 to 8
    /// are handled; any other saved value, including 0, leaves the strip as it is.
    /// </summary>
    void ChuShPlayer()   // 初始化人物
    {
        switch (FileData.GetInstance().LoadData("1104").num)
        {
            case 1:
                ShuaxinPlayer(1);
                break;
            case 2:
                ShuaxinPlayer(2);
                break;
            case 3:
                ShuaxinPlayer(3);
                break;
            case 4:
                ShuaxinPlayer(4);
                break;
            case 5:
                ShuaxinPlayer(5);
                break;
            case 6:
                ShuaxinPlayer(6);
                break;
            case 7:
                ShuaxinPlayer(7);
                break;
            case 8:
                ShuaxinPlayer(8);
                break;

        }
    }
    /// <summary>
    /// Reads the saved ship id from key 1105 and applies its layout through ShuaxinShip. Only the
    /// values 1 to 9 are handled; anything else leaves the ship strip unchanged.
    /// </summary>
    void ChuShShip()   // 初始化飞船
    {
        switch (FileData.GetInstance().LoadData("1105").num)
        {
            case 1:
                ShuaxinShip(1);
                break;
            case 2:
                ShuaxinShip(2);
                break;
            case 3:
                ShuaxinShip(3);
                break;
            case 4:
                ShuaxinShip(4);
                break;
            case 5:
                ShuaxinShip(5);
                break;
            case 6:
                ShuaxinShip(6);
                break;
            case 7:
                ShuaxinShip(7);
                break;
            case 8:
                ShuaxinShip(8);
                break;
            case 9:
                ShuaxinShip(9);
                break;
        }
    }
}
