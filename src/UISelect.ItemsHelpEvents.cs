/*
 * Runs the item purchase, help and activity screens for the selection cursor. Purchase and reward
 * state is kept in FileData keys, and the current screen is held in UIManager._instance.uitype.
 * PanduanBuydaoju buys the first of four items whose key still holds 0, or moves to the fuwen
 * screen when coins are short. MoveForBangzhu and ClickHelpClose close the help panel from the
 * keyboard or joystick. While the activity screen is open, each call to MoveForHuoDong reads the
 * arrow keys to move between a column of activity tabs and the current tab's reward buttons. It
 * scrolls that tab's grid through huodongGridY and xianzhi, then runs ShowLeftKuang,
 * PanduanBtnName, ShowSelect and ClickOnBtnHuodong in that order.
 */
using UnityEngine;

public partial class UISelect : MonoBehaviour
{
    //*************购买道具界面
    /// <summary>
    /// 判断是不是 购买的道具
    /// </summary>
    void PanduanBuydaoju()
    {
        // Keys 1094 to 1097 are checked in order, and only the first whose stored num is 0 is
        // bought: 8800 for the first two, 28000 for the last two. When all four hold a nonzero num
        // the method does nothing. For example, with 1094 at 1, 1095 at 0 and 10000 coins, the
        // 1095 branch buys it. With 1094 at 0 and 5000 coins the failure path runs, and 1095 is
        // never tried.
        if (FileData.GetInstance().LoadData("1094").num == 0)
        {
            // The check uses >=, so a balance of exactly 8800 is enough.
            if (GameManager.GetInstance().GetAllCoinNum() >= 8800)
            {
                ClickSureClose();
                ShowTixing("购买成功");
                // The price is passed as a negative amount to SetAllCoinNum. The key is written as
                // 1 only after that call, which marks the item as bought so the next call moves on
                // to the following key.
                GameManager.GetInstance().SetAllCoinNum(-8800);
                FileData.GetInstance().WriteData("1094", 1);
            }
            else
            {
                // On too few coins the key stays 0, so the same item is offered again next time.
                // uitype is switched to fuwen and tishiMenu is hidden before InItSelect and
                // ClickFuwenCoin run.
                ShowTixing("金币不足");
                UIManager._instance.uitype = UIType.fuwen;
                UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                InItSelect();
                ClickFuwenCoin();
            }
        }
        else if (FileData.GetInstance().LoadData("1095").num == 0)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 8800)
            {
                ClickSureClose();
                ShowTixing("购买成功");
                GameManager.GetInstance().SetAllCoinNum(-8800);
                FileData.GetInstance().WriteData("1095", 1);
            }
            else
            {
                ShowTixing("金币不足");
                UIManager._instance.uitype = UIType.fuwen;
                UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                InItSelect();
                ClickFuwenCoin();
            }
        }
        else if (FileData.GetInstance().LoadData("1096").num == 0)
        {
            // The last two items cost 28000, checked with the same >= rule.
            if (GameManager.GetInstance().GetAllCoinNum() >= 28000)
            {
                ClickSureClose();
                ShowTixing("购买成功");
                GameManager.GetInstance().SetAllCoinNum(-28000);
                FileData.GetInstance().WriteData("1096", 1);
            }
            else
            {
                ShowTixing("金币不足");
                UIManager._instance.uitype = UIType.fuwen;
                UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                InItSelect();
                ClickFuwenCoin();
            }
        }
        else if (FileData.GetInstance().LoadData("1097").num == 0)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 28000)
            {
                ClickSureClose();
                ShowTixing("购买成功");
                GameManager.GetInstance().SetAllCoinNum(-28000);
                FileData.GetInstance().WriteData("1097", 1);
            }
            else
            {
                ShowTixing("金币不足");
                UIManager._instance.uitype = UIType.fuwen;
                UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                InItSelect();
                ClickFuwenCoin();
            }
        }
    }

    /// <summary>
    /// 帮助按钮控制
    /// </summary>
    void MoveForBangzhu()
    {
        // While the help panel is open, the selector is placed on helpCloseBtn on every call, so
        // the cursor shows on the close button.
        if (UIManager._instance.uitype == UIType.help)
        {
            this.transform.position = helpCloseBtn.transform.position;
        }
        // Keys are ignored until publicTimer reaches 0.5, and ClickHelpClose sets it back to 0.
        // This gate does not look at uitype, but ClickHelpClose itself does nothing outside the
        // help screen.
        if (publicTimer >= 0.5f)
        {

            // Return, joystick button 0 and Escape all close the panel the same way.
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                ClickHelpClose();
            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickHelpClose();
            }
        }
    }

    /// <summary>
    /// Acts only when uitype is help, so calls made from other screens have no effect.
    /// </summary>
    public void ClickHelpClose()
    {
        if (UIManager._instance.uitype == UIType.help)
        {
            publicTimer = 0;
            UIManager._instance.ShowHelp(false);
            UIManager._instance.uitype = UIType.gongnengMenu;
            // numbtnHeng 2 and numbtnShu 1 set where the selection lands in gongnengMenu, the
            // screen uitype now names.
            numbtnHeng = 2;
            numbtnShu = 1;
        }
    }

    //**************************活动界面
    void MoveForHuoDong()
    {
        // When isLeft is true, Up and Down change leftNumShu, the tab. When it is false, they
        // change rightNumShu within that tab's reward buttons.
        if (UIManager._instance.uitype == UIType.huodong)
        {
            //上
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                if (isLeft)
                {
                    // The tab index wraps: with four tab buttons, Up from 0 goes to 3 and Down
                    // from 3 goes to 0.
                    leftNumShu--;
                    if (leftNumShu < 0)
                    {
                        leftNumShu = huodongBtnArrayLeft.Length - 1;
                    }
                }
                else
                {
                    // Tab 1 has no scroll step here; only tabs 0, 2 and 3 move a grid.
                    switch (leftNumShu)
                    {
                        case 0:
                            // The grid's local y is always 10 + huodongGridY, so a value above 10 means the
                            // list is scrolled down. xianzhi marks whether the cursor sits on the
                            // lower (1) or upper (0) row of the visible window. Moving up scrolls
                            // back 150 only from the upper row. For example, huodongGridY 300 becomes 150
                            // and the grid y goes from 310 to 160.
                            if (huodongGrid1.transform.localPosition.y > 10)
                            {
                                if (xianzhi == 0)
                                {
                                    huodongGridY = huodongGridY - 150;
                                }
                                xianzhi--;
                                if (xianzhi < 0)
                                {
                                    xianzhi = 0;
                                }
                            }
                            // Going up from the last reward wraps the list. huodongGridY is forced to the
                            // 900 cap, so the grid sits at y 910 and the bottom of the list shows.
                            if (rightNumShu == huodong1BtnArray.Length - 1)
                            {
                                huodongGridY = 900;
                            }
                            break;
                        case 1:
                            break;
                        case 2:
                            if (huodongGrid3.transform.localPosition.y > 10)
                            {
                                if (xianzhi == 0)
                                {
                                    huodongGridY = huodongGridY - 150;
                                }
                                xianzhi--;
                                if (xianzhi < 0)
                                {
                                    xianzhi = 0;
                                }
                            }
                            if (rightNumShu == huodong3BtnArray.Length - 2)
                            {
                                huodongGridY = 900;
                            }
                            break;
                        case 3:
                            if (huodongGrid4.transform.localPosition.y > 10)
                            {
                                if (xianzhi == 0)
                                {
                                    huodongGridY = huodongGridY - 150;
                                }
                                xianzhi--;
                                if (xianzhi < 0)
                                {
                                    xianzhi = 0;
                                }
                            }
                            if (rightNumShu == huodong4BtnArray.Length - 1)
                            {
                                huodongGridY = 900;
                            }

                            break;
                        default:
                            break;
                    }
                    // The index drops after the scroll step. Going below 0 wraps to the tab's last
                    // button, and on the scrolling tabs it also sets xianzhi to 1.
                    rightNumShu--;
                    if (rightNumShu < 0)
                    {
                        switch (leftNumShu)
                        {
                            case 0:
                                xianzhi = 1;
                                rightNumShu = huodong1BtnArray.Length - 1;
                                break;
                            case 1:
                                rightNumShu = huodong2BtnArray.Length - 1;
                                break;
                            case 2:
                                xianzhi = 1;
                                rightNumShu = huodong3BtnArray.Length - 1;
                                break;
                            case 3:
                                xianzhi = 1;
                                rightNumShu = huodong4BtnArray.Length - 1;
                                break;
                            default:
                                break;
                        }

                    }
                    // SetPos applies the new huodongGridY to the current tab's grid. Tab 1's grid
                    // is left where it is.
                    SetPos();
                }
            }
            //下
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                if (isLeft)
                {
                    leftNumShu++;
                    if (leftNumShu > huodongBtnArrayLeft.Length - 1)
                    {
                        leftNumShu = 0;
                    }
                }
                else
                {
                    // Moving down scrolls 150 only from the lower row, and never past huodongGridY 900,
                    // which is grid y 910. From the upper row it first steps to the lower row
                    // without scrolling.
                    if (xianzhi == 1 && huodongGridY < 900)
                    {
                        // For example, from the lower row with huodongGridY 750, one Down makes it
                        // 900 and the grid y 910; further presses leave it at 900. On tab 1 the
                        // value still changes, but SetPos never applies it.
                        huodongGridY = huodongGridY + 150;
                    }
                    xianzhi++;
                    if (xianzhi > 1)
                    {
                        xianzhi = 1;
                    }
                    rightNumShu++;
                    switch (leftNumShu)
                    {
                        case 0:
                            if (rightNumShu > huodong1BtnArray.Length - 1)
                            {
                                xianzhi = 0;
                                // Stepping past the last button wraps to the first. ResAllPos puts
                                // every grid back at y 10 and clears the scroll state, so the top
                                // of the list shows again.
                                ResAllPos();

                                rightNumShu = 0;
                            }
                            break;
                        case 1:
                            if (rightNumShu > huodong2BtnArray.Length - 1)
                            {
                                xianzhi = 0;
                                ResAllPos();

                                rightNumShu = 0;
                            }
                            break;
                        case 2:
                            if (rightNumShu > huodong3BtnArray.Length - 1)
                            {
                                xianzhi = 0;
                                ResAllPos();

                                rightNumShu = 0;
                            }
                            break;
                        case 3:
                            if (rightNumShu > huodong4BtnArray.Length - 1)
                            {
                                xianzhi = 0;
                                ResAllPos();

                                rightNumShu = 0;
                            }
                            break;
                        default:
                            break;
                    }
                    SetPos();
                }
            }
            //左
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                // Left and Right act the same way: each toggles between the tab column and the
                // reward list.
                if (isLeft)
                {
                    isLeft = false;
                }
                else
                {
                    // Returning to the tab column resets every grid and sets rightNumShu to 0.
                    // Tabs change only from this column, so a tab change cannot carry an index
                    // from a longer list past the end of a shorter one.
                    isLeft = true;
                    ResAllPos();
                    rightNumShu = 0;
                }
            }
            //右
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                if (isLeft)
                {
                    isLeft = false;
                }
                else
                {
                    isLeft = true;
                    ResAllPos();
                    rightNumShu = 0;
                }
            }
            // These four run on every call while the activity screen is open, not only after a key
            // press, so labels and highlights pick up stored data changes on the next call.
            ShowLeftKuang();
            PanduanBtnName();
            ShowSelect();
            ClickOnBtnHuodong();
        }
    }
    /// <summary>
    /// 显示左边亮框位置
    /// </summary>
    void ShowLeftKuang()
    {
        // Each case moves leftLiangkuang to the tab's button, activates only that tab's grid, and
        // fills huodongTime and huodongNeirong from the same index. timeArray and neirongArray
        // therefore need at least four entries. Any other leftNumShu changes nothing.
        switch (leftNumShu)
        {

            case 0:
                leftLiangkuang.transform.position = huodongBtnArrayLeft[0].transform.position;
                rightHuodong3.SetActive(false);
                huodongGrid1.SetActive(true);
                huodongGrid2.SetActive(false);
                huodongGrid3.SetActive(false);
                huodongGrid4.SetActive(false);
                huodongTime.text = timeArray[0];
                huodongNeirong.text = neirongArray[0];
                break;
            case 1:
                leftLiangkuang.transform.position = huodongBtnArrayLeft[1].transform.position;
                rightHuodong3.SetActive(false);
                huodongGrid1.SetActive(false);
                huodongGrid2.SetActive(true);
                huodongGrid3.SetActive(false);
                huodongGrid4.SetActive(false);
                huodongTime.text = timeArray[1];
                huodongNeirong.text = neirongArray[1];
                break;
            case 2:
                // Tab 2 also shows the counter stored under 1150, the same value its reward
                // thresholds are checked against. rightHuodong3 is shown only for this tab.
                shuNumLabel.text = FileData.GetInstance().LoadData("1150").num + string.Empty;
                leftLiangkuang.transform.position = huodongBtnArrayLeft[2].transform.position;
                rightHuodong3.SetActive(true);
                huodongGrid1.SetActive(false);
                huodongGrid2.SetActive(false);
                huodongGrid3.SetActive(true);
                huodongGrid4.SetActive(false);
                huodongTime.text = timeArray[2];
                huodongNeirong.text = neirongArray[2];
                break;
            case 3:
                leftLiangkuang.transform.position = huodongBtnArrayLeft[3].transform.position;
                rightHuodong3.SetActive(false);
                huodongGrid1.SetActive(false);
                huodongGrid2.SetActive(false);
                huodongGrid3.SetActive(false);
                huodongGrid4.SetActive(true);
                huodongTime.text = timeArray[3];
                huodongNeirong.text = neirongArray[3];
                break;
            default:
                break;
        }
    }

    void SetPos()//设置位置
    {
        // rightHuodong3 is set here as well, so its visibility matches the tab after each move, as
        // in ShowLeftKuang.
        switch (leftNumShu)
        {
            case 0:
                // x stays at 426 and only y follows huodongGridY. Tab 1 has no scroll offset to apply.
                huodongGrid1.transform.localPosition = new Vector2(426, 10 + huodongGridY);
                rightHuodong3.SetActive(false);
                break;
            case 1:
                rightHuodong3.SetActive(false);
                break;
            case 2:
                huodongGrid3.transform.localPosition = new Vector2(426, 10 + huodongGridY);
                rightHuodong3.SetActive(true);
                break;
            case 3:
                huodongGrid4.transform.localPosition = new Vector2(426, 10 + huodongGridY);
                rightHuodong3.SetActive(false);
                break;
            default:
                break;
        }
    }

    void ResAllPos()//设置位置
    {
        // Clearing xianzhi and huodongGridY together keeps the stored scroll state in line with the grids
        // placed at y 10.
        xianzhi = 0;
        huodongGridY = 0;

        // Grid 2 is reset here too, although SetPos never moves it.
        huodongGrid1.transform.localPosition = new Vector2(426, 10);
        huodongGrid2.transform.localPosition = new Vector2(426, 10);
        huodongGrid3.transform.localPosition = new Vector2(426, 10);
        huodongGrid4.transform.localPosition = new Vector2(426, 10);
    }

    void ShowSelect()//如何显示框框
    {
        if (isLeft)
        {
            // Moves this object, the selection frame, onto the chosen button. rightNumShu must be
            // within the current tab's array or the indexing throws. Up and Down wrap it to keep
            // it in range.
            this.transform.position = huodongBtnArrayLeft[leftNumShu].transform.position;
        }
        else
        {
            switch (leftNumShu)
            {
                case 0:
                    this.transform.position = huodong1BtnArray[rightNumShu].transform.position;
                    break;
                case 1:
                    this.transform.position = huodong2BtnArray[rightNumShu].transform.position;
                    break;
                case 2:
                    this.transform.position = huodong3BtnArray[rightNumShu].transform.position;
                    break;
                case 3:
                    this.transform.position = huodong4BtnArray[rightNumShu].transform.position;
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// 判断变按钮名称
    /// </summary>
    /// <param name="_cunchuAll">判断的总数</param>
    /// <param name="_renwu">任务数</param>
    /// <param name="_cunchuID">判断是不是领取过</param>
    /// <param name="_btn">在哪个按钮上</param>
    void Panduan(string _cunchuAll, int _renwu, string _cunchuID, GameObject _btn)
    {
        // Three label states come from two stored values. For example, Panduan("1069", 5, "1143",
        // btn) with 1069 at 7 shows 领取 if 1143 is not 1, and 已领取 if it is. With 1069 at 3 it shows
        // 前往 whatever 1143 holds.
        if (FileData.GetInstance().LoadData(_cunchuAll).num >= _renwu)
        {
            // Any value other than 1, including 0, counts as not yet claimed.
            if (FileData.GetInstance().LoadData(_cunchuID).num != 1)
            {
                // The text goes to the UILabel on a child named Label. If a button lacks that
                // child, Find returns null and the GetComponent call throws.
                _btn.transform.Find("Label").GetComponent<UILabel>().text = "领取";
            }
            else
            {
                _btn.transform.Find("Label").GetComponent<UILabel>().text = "已领取";
            }
        }
        else
        {
            _btn.transform.Find("Label").GetComponent<UILabel>().text = "前往";
        }
    }

    void PanduanBtnName()
    {
        // Only the current tab's buttons are relabelled. Each scored tab pairs one shared progress
        // key with rising thresholds and a separate claim key per button. It indexes eight
        // buttons, so those arrays need at least eight entries.
        switch (leftNumShu)
        {
            case 0:
                Panduan("1069", 1, "1141", huodong1BtnArray[0]);
                Panduan("1069", 3, "1142", huodong1BtnArray[1]);
                Panduan("1069", 5, "1143", huodong1BtnArray[2]);
                Panduan("1069", 10, "1144", huodong1BtnArray[3]);
                Panduan("1069", 15, "1145", huodong1BtnArray[4]);
                Panduan("1069", 20, "1146", huodong1BtnArray[5]);
                Panduan("1069", 25, "1147", huodong1BtnArray[6]);
                Panduan("1069", 30, "1148", huodong1BtnArray[7]);
                break;
            case 1:
                // Tab 1 checks its claim flag 1149 first, so once that flag is nonzero the button
                // reads 已领取 regardless of 1076. Otherwise, 1076 equal to 1 makes the reward
                // claimable.
                if (FileData.GetInstance().LoadData("1149").num == 0)
                {
                    if (FileData.GetInstance().LoadData("1076").num == 1)
                    {
                        huodong2BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text = "领取";
                    }
                    else
                    {
                        huodong2BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text = "前往";
                    }
                }
                else
                {
                    huodong2BtnArray[0].transform.Find("Label").GetComponent<UILabel>().text = "已领取";
                }

                break;
            case 2:
                // Tab 2 uses thresholds from 1 to 18 on key 1150, with claim keys 1151 to 1158.
                Panduan("1150", 1, "1151", huodong3BtnArray[0]);
                Panduan("1150", 2, "1152", huodong3BtnArray[1]);
                Panduan("1150", 3, "1153", huodong3BtnArray[2]);
                Panduan("1150", 5, "1154", huodong3BtnArray[3]);
                Panduan("1150", 7, "1155", huodong3BtnArray[4]);
                Panduan("1150", 10, "1156", huodong3BtnArray[5]);
                Panduan("1150", 15, "1157", huodong3BtnArray[6]);
                Panduan("1150", 18, "1158", huodong3BtnArray[7]);
                break;
            case 3:
                // Tab 3 counts against key 1167 with thresholds from 5 to 50, using claim keys
                // 1159 to 1166.
                Panduan("1167", 5, "1159", huodong4BtnArray[0]);
                Panduan("1167", 10, "1160", huodong4BtnArray[1]);
                Panduan("1167", 15, "1161", huodong4BtnArray[2]);
                Panduan("1167", 20, "1162", huodong4BtnArray[3]);
                Panduan("1167", 25, "1163", huodong4BtnArray[4]);
                Panduan("1167", 30, "1164", huodong4BtnArray[5]);
                Panduan("1167", 40, "1165", huodong4BtnArray[6]);
                Panduan("1167", 50, "1166", huodong4BtnArray[7]);
                break;
            default:
                break;
        }
    }
}
