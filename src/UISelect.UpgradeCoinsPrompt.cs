/*
 * Drives a keyboard and joystick cursor through several popups: the close-game confirmation, a
 * paid skip menu, a coin shop, a shared confirm prompt and a daily task list. Each Move* method
 * acts only while UIManager._instance.uitype names its menu: it steps numbtnShu or numbtnHeng with
 * the arrow keys and snaps this transform onto a button. The matching ClickAll* method compares
 * this transform's position with each button's to choose a handler. Handlers check the same
 * uitype, zero publicTimer, and pass control on by hiding a panel, setting uitype and seeding the
 * cursor indices. The coin shop and the prompt share buyType, showtishiFrom and fromBtnNum, which
 * the opener sets before the prompt's confirm or cancel reads them.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

public partial class UISelect : MonoBehaviour
{
    #region UI_Game1  CloseGameMenu////////////////
    /// <summary>
    /// Returns from the close-game confirmation to the start menu, but only while that confirmation
    /// is the current menu; from any other menu the call changes nothing.
    /// </summary>
    public void ClickCloseGameBtnNo()
    {
        if (UIManager._instance.uitype == UIType.closeGameMenu)
        {
            UIManager._instance.ShowOrHideScal((int)UIType.closeGameMenu, false);
            UIManager._instance.uitype = UIType.startMenu;
            publicTimer = 0;
        }

    }
    #endregion////////////////////////////////////////
    #region UI_14 BuyTishengMenu////////////////

    /// <summary>
    /// Rebuilds zidian so that keys 1..k hold, in array order, the entries of
    /// tishengBtnArrays[0..3] whose isCloseBtn flag is false, and every key from k+1 to 4 is
    /// removed. For example, with only isCloseBtn2 set it ends as 1→[0], 2→[2], 3→[3] with key 4
    /// gone, so zidian.Count is 3. Every Add follows a Remove of the same key, so repeated calls
    /// never hit Dictionary's duplicate-key exception. The flags are only read here;
    /// PanduanShangjinTask is what sets them.
    /// </summary>
    private void ShowTishengTiaoguoBtn()
    {
        if (isCloseBtn1 == false)
        {
            // Key 1 goes to the first open button, and each nested level fills the next key, so
            // closed buttons leave no gaps in the numbering.
            zidian.Remove(1);
            zidian.Add(1, tishengBtnArrays[0]); 
            if (isCloseBtn2 == false)
            {
                zidian.Remove(2);
                zidian.Add(2, tishengBtnArrays[1]);
                if (isCloseBtn3 == false)
                {
                    zidian.Remove(3);
                    zidian.Add(3, tishengBtnArrays[2]);
                    if (isCloseBtn4 == false)
                    {
                        zidian.Remove(4);
                        zidian.Add(4, tishengBtnArrays[3]);
                    }
                    else
                    {
                        zidian.Remove(4);
                    }
                }
                else
                {
                    // Button 3 is closed here, so button 4, if open, slides down into key 3, and
                    // key 4 is cleared either way.
                    if (isCloseBtn4 == false)
                    {
                        zidian.Remove(3);
                        zidian.Remove(4);
                        zidian.Add(3, tishengBtnArrays[3]);
                    }
                    else
                    {
                        zidian.Remove(3);
                        zidian.Remove(4);
                    }
                }
            }
            else
            {
                // Button 2 is closed, so button 3 (or 4) takes key 2 and each later button moves
                // up one key.
                if (isCloseBtn3 == false)
                {
                    zidian.Remove(2);
                    zidian.Add(2, tishengBtnArrays[2]);
                    if (isCloseBtn4 == false)
                    {
                        zidian.Remove(3);
                        zidian.Remove(4);
                        zidian.Add(3, tishengBtnArrays[3]);
                    }
                    else
                    {
                        zidian.Remove(3);
                        zidian.Remove(4);
                    }
                }
                else
                {
                    if (isCloseBtn4 == false)
                    {
                        zidian.Remove(2);
                        zidian.Remove(3);
                        zidian.Remove(4);
                        zidian.Add(2, tishengBtnArrays[3]);
                    }
                    else
                    {
                        zidian.Remove(2);
                        zidian.Remove(3);
                        zidian.Remove(4);
                    }
                }
            }
        }
        else
        {
            // Button 1 is closed, so every later open button sits one key lower than in the branch
            // above.
            if (isCloseBtn2 == false)
            {
                zidian.Remove(1);
                zidian.Add(1, tishengBtnArrays[1]);
                if (isCloseBtn3 == false)
                {
                    zidian.Remove(2);
                    zidian.Add(2, tishengBtnArrays[2]);
                    if (isCloseBtn4 == false)
                    {
                        zidian.Remove(3);
                        zidian.Remove(4);
                        zidian.Add(3, tishengBtnArrays[3]);
                    }
                    else
                    {
                        zidian.Remove(3);
                        zidian.Remove(4);
                    }
                }
                else
                {
                    if (isCloseBtn4 == false)
                    {
                        zidian.Remove(2);
                        zidian.Remove(3);
                        zidian.Remove(4);
                        zidian.Add(2, tishengBtnArrays[3]);
                    }
                    else
                    {
                        zidian.Remove(2);
                        zidian.Remove(3);
                        zidian.Remove(4);
                    }
                }
            }
            else
            {
                if (isCloseBtn3 == false)
                {
                    zidian.Remove(1);
                    zidian.Add(1, tishengBtnArrays[2]);
                    if (isCloseBtn4 == false)
                    {
                        zidian.Remove(2);
                        zidian.Remove(3);
                        zidian.Remove(4);
                        zidian.Add(2, tishengBtnArrays[3]);
                    }
                    else
                    {
                        zidian.Remove(2);
                        zidian.Remove(3);
                        zidian.Remove(4);
                    }
                }
                else
                {
                    // Only button 4 can still be open here: it becomes key 1, or zidian ends empty
                    // when it is closed too.
                    if (isCloseBtn4 == false)
                    {
                        zidian.Remove(1);
                        zidian.Remove(2);
                        zidian.Remove(3);
                        zidian.Remove(4);
                        zidian.Add(1, tishengBtnArrays[3]);
                    }
                    else
                    {
                        zidian.Remove(1);
                        zidian.Remove(2);
                        zidian.Remove(3);
                        zidian.Remove(4);
                    }
                }
            } 
        } 
    }

    /// <summary>
    /// Shows each of the four skip buttons exactly when its isCloseBtn flag is false;
    /// tishengBtnArrays[4], the close slot, is not touched.
    /// </summary>
    private void ISshowTishengBtn()
    {
        if (isCloseBtn1 == true)
        {
            tishengBtnArrays[0].SetActive(false);
        }
        else
        {
            tishengBtnArrays[0].SetActive(true);
        }
        if (isCloseBtn2 == true)
        {
            tishengBtnArrays[1].SetActive(false);
        }
        else
        {
            tishengBtnArrays[1].SetActive(true);
        }
        if (isCloseBtn3 == true)
        {
            tishengBtnArrays[2].SetActive(false);
        }
        else
        {
            tishengBtnArrays[2].SetActive(true);
        }
        if (isCloseBtn4 == true)
        {
            tishengBtnArrays[3].SetActive(false);
        }
        else
        {
            tishengBtnArrays[3].SetActive(true);
        }
    }

    /// <summary>
    /// Cursor for the skip menu cycles numbtnShu through 0..zidian.Count, one more slot than there
    /// are open buttons. Slot i below Count sits on zidian key i+1, and slot Count, or any value
    /// outside the cases, sits on tishengBtnArrays[4]. With Count 3 the order is keys 1, 2, 3, then
    /// tishengBtnArrays[4]. Left from slot 0 jumps straight to that close slot.
    /// </summary>
    private void MoveForTishengUI()
    {
        if (UIManager._instance.uitype == UIType.tishengMenu)
        {
            if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow))
            {
                // Wrapping below zero lands on Count, the close slot, and not on the last open
                // button.
                numbtnShu--;
                if (numbtnShu < 0)
                {
                    numbtnShu = zidian.Count;
                }
            }

            // Going past Count wraps to slot 0; with zidian empty the cursor toggles between 0 and
            // 1, and both slots fall back to the close button.
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow))
            {
                numbtnShu++;
                if (numbtnShu > zidian.Count)
                {
                    numbtnShu = 0;
                }
            }

            // The Count checks guard the TryGetValue calls: with keys packed from 1 as
            // ShowTishengTiaoguoBtn leaves them, key i+1 exists exactly when Count is above i, so
            // kongObj is filled before use.
            switch (numbtnShu)
            {
                case 0:
                    if (zidian.Count > 0)
                    {
                        zidian.TryGetValue(1, out kongObj);
                        transform.position = kongObj.transform.position;
                    }
                    else
                    {
                        this.transform.position = this.tishengBtnArrays[4].transform.position;
                    }
                    break;
                case 1:
                    if (zidian.Count > 1)
                    {
                        zidian.TryGetValue(2, out kongObj);
                        transform.position = kongObj.transform.position;
                    }
                    else
                    {
                        this.transform.position = this.tishengBtnArrays[4].transform.position;
                    }
                    break;
                case 2:
                    if (zidian.Count > 2)
                    {
                        zidian.TryGetValue(3, out kongObj);
                        transform.position = kongObj.transform.position;
                    }
                    else
                    {
                        this.transform.position = this.tishengBtnArrays[4].transform.position;
                    }
                    break;
                case 3:
                    if (zidian.Count > 3)
                    {
                        zidian.TryGetValue(4, out kongObj);
                        transform.position = kongObj.transform.position;
                    }
                    else
                    {
                        this.transform.position = this.tishengBtnArrays[4].transform.position;
                    }
                    break;
                case 4:
                    this.transform.position = this.tishengBtnArrays[4].transform.position;
                    break;
                // Values above 4, such as one left over from another menu, also park the cursor on
                // the close slot until an arrow press wraps numbtnShu back into range.
                default:
                    this.transform.position = this.tishengBtnArrays[4].transform.position;
                    break;
            }

        }
    }

    /// <summary>
    /// Runs the skip-menu button under the cursor once publicTimer has reached 0.5. Each button is
    /// matched with Unity's approximate Vector3 equality against this transform's position, so it
    /// only fires after MoveForTishengUI has snapped the cursor onto it. The checks are separate
    /// ifs, but each handler first tests uitype, so a handler that leaves the menu makes the later
    /// ones do nothing.
    /// </summary>
    private void ClickAllTishengBtns()
    {
        if (publicTimer >= 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                if (transform.position == this.tishengBtnArrays[0].transform.position)
                {
                    TishengTiaoguo1();
                }
                if (transform.position == this.tishengBtnArrays[1].transform.position)
                {
                    TishengTiaoguo2();
                }
                if (transform.position == this.tishengBtnArrays[2].transform.position)
                {
                    TishengTiaoguo3();
                }
                if (transform.position == this.tishengBtnArrays[3].transform.position)
                {
                    TishengTiaoguo4();
                }
                if (transform.position == this.tishengBtnArrays[4].transform.position)
                {
                    TishengClose();
                }
            }

            // Escape closes the menu from any slot, with the same 0.5 wait.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                TishengClose();
            }
        }
    }

    /// <summary>
    /// Buys the first skip with coins and records it under save key "1049". The test is &gt;=, so
    /// an exact balance is enough: 500 coins against a price of 500 passes and leaves 0. The
    /// negated price goes to SetAllCoinNum, the same call the daily rewards below use with positive
    /// amounts. The zidian rebuild, the save and InItSelect happen only after payment; with too few
    /// coins only a notice appears and nothing is written.
    /// </summary>
    public void TishengTiaoguo1()
    {
        if (UIManager._instance.uitype == UIType.tishengMenu)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum())
            {
                GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
                ShowTishengTiaoguoBtn();
                FileData.GetInstance().WriteData("1049", 1);
                InItSelect();
            }
            else
            {
                ShowTixing("金币不足");
            }
        }
    }
    /// <summary>
    /// Same flow as TishengTiaoguo1 for the second button, writing save key "1050".
    /// </summary>
    public void TishengTiaoguo2()
    {
        if (UIManager._instance.uitype == UIType.tishengMenu)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum())
            {
                GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
                ShowTishengTiaoguoBtn();
                FileData.GetInstance().WriteData("1050", 1);
                InItSelect();
            }
            else
            {
                ShowTixing("金币不足");
            }
        }
    }
    /// <summary>
    /// Same flow for the third button, writing save key "1051".
    /// </summary>
    public void TishengTiaoguo3()
    {
        if (UIManager._instance.uitype == UIType.tishengMenu)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum())
            {
                GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
                ShowTishengTiaoguoBtn();
                FileData.GetInstance().WriteData("1051", 1);
                InItSelect();
            }
            else
            {
                ShowTixing("金币不足");
            }
        }
    }
    /// <summary>
    /// Same flow for the fourth button, writing save key "1052".
    /// </summary>
    public void TishengTiaoguo4()
    {
        if (UIManager._instance.uitype == UIType.tishengMenu)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= Task.Getinstance().GetBuyNum())
            {
                GameManager.GetInstance().SetAllCoinNum(-Task.Getinstance().GetBuyNum());
                ShowTishengTiaoguoBtn();
                FileData.GetInstance().WriteData("1052", 1);
                InItSelect();
            }
            else
            {
                ShowTixing("金币不足");
            }
        }
    }

    /// <summary>
    /// Leaves the skip menu for gongnengMenu. It hides the panel with ShowOrHidePos, not the
    /// ShowOrHideScal used by the other popups here, and sets both cursor indices to 1 for the menu
    /// it returns to.
    /// </summary>
    public void TishengClose()
    {
        if (UIManager._instance.uitype == UIType.tishengMenu)
        {
            UIManager._instance.ShowOrHidePos((int)UIType.tishengMenu, false);
            UIManager._instance.uitype = UIType.gongnengMenu;
            numbtnShu = 1;
            numbtnHeng = 1;
            publicTimer = 0;
        }
    }
    /// <summary>
    /// Copies the four task-completion flags from TaskManager into isCloseBtn1..4, so a finished
    /// task's button is hidden by ISshowTishengBtn and skipped by ShowTishengTiaoguoBtn. Those two
    /// read only these fields, so they show old task state until this has run.
    /// </summary>
    private void PanduanShangjinTask()
    {
        isCloseBtn1 = TaskManager._instance.isFinishshangjinTask1;
        isCloseBtn2 = TaskManager._instance.isFinishshangjinTask2;
        isCloseBtn3 = TaskManager._instance.isFinishshangjinTask3;
        isCloseBtn4 = TaskManager._instance.isFinishshangjinTask4;
    }

    #endregion//////////////////////////////////////
    #region UI_48 BuyCoin//////////////////////////////

    /// <summary>
    /// Coin shop cursor: six fixed slots, with numbtnShu wrapping through 0..5 in both directions.
    /// </summary>
    private void MoveForBuyCoinUI()
    {
        if (UIManager._instance.uitype == UIType.buyCoin)
        {
            if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow))
            {
                numbtnShu--;
                if (numbtnShu < 0)
                {
                    numbtnShu = 5;
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow))
            {
                numbtnShu++;
                if (numbtnShu > 5)
                {
                    numbtnShu = 0;
                }
            }

            // Only the arrow branches wrap numbtnShu, so it must already be within 0..5 when the
            // shop becomes current, or this index is out of range.
            transform.position = buyCoinArrays[numbtnShu].transform.position;
        }
    }

    /// <summary>
    /// Slots map to the purchase methods in reverse: slot 0 is BuyCoin5, slot 4 is BuyCoin1, and
    /// slot 5 closes. The gate here is publicTimer strictly above 0.5, unlike the &gt;= used by the
    /// skip and daily-task menus.
    /// </summary>
    private void ClickAllBuyCoinBtn()
    {
        if (publicTimer > 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {

                if (transform.position == this.buyCoinArrays[0].transform.position)
                {
                    BuyCoin5();
                }
                if (transform.position == this.buyCoinArrays[1].transform.position)
                {
                    BuyCoin4();
                }
                if (transform.position == this.buyCoinArrays[2].transform.position)
                {
                    BuyCoin3();
                }
                if (transform.position == this.buyCoinArrays[3].transform.position)
                {
                    BuyCoin2();
                }
                if (transform.position == this.buyCoinArrays[4].transform.position)
                {
                    BuyCoin1();
                }
                if (transform.position == this.buyCoinArrays[5].transform.position)
                {
                    BuyCoinClose();
                }
            }

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                BuyCoinClose();
            }
        }
    }
    /// <summary>
    /// Opens the confirm prompt for the pack labelled x2000. showtishiFrom 0 makes ClickSureClose
    /// return to this shop, and fromBtnNum 4 is this button's cursor slot, so numbtnShu lands back
    /// on it. buyType picks the payment that ClickSure starts.
    /// </summary>
    public void BuyCoin1()
    {
        if (UIManager._instance.uitype == UIType.buyCoin)
        {
            publicTimer = 0;
            showtishiFrom = 0;
            fromBtnNum = 4;
            buyType = BuyType.coin1;
            ShowTishiLabel("coin", buyCoinLabel[0], 2000);
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
        }

    }
    /// <summary>
    /// Second pack: cursor slot 3, label amount 6300, same fields as BuyCoin1 so the prompt can
    /// route back.
    /// </summary>
    public void BuyCoin2()
    {
        if (UIManager._instance.uitype == UIType.buyCoin)
        {
            publicTimer = 0;
            showtishiFrom = 0;
            fromBtnNum = 3;
            buyType = BuyType.coin2;
            ShowTishiLabel("coin", buyCoinLabel[1], 6300);
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;

        }
    }
    /// <summary>
    /// Third pack: cursor slot 2, label amount 8800.
    /// </summary>
    public void BuyCoin3()
    {
        if (UIManager._instance.uitype == UIType.buyCoin)
        {
            publicTimer = 0;
            showtishiFrom = 0;
            fromBtnNum = 2;
            buyType = BuyType.coin3;
            ShowTishiLabel("coin", buyCoinLabel[2], 8800);
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
        }

    }
    /// <summary>
    /// Fourth pack: cursor slot 1, label amount 14400.
    /// </summary>
    public void BuyCoin4()
    {
        if (UIManager._instance.uitype == UIType.buyCoin)
        {
            publicTimer = 0;
            showtishiFrom = 0;
            fromBtnNum = 1;
            buyType = BuyType.coin4;
            ShowTishiLabel("coin", buyCoinLabel[3], 14400);
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
        }

    }
    /// <summary>
    /// Fifth pack: cursor slot 0, label amount 28000. Across the five methods the buyCoinLabel
    /// index is N-1 while fromBtnNum is 5-N, which matches the reversed slot order in
    /// ClickAllBuyCoinBtn.
    /// </summary>
    public void BuyCoin5()
    {
        if (UIManager._instance.uitype == UIType.buyCoin)
        {
            publicTimer = 0;
            showtishiFrom = 0;
            fromBtnNum = 0;
            buyType = BuyType.coin5;
            ShowTishiLabel("coin", buyCoinLabel[4], 28000);
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
        }

    }

    /// <summary>
    /// Returns from the shop to the screen that opened it, recorded in showBuyCoinFrom as 0 to 9,
    /// and restores that screen's cursor. Any other value leaves the shop open and uitype
    /// unchanged, though publicTimer is still zeroed.
    /// </summary>
    public void BuyCoinClose()
    {
        if (UIManager._instance.uitype == UIType.buyCoin)
        {
            publicTimer = 0;
            switch (showBuyCoinFrom)
            {
                case 0:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.gongnengMenu;
                    numbtnHeng = 0;
                    numbtnShu = 1;
                    break;
                case 1:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.everyDayTask;
                    numbtnShu = 4;
                    break;
                case 2:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.qiandao;
                    numbtnShu = 1;
                    break;
                case 3:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.VIP;
                    numbtnShu = 3;
                    break;
                case 4:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.guankaMessage;
                    numbtnShu = 3;
                    break;
                case 5:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.store;
                    numbtnShu = 2;
                    // The store's column comes back from storeLinshiHeng instead of a fixed value,
                    // so it reflects what was saved when the shop was entered from the store.
                    numbtnHeng = storeLinshiHeng;
                    break;
                case 6:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.xunzhang;
                    numbtnHeng = 2;
                    numbtnShu = 0;
                    break;
                case 7:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.cards;
                    // The cards screen has two layouts, chosen by UIManager's isMopai, and the
                    // cursor returns to row 1 or row 2 to match.
                    if (UIManager._instance.isMopai == false)
                    {
                        numbtnShu = 1;
                        numbtnHeng = 0;
                    }
                    else
                    {
                        numbtnShu = 2;
                        numbtnHeng = 0;
                    }
                    break;
                case 8:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.fuwen;
                    numbtnHeng = 3;
                    numbtnShu = 0;
                    break;
                // The event screen gets no cursor reset, so numbtnShu and numbtnHeng keep the
                // values they had in the shop.
                case 9:
                    UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, false);
                    UIManager._instance.uitype = UIType.huodong;
                    break;
                default:
                    break;
            }
        }
    }
    #endregion
    #region UI_50 ShowTishiScal////////////////////////////
    /// <summary>
    /// Fills the shared prompt panel uiArrays[5] with an icon name, a text and an amount shown as
    /// "x" plus the number (2000 gives "x2000"). It then makes the prompt current and calls
    /// InItSelect. Transform.Find returns null for a missing child, so renaming Spritebg or its
    /// children makes these chains throw.
    /// </summary>
    private void ShowTishiLabel(string _jiangliSprite, string _neirong, int _num)
    {
        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
            .transform.Find("buySprite").GetComponent<UISprite>().spriteName = _jiangliSprite;

        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
         .transform.Find("buyNeirongLabel").GetComponent<UILabel>().text = _neirong;

        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
         .transform.Find("buyNumLabel").GetComponent<UILabel>().text = "x" + _num;

        UIManager._instance.uitype = UIType.tishiMenu;
        UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
        InItSelect();
    }
    /// <summary>
    /// Same as ShowTishiLabel, except the third label shows _name as given, with no "x" prefix.
    /// </summary>
    private void ShowTishiLabel2(string _jiangliSprite, string _neirong, string _name)
    {
        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
            .transform.Find("buySprite").GetComponent<UISprite>().spriteName = _jiangliSprite;

        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
         .transform.Find("buyNeirongLabel").GetComponent<UILabel>().text = _neirong;

        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
         .transform.Find("buyNumLabel").GetComponent<UILabel>().text = _name;

        UIManager._instance.uitype = UIType.tishiMenu;
        UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
        InItSelect();
    }
    /// <summary>
    /// Text-only prompt: the icon name and the amount label are both set to empty strings.
    /// </summary>
    private void ShowTishiForDaoju(string _neirong)
    {
        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
            .transform.Find("buySprite").GetComponent<UISprite>().spriteName = string.Empty;

        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
         .transform.Find("buyNeirongLabel").GetComponent<UILabel>().text = _neirong;

        UIManager._instance.uiArrays[5].transform.Find("Spritebg")
         .transform.Find("buyNumLabel").GetComponent<UILabel>().text = string.Empty;

        UIManager._instance.uitype = UIType.tishiMenu;
        UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
        InItSelect();
    }

    /// <summary>
    /// Prompt cursor with two buttons, confirm at 0 and cancel at 1. It steps numbtnHeng rather
    /// than numbtnShu, and with two slots any single arrow press toggles between them.
    /// </summary>
    private void MoveForTishi()
    {
        if (UIManager._instance.uitype == UIType.tishiMenu)
        {
            if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow))
            {
                numbtnHeng--;
                if (numbtnHeng < 0)
                {
                    numbtnHeng = 1;
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow))
            {
                numbtnHeng++;
                if (numbtnHeng > 1)
                {
                    numbtnHeng = 0;
                }
            }
            // numbtnHeng is wrapped only on arrow presses, so it must be 0 or 1 when the prompt
            // opens.
            transform.position = tishiBtnArrays[numbtnHeng].transform.position;
        }
    }

    /// <summary>
    /// Index 0 confirms and index 1 cancels; Escape also cancels. All of them need publicTimer
    /// above 0.5.
    /// </summary>
    private void ClickAllTishiBtns()
    {
        if (publicTimer > 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                if (transform.position == this.tishiBtnArrays[0].transform.position)
                {
                    ClickSure();
                }
                if (transform.position == this.tishiBtnArrays[1].transform.position)
                {
                    ClickSureClose();
                }
            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickSureClose();
            }
        }
    }

    /// <summary>
    /// Starts the purchase chosen by buyType, then always runs ClickSureClose. In debug mode
    /// successPay is called at once with an empty string. Otherwise the Android activity is fetched
    /// via UnityPlayer.currentActivity and its "pay" method gets a product code string: coin1 to
    /// coin5 send "5" down to "1", VIP sends "13", and stor1 to stor7 send "6" to "12". Nothing
    /// here waits for or reads a payment result. akong and unlisted types only close.
    /// </summary>
    public void ClickSure()
    {
        if (UIManager._instance.uitype == UIType.tishiMenu)
        {
            publicTimer = 0;
            switch (buyType)
            {
                case BuyType.akong:
                    break;
                case BuyType.coin1:
                    // IsDebug routes around the Java bridge, so this path can run where no Android
                    // activity exists.
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        // Standard Unity-to-Android call: read the static currentActivity from
                        // UnityPlayer, then invoke a Java method on it by name.
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "5");
                    }
                    break;
                case BuyType.coin2:
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "4");
                    }
                    break;
                case BuyType.coin3:
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "3");
                    }
                    break;
                case BuyType.coin4:
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "2");
                    }
                    break;
                case BuyType.coin5:
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "1");
                    }
                    break;
                case BuyType.VIP:
                    #region 购买VIP
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "13");
                    }
                    #endregion
                    break;
                case BuyType.stor1:
                    #region 商店功能
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "6");
                    }
                    #endregion
                    break;
                case BuyType.stor2:
                    #region 商店功能
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "7");
                    }
                    #endregion
                    break;
                case BuyType.stor3:
                    #region 商店功能
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "8");
                    }
                    #endregion
                    break;
                case BuyType.stor4:
                    #region 商店功能
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "9");
                    }
                    #endregion
                    break;
                case BuyType.stor5:
                    #region 商店功能
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "10");
                    }
                    #endregion
                    break;
                case BuyType.stor6:
                    #region 商店功能
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "11");
                    }
                    #endregion
                    break;
                case BuyType.stor7:
                    #region 商店功能
                    if (SbyPort.getDistance().IsDebug == true)
                    {
                        SbyPort.getDistance().successPay(string.Empty);
                    }
                    else
                    {
                        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                        obj_Activity.Call("pay", "12");
                    }
                    #endregion
                    break;
                // Item purchases skip the payment bridge and go to PanduanBuydaoju.
                case BuyType.daoju:
                    PanduanBuydaoju();
                    break;
                default:
                    break;
            }


            // ClickSureClose acts only while uitype is still tishiMenu, so it closes the prompt
            // only if nothing called above has moved uitype elsewhere.
            ClickSureClose();
        }
    }

    /// <summary>
    /// Cancels the prompt back to its opener, chosen by showtishiFrom: 0 coin shop, 1 VIP, 2 store,
    /// 3 fuwen, 4 event. The first three restore numbtnShu from fromBtnNum, so an opener sets both
    /// fields. Unknown values leave the prompt open.
    /// </summary>
    public void ClickSureClose()
    {
        if (UIManager._instance.uitype == UIType.tishiMenu)
        {
            publicTimer = 0;
            switch (showtishiFrom)
            {
                case 0:
                    UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                    UIManager._instance.uitype = UIType.buyCoin;
                    numbtnShu = fromBtnNum;
                    break;
                case 1:
                    UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                    UIManager._instance.uitype = UIType.VIP;
                    numbtnShu = fromBtnNum;
                    break;
                case 2:
                    UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                    UIManager._instance.uitype = UIType.store;
                    numbtnShu = fromBtnNum;
                    // The store cursor returns to column 3, while fuwen below takes its row from
                    // daojujishuNum.
                    numbtnHeng = 3;
                    break;
                case 3:
                    UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                    UIManager._instance.uitype = UIType.fuwen;
                    numbtnHeng = 0;
                    numbtnShu = daojujishuNum;
                    break;
                case 4:
                    UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, false);
                    UIManager._instance.uitype = UIType.huodong;
                    break;
                default:
                    break;
            }

        }
    }
    #endregion
    #region UI_61  EveryDayTask/////////////////////

    /// <summary>
    /// Daily-task cursor: six slots, with numbtnShu wrapping through 0..5, placed on
    /// everyDayBtnPointArrays.
    /// </summary>
    private void MoveForEveryDayTask()
    {
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {

            if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                numbtnShu--;
                if (numbtnShu < 0)
                {
                    numbtnShu = 5;
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow))
            {
                numbtnShu++;
                if (numbtnShu > 5)
                {
                    numbtnShu = 0;
                }
            }
            transform.position = everyDayBtnPointArrays[numbtnShu].transform.position;
        }
    }

    /// <summary>
    /// Clicks compare against everyDayTaskBtnArrays, not against the point objects the cursor moves
    /// to, so each point must share its button's position for a press to register. Slot 4 is the
    /// coin shortcut and slot 5 closes; Escape also closes.
    /// </summary>
    private void ClickAllDayTaskBtn()
    {
        if (publicTimer >= 0.5f)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                if (transform.position == this.everyDayTaskBtnArrays[0].transform.position)
                {
                    ClickDayTaskBtn1();
                }

                if (transform.position == this.everyDayTaskBtnArrays[1].transform.position)
                {
                    ClickDayTaskBtn2();
                }

                if (transform.position == this.everyDayTaskBtnArrays[2].transform.position)
                {
                    ClickDayTaskBtn3();
                }


                if (transform.position == this.everyDayTaskBtnArrays[3].transform.position)
                {
                    ClickDayTaskBtn4();
                }


                if (transform.position == this.everyDayTaskBtnArrays[4].transform.position)
                {
                    ClickDayTaskBtnCoin();
                }


                if (transform.position == this.everyDayTaskBtnArrays[5].transform.position)
                {
                    ClickDayTaskBtnClose();
                }
            }

            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickDayTaskBtnClose();
            }


        }
    }

    /// <summary>
    /// Claims the first daily reward, using save key "1071" as a three-state flag: 0 not finished,
    /// 1 ready, 2 claimed. Only state 1 pays 100 coins and moves the key to 2, so a second press
    /// shows the claimed notice instead of paying again. Any other stored value does nothing.
    /// </summary>
    public void ClickDayTaskBtn1()
    {
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {
            publicTimer = 0;
            // The key is read again for each branch; the value does not change between reads, so
            // the branches stay exclusive.
            if (FileData.GetInstance().LoadData("1071").num == 1)
            {
                ShowJiangli(100, "bigCoins");
                GameManager.GetInstance().SetAllCoinNum(100);
                FileData.GetInstance().WriteData("1071", 2);
            }
            else if (FileData.GetInstance().LoadData("1071").num == 0)
            {
                ShowTixing("未完成");
            }
            else if (FileData.GetInstance().LoadData("1071").num == 2)
            {
                ShowTixing("已领取");
            }
        }
    }
    /// <summary>
    /// Same three-state claim as ClickDayTaskBtn1, on key "1072" with a 1000-coin reward.
    /// </summary>
    public void ClickDayTaskBtn2()
    {
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1072").num == 1)
            {
                ShowJiangli(1000, "bigCoins");
                GameManager.GetInstance().SetAllCoinNum(1000);
                FileData.GetInstance().WriteData("1072", 2);
            }
            else if (FileData.GetInstance().LoadData("1072").num == 0)
            {
                ShowTixing("未完成");
            }
            else if (FileData.GetInstance().LoadData("1072").num == 2)
            {
                ShowTixing("已领取");
            }
        }

    }
    /// <summary>
    /// Same claim on key "1073": it pays 100 coins and also adds one to the counter under "1070",
    /// the second reward ShowJiangli2 lists as "tili".
    /// </summary>
    public void ClickDayTaskBtn3()
    {
        if (UIManager._instance.uitype == UIType.everyDayTask)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1073").num == 1)
            {
                ShowJiangli2(100, "bigCoins", 1, "tili");
                GameManager.GetInstance().SetAllCoinNum(100);
                // Read and write of the counter: a stored 4 becomes 5. This happens before "1073"
                // is marked claimed, and both writes happen only in state 1, so each claim adds
                // exactly one.
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + 1);
                FileData.GetInstance().WriteData("1073", 2);
            }
            else if (FileData.GetInstance().LoadData("1073").num == 0)
            {
                ShowTixing("未完成");
            }
            else if (FileData.GetInstance().LoadData("1073").num == 2)
            {
                ShowTixing("已领取");
            }
        }
    }
    #endregion
}
