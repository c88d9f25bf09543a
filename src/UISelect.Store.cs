/*
 * Runs the keyboard-driven store screen of UISelect and applies what the player picks there.
 * MoveForStore moves this object's transform as a cursor over three rows: the tab buttons in
 * storeBtnArrays1, the item buttons in storeBtnArrays2 to storeBtnArrays5 (one array per tab), and
 * storeBtnArrays6. It also scrolls item rows by 300 local units, and Chongzhi undoes that scroll
 * and resets the item index. ClickAllStoreBtn turns Enter on the button named in collider_Name
 * into one of the Click handlers; each handler acts only while UIManager._instance.uitype is
 * store, and it zeroes publicTimer so the next key press waits for it to reach 0.5 again.
 * Purchases and selections read and write FileData records by string id and spend coins through
 * GameManager, with records "1105" and "1104" holding the ship and player numbers in use.
 * PanduanNowUse copies the chosen ship and player from NowUse components into GameManager, falling
 * back to 1 for anything whose record is still 0.
 */
using UnityEngine;

public partial class UISelect : MonoBehaviour {

    /// <summary>
    /// Reads the names held by the two NowUse components under uiArrays[13] and turns each into a
    /// type number on GameManager. Each named case pairs a FileData record id with a number and
    /// goes through Ship or Player, so a locked item yields 1. "qiting" and "diaosi" set 1 directly
    /// with no record lookup. A name that matches no case leaves the existing shipType or
    /// playerType untouched.
    /// </summary>
    private void PanduanNowUse()
    {//显示当前使用哪个人物和飞船,以后可能有用,对下一关的购买是否处理
        //确定玩家当前使用哪个
        nowUsePlayer = UIManager._instance.uiArrays[13].transform.Find("Scroll View/nowUseup").GetComponent<NowUse>().nowUsePlayer;
        //确定飞船当前使用哪个
        nowUseShip = UIManager._instance.uiArrays[13].transform.Find("Scroll View/nowUsedown").GetComponent<NowUse>().nowUseShip;

        // Example: nowUseShip "hema" calls Ship("1090", 6), which sets shipType to 6 if record
        // "1090" is nonzero and to 1 if it is 0.
        switch (nowUseShip)
        {//是否处于当前使用
            case "qiting":
                //飞船部分
                GameManager.GetInstance().shipType = 1;
                break;
            case "hema":
                Ship("1090", 6);
                break;
            case "qianting":
                Ship("1091", 7);
                break;
            case "kuaiting":
                Ship("1086", 2);
                break;
            case "haishen":
                Ship("1089", 5);
                break;
            case "heiwuzei":
                Ship("1088", 4);
                break;
            case "xingjizhanjian":
                Ship("1093", 9);
                break;
            case "xunluo":
                Ship("1087", 3);
                break;
            case "shayu":
                Ship("1092", 8);
                break;
            default:
                break;
        }

        // Same mapping for the character; e.g. "duizhang" checks record "1082" and gives
        // playerType 5 when it is nonzero, else 1.
        switch (nowUsePlayer)
        {//玩家部分
            case "jemas":
                Player("1085", 8);
                break;
            case "zhognjiezhe":
                Player("1079", 2);
                break;
            case "meigui":
                Player("1080", 3);
                break;
            case "diaosi":
                GameManager.GetInstance().playerType = 1;
                break;
            case "chaohei":
                Player("1081", 4);
                break;
            case "haidao":
                Player("1083", 6);
                break;
            case "gongzhu":
                Player("1084", 7);
                break;
            case "duizhang":
                Player("1082", 5);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Only a record value of exactly 0 counts as locked and forces the default 1; any other value
    /// selects _num.
    /// </summary>
    void Ship(string _id, int _num)
    {
        if (FileData.GetInstance().LoadData(_id).num == 0)
        {//判断解锁
            GameManager.GetInstance().shipType = 1;
        }
        else
        {
            GameManager.GetInstance().shipType = _num;
        }
    }

    /// <summary>
    /// Mirror of Ship for playerType: 0 in the record forces the default 1, otherwise _num is used.
    /// </summary>
    void Player(string _id, int _num)
    {
        if (FileData.GetInstance().LoadData(_id).num == 0)
        {//判断解锁
            GameManager.GetInstance().playerType = 1;
        }
        else
        {
            GameManager.GetInstance().playerType = _num;
        }
    }

    /// <summary>
    /// 移动物体，用用查找物体，还有界面管理
    /// </summary>
    void MoveForStore()
    {
        // Does nothing unless the store screen is current. numbtnShu picks the row (0 tabs, 1
        // items, 2 storeBtnArrays6), numbtnHeng the tab, storeNumHeng the item within the tab, and
        // storeHengUp the element of row 2. rightNum counts cursor steps within the item row and
        // triggers a 300-unit scroll when it passes its bounds.
        if (UIManager._instance.uitype == UIType.store)
        {//位移
            // Runs before the arrow keys are read, so a tab change made further down only shows
            // its panel on the next call. Exactly one of the four panels is left active, and
            // storeType always follows numbtnHeng.
            switch (numbtnHeng)
            {
                case 0:
                    UIManager._instance.storeType = StoreType.Ship;
                    UIManager._instance.storeShipObj.SetActive(true);
                    UIManager._instance.storeWuqiObj.SetActive(false);
                    UIManager._instance.storePlayerObj.SetActive(false);
                    UIManager._instance.storeLibaoObj.SetActive(false);
                    storeBtnArrays6[2].transform.position = storeBtnArrays1[numbtnHeng].transform.position;
                    break;
                case 1:
                    UIManager._instance.storeType = StoreType.Wuqi;
                    UIManager._instance.storeShipObj.SetActive(false);
                    UIManager._instance.storeWuqiObj.SetActive(true);
                    UIManager._instance.storePlayerObj.SetActive(false);
                    UIManager._instance.storeLibaoObj.SetActive(false);
                    storeBtnArrays6[2].transform.position = storeBtnArrays1[numbtnHeng].transform.position;
                    break;
                case 2:
                    UIManager._instance.storeType = StoreType.Player;
                    UIManager._instance.storeShipObj.SetActive(false);
                    UIManager._instance.storeWuqiObj.SetActive(false);
                    UIManager._instance.storePlayerObj.SetActive(true);
                    UIManager._instance.storeLibaoObj.SetActive(false);
                    storeBtnArrays6[2].transform.position = storeBtnArrays1[numbtnHeng].transform.position;
                    break;
                case 3:
                    UIManager._instance.storeType = StoreType.Libao;
                    UIManager._instance.storeShipObj.SetActive(false);
                    UIManager._instance.storeWuqiObj.SetActive(false);
                    UIManager._instance.storePlayerObj.SetActive(false);
                    UIManager._instance.storeLibaoObj.SetActive(true);
                    storeBtnArrays6[2].transform.position = storeBtnArrays1[numbtnHeng].transform.position;
                    break;
                default:
                    break;
            }

            // Up and Down cycle numbtnShu through 0, 1, 2 with wraparound: Up from 2 goes to 0,
            // Down from 0 goes to 2.
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                numbtnShu++;
                if (numbtnShu > 2)
                {
                    numbtnShu = 0;
                }
            }
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                numbtnShu--;
                if (numbtnShu < 0)
                {
                    numbtnShu = 2;
                }
            }
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                switch (numbtnShu)
                {
                    // Changing tab first calls Chongzhi, which zeroes storeNumHeng, so the item
                    // index is valid in whichever array the new tab uses. Left from tab 0 wraps to
                    // tab 3.
                    case 0:
                        Chongzhi();

                        numbtnHeng--;
                        if (numbtnHeng < 0)
                        {
                            numbtnHeng = 3;
                        }
                        break;
                    // Both counters move together. storeNumHeng wraps per tab in the switch below,
                    // while rightNum dropping below its floor is what scrolls the row.
                    case 1:
                        storeNumHeng--;
                        rightNum--;

                        switch (UIManager._instance.storeType)
                        {
                            // The Ship tab has indices 0..8. When rightNum drops below 0 it is
                            // held at 0 and every parent shifts +300; a parent pushed past 2400 is
                            // put back at 0. If the row holds nine parents laid out by Chongzhi at
                            // 0, 300, ..., 2400, one step gives 300..2700 and the one at 2700
                            // jumps to 0, so the row rotates by one slot.
                            case StoreType.Ship:
                                if (storeNumHeng < 0)
                                {
                                    storeNumHeng = 8;
                                }
                                if (rightNum < 0)
                                {
                                    rightNum = 0;
                                    for (int i = 0; i < storeBtnArrays2.Length; i++)
                                    {
                                        storeBtnArrays2[i].transform.parent.transform.localPosition += new Vector3(300, 0, 0);

                                        if (storeBtnArrays2[i].transform.parent.transform.localPosition.x > 2400)
                                        {
                                            storeBtnArrays2[i].transform.parent.transform.localPosition = new Vector3(0, 0, 0);
                                        }
                                    }
                                }
                                break;
                            // The Wuqi tab has indices 0..23, and its floor resets rightNum to 1,
                            // not 0. Only parents of odd-index entries move, and only when
                            // storeNumHeng is odd after the decrement. The wrap limit 3300 is 300
                            // * 11, the slot Chongzhi gives index 22 through i / 2.
                            case StoreType.Wuqi:
                                if (storeNumHeng < 0)
                                {
                                    storeNumHeng = 23;
                                }
                                if (rightNum < 0)
                                {
                                    rightNum = 1;
                                    for (int i = 0; i < storeBtnArrays3.Length; i++)
                                    {
                                        if (i % 2 != 0)
                                        {
                                            if (storeNumHeng % 2 != 0)
                                            {
                                                storeBtnArrays3[i].transform.parent.transform.localPosition += new Vector3(300, 0, 0);

                                                if (storeBtnArrays3[i].transform.parent.transform.localPosition.x > 3300)
                                                {
                                                    storeBtnArrays3[i].transform.parent.transform.localPosition = new Vector3(0, 0, 0);
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            // Player tab: indices 0..7 and scroll floor 0; the wrap limit 2100 is
                            // 300 * 7, the slot Chongzhi gives index 7.
                            case StoreType.Player:
                                if (storeNumHeng < 0)
                                {
                                    storeNumHeng = 7;
                                }
                                if (rightNum < 0)
                                {
                                    rightNum = 0;
                                    for (int i = 0; i < storeBtnArrays4.Length; i++)
                                    {
                                        storeBtnArrays4[i].transform.parent.transform.localPosition += new Vector3(300, 0, 0);

                                        if (storeBtnArrays4[i].transform.parent.transform.localPosition.x > 2100)
                                        {
                                            storeBtnArrays4[i].transform.parent.transform.localPosition = new Vector3(0, 0, 0);
                                        }
                                    }
                                }
                                break;
                            // Libao tab: indices 0..6; 1800 is 300 * 6, the slot Chongzhi gives
                            // index 6.
                            case StoreType.Libao:
                                if (storeNumHeng < 0)
                                {
                                    storeNumHeng = 6;
                                }
                                if (rightNum < 0)
                                {
                                    rightNum = 0;
                                    for (int i = 0; i < storeBtnArrays5.Length; i++)
                                    {
                                        storeBtnArrays5[i].transform.parent.transform.localPosition += new Vector3(300, 0, 0);

                                        if (storeBtnArrays5[i].transform.parent.transform.localPosition.x > 1800)
                                        {
                                            storeBtnArrays5[i].transform.parent.transform.localPosition = new Vector3(0, 0, 0);
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // Row 2 has two choices, so storeHengUp toggles between 0 and 1 in either
                    // direction.
                    case 2:
                        storeHengUp--;
                        if (storeHengUp < 0)
                        {
                            storeHengUp = 1;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Mirrors the left-arrow handling in the opposite direction, with ceilings in place of
            // floors.
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                switch (numbtnShu)
                {
                    case 0:
                        // Chongzhi runs before the tab index changes, for the same reason as on
                        // the left arrow; tab 3 wraps to 0.
                        Chongzhi();

                        numbtnHeng++;
                        if (numbtnHeng > 3)
                        {
                            numbtnHeng = 0;
                        }
                        break;
                    case 1:
                        storeNumHeng++;
                        rightNum++;

                        switch (UIManager._instance.storeType)
                        {
                            // Ship ceiling: rightNum above 3 is held at 3 and every parent shifts
                            // -300, with any parent that goes below 0 placed at 2400. With the
                            // 0..2400 layout, the parent at 0 moves to 2400 and the rest slide one
                            // slot left.
                            case StoreType.Ship:
                                if (storeNumHeng > 8)
                                {
                                    storeNumHeng = 0;
                                }
                                if (rightNum > 3)
                                {
                                    rightNum = 3;
                                    for (int i = 0; i < storeBtnArrays2.Length; i++)
                                    {
                                        storeBtnArrays2[i].transform.parent.transform.localPosition -= new Vector3(300, 0, 0);

                                        if (storeBtnArrays2[i].transform.parent.transform.localPosition.x < 0)
                                        {
                                            storeBtnArrays2[i].transform.parent.transform.localPosition = new Vector3(2400, 0, 0);
                                        }
                                    }
                                }
                                break;
                            // The Wuqi ceiling works differently from the other tabs: rightNum
                            // above 7 is set to 6, and odd-index parents move only when
                            // storeNumHeng lands on an even value. A parent that goes below 0 is
                            // placed at 3300.
                            case StoreType.Wuqi:
                                if (storeNumHeng > 23)
                                {
                                    storeNumHeng = 0;
                                }
                                if (rightNum > 7)
                                {
                                    rightNum = 6;
                                    for (int i = 0; i < storeBtnArrays3.Length; i++)
                                    {
                                        if (i % 2 != 0)
                                        {
                                            if (storeNumHeng % 2 == 0)
                                            {
                                                storeBtnArrays3[i].transform.parent.transform.localPosition -= new Vector3(300, 0, 0);

                                                if (storeBtnArrays3[i].transform.parent.transform.localPosition.x < 0)
                                                {
                                                    storeBtnArrays3[i].transform.parent.transform.localPosition = new Vector3(3300, 0, 0);
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            // Player uses ceiling 3 like the ship tab, wrapping parents below 0 to
                            // 2100.
                            case StoreType.Player:
                                if (storeNumHeng > 7)
                                {
                                    storeNumHeng = 0;
                                }
                                if (rightNum > 3)
                                {
                                    rightNum = 3;
                                    for (int i = 0; i < storeBtnArrays4.Length; i++)
                                    {
                                        storeBtnArrays4[i].transform.parent.transform.localPosition -= new Vector3(300, 0, 0);

                                        if (storeBtnArrays4[i].transform.parent.transform.localPosition.x < 0)
                                        {
                                            storeBtnArrays4[i].transform.parent.transform.localPosition = new Vector3(2100, 0, 0);
                                        }
                                    }
                                }
                                break;
                            // Libao also uses ceiling 3, wrapping parents below 0 to 1800.
                            case StoreType.Libao:
                                if (storeNumHeng > 6)
                                {
                                    storeNumHeng = 0;
                                }
                                if (rightNum > 3)
                                {
                                    rightNum = 3;
                                    for (int i = 0; i < storeBtnArrays5.Length; i++)
                                    {
                                        storeBtnArrays5[i].transform.parent.transform.localPosition -= new Vector3(300, 0, 0);

                                        if (storeBtnArrays5[i].transform.parent.transform.localPosition.x < 0)
                                        {
                                            storeBtnArrays5[i].transform.parent.transform.localPosition = new Vector3(1800, 0, 0);
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        storeHengUp++;
                        if (storeHengUp > 1)
                        {
                            storeHengUp = 0;
                        }
                        break;
                    default:
                        break;
                }
            }

            //移动
            switch (numbtnShu)
            {
                // Row 0 puts the cursor on the tab button itself.
                case 0:
                    transform.position = storeBtnArrays1[numbtnHeng].transform.position;
                    //位移光的特效
                    storeBtnArrays6[2].transform.position = storeBtnArrays1[numbtnHeng].transform.position;
                    break;
                // numbtnHeng and storeType agree here: storeType was set from numbtnHeng at the
                // top of this call, and tabs only change while on row 0.
                case 1:
                    switch (numbtnHeng)
                    {
                        case 0:
                            transform.position = storeBtnArrays2[storeNumHeng].transform.position;
                            break;
                        case 1:
                            transform.position = storeBtnArrays3[storeNumHeng].transform.position;
                            break;
                        case 2:
                            transform.position = storeBtnArrays4[storeNumHeng].transform.position;
                            break;
                        case 3:
                            transform.position = storeBtnArrays5[storeNumHeng].transform.position;
                            break;
                        default:
                            break;
                    }
                    break;
                // Row 2 uses only indices 0 and 1 of storeBtnArrays6; index 2 is the tab highlight
                // moved above.
                case 2:
                    transform.position = storeBtnArrays6[storeHengUp].transform.position;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 飞船商店界面和武器商店界面，chongzhi
    /// </summary>
    void Chongzhi()
    {
        // Resets the item index and scroll counter and lays the item rows out from scratch,
        // undoing any rotation left by MoveForStore. It is called on every tab change and when the
        // store closes. Ship, Player and Libao parents go to x = 300 * i; e.g. index 3 goes to
        // 900.
        storeNumHeng = 0;
        rightNum = 0;
        for (int i = 0; i < storeBtnArrays2.Length; i++)
        {
            storeBtnArrays2[i].transform.parent.transform.localPosition = new Vector3(300 * i, 0, 0);
        }

        for (int i = 0; i < storeBtnArrays4.Length; i++)
        {
            storeBtnArrays4[i].transform.parent.transform.localPosition = new Vector3(300 * i, 0, 0);
        }
        for (int i = 0; i < storeBtnArrays5.Length; i++)
        {
            storeBtnArrays5[i].transform.parent.transform.localPosition = new Vector3(300 * i, 0, 0);
        }

        // storeBtnArrays3 is reset only at even indices, at half the index, so entries 0, 2, 4
        // land at 0, 300, 600. Odd-index parents keep whatever position scrolling gave them.
        for (int i = 0; i < storeBtnArrays3.Length; i++)
        {
            if (i % 2 == 0)
            {
                storeBtnArrays3[i].transform.parent.transform.localPosition = new Vector3(300 * (i / 2), 0, 0);
            }
        }
    }

    /// <summary>
    /// 点击按钮
    /// </summary>
    void ClickAllStoreBtn()
    {
        // publicTimer acts as a cooldown: every handler below sets it to 0, so Enter and Escape
        // are ignored until it is at least 0.5 again.
        if (publicTimer >= 0.5f)
        {

            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {//回车
                // collider_Name holds the current button name; any name with no case here does
                // nothing. Character buttons reach their handlers by name, e.g. "btn6nvwang" goes
                // to ClickStorenvwang.
                switch (collider_Name)
                {
                    case "btnStoreCoin":
                        ClickStoreCoin();
                        break;
                    case "btnStoreClose":
                        ClickStoreClose();
                        break;
                    case "btnShip1":
                        ClickStoreShip1();
                        break;
                    case "btnShip2":
                        ClickStoreShip2();
                        break;
                    case "btnShip3":
                        ClickStoreShip3();
                        break;
                    case "btnShip4":
                        ClickStoreShip4();
                        break;
                    case "btnShip5":
                        ClickStoreShip5();
                        break;
                    case "btnShip6":
                        ClickStoreShip6();
                        break;
                    case "btnShip7":
                        ClickStoreShip7();
                        break;
                    case "btnShip8":
                        ClickStoreShip8();
                        break;
                    case "btnShip9":
                        ClickStoreShip9();
                        break;
                    case "btnShou1":
                        ClickStoreShou1();
                        break;
                    case "btnShou2":
                        ClickStoreShou2();
                        break;
                    case "btnJi1":
                        ClickStoreJi1();
                        break;
                    case "btnJi2":
                        ClickStoreJi2();
                        break;
                    case "btnHuo1":
                        ClickStoreHuo1();
                        break;
                    case "btnHuo2":
                        ClickStoreHuo2();
                        break;
                    case "btnHuoYan1":
                        ClickStoreHuoYan1();
                        break;
                    case "btnHuoYan2":
                        ClickStoreHuoYan2();
                        break;
                    case "btnSan1":
                        ClickStoreSan1();
                        break;
                    case "btnSan2":
                        ClickStoreSan2();
                        break;
                    case "btnHong1":
                        ClickStoreHong1();
                        break;
                    case "btnHong2":
                        ClickStoreHong2();
                        break;
                    case "btnZhui1":
                        ClickStoreZhui1();
                        break;
                    case "btnZhui2":
                        ClickStoreZhui2();
                        break;
                    case "btnLan1":
                        ClickStoreLan1();
                        break;
                    case "btnLan2":
                        ClickStoreLan2();
                        break;
                    case "btnLei1":
                        ClickStoreLei1();
                        break;
                    case "btnLei2":
                        ClickStoreLei2();
                        break;
                    case "btnPao1":
                        ClickStorePao1();
                        break;
                    case "btnPao2":
                        ClickStorePao2();
                        break;
                    case "btnQiu1":
                        ClickStoreQiu1();
                        break;
                    case "btnQiu2":
                        ClickStoreQiu2();
                        break;
                    case "btnLizi1":
                        ClickStoreLizi1();
                        break;
                    case "btnLizi2":
                        ClickStoreLizi2();
                        break;
                    case "btn1diaosi":
                        ClickStorediaosi();
                        break;
                    case "btn2zhongjie":
                        ClickStorezhongjie();
                        break;
                    case "btn3meigui":
                        ClickStoremeigui();
                        break;
                    case "btn4chaohei":
                        ClickStorechaohei();
                        break;
                    case "btn5duizhang":
                        ClickStoreduizhang();
                        break;
                    case "btn6nvwang":
                        ClickStorenvwang();
                        break;
                    case "btn7gongzhu":
                        ClickStoregongzhu();
                        break;
                    case "btn8jemas":
                        ClickStorejemas();
                        break;
                    case "btnBuylibao1":
                        ClickStoreBuylibao1();
                        break;
                    case "btnBuylibao2":
                        ClickStoreBuylibao2();
                        break;
                    case "btnBuylibao3":
                        ClickStoreBuylibao3();
                        break;
                    case "btnBuylibao4":
                        ClickStoreBuylibao4();
                        break;
                    case "btnBuylibao5":
                        ClickStoreBuylibao5();
                        break;
                    case "btnBuylibao6":
                        ClickStoreBuylibao6();
                        break;
                    case "btnBuylibao7":
                        ClickStoreBuylibao7();
                        break;
                    default:
                        break;
                }
            }
            // Escape is checked after Enter in the same call. If Enter has already left the store
            // screen, for example for the coin screen, the uitype guard in ClickStoreClose makes
            // this a no-op.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickStoreClose();
            }
        }
    }
    /// <summary>
    /// 点击商店右下按钮
    /// </summary>
    public void ClickStoreCoin()
    {//商店买金币  2   
        // Also reached from every failed purchase below, while uitype is still store. It shows
        // buyCoin through ShowOrHideScal and makes it the current uitype, sets showBuyCoinFrom to
        // 5, and saves numbtnHeng in storeLinshiHeng before InItSelect runs.
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;

            showBuyCoinFrom = 5;
            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            UIManager._instance.uitype = UIType.buyCoin;

            storeLinshiHeng = numbtnHeng;//设置临时的
            InItSelect();
        }
    }

    public void ClickStoreClose()
    {//商店返回
        // Returns to gongnengMenu and puts the cursor on row 2 at column storeFromNum. It then
        // calls Chongzhi so the next store visit starts at the first item with unscrolled rows.
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, true);
            UIManager._instance.ShowStore(false);
            UIManager._instance.uitype = UIType.gongnengMenu;
            numbtnShu = 2;
            numbtnHeng = storeFromNum;

            Chongzhi();
        }
    }


    #region 飞船
    /// <summary>
    /// Ship 1 has no price or ownership record; selecting it only writes 1 into "1105", the record
    /// holding the ship number in use.
    /// </summary>
    public void ClickStoreShip1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1105").num == 1)
            {
                ShowTixing("已出战");
            }
            else
            {
                FileData.GetInstance().WriteData("1105", 1);

            }
        }
    }

    /// <summary>
    /// _nowUse is the ship number stored in "1105", and _id indexes UIManager's shipID and
    /// shipJiage arrays. If the ship is already in use, the 已出战 message shows and the display
    /// refreshes; if it is owned but not in use, it just becomes the one in use; if it is not
    /// owned, it is bought only when coins cover the price. Example: BuyShip(2, 0) with "1105" at
    /// 1, record shipID[0] at 0 and enough coins sets shipID[0] to 1, spends shipJiage[0] and sets
    /// "1105" to 2.
    /// </summary>
    void BuyShip(int _nowUse, int _id)
    { //当前使用，飞船id范围
        if (FileData.GetInstance().LoadData("1105").num == _nowUse)
        {
            ShowTixing("已出战");
            ShuaxinShip(_nowUse);
        }
        else
        {
            // Ownership is record value 0 versus nonzero, matching the unlock check in Ship.
            if (FileData.GetInstance().LoadData(UIManager._instance.shipID[_id]).num == 0)
            {
                if (GameManager.GetInstance().GetAllCoinNum() >= UIManager._instance.shipJiage[_id])
                {
                    // Ownership is written first, then SetAllCoinNum gets the negated price, then
                    // the ship is selected.
                    FileData.GetInstance().WriteData(UIManager._instance.shipID[_id], 1);
                    GameManager.GetInstance().SetAllCoinNum(-UIManager._instance.shipJiage[_id]);
                    FileData.GetInstance().WriteData("1105", _nowUse);
                    ShowTixing("购买成功");
                    ShuaxinShip(_nowUse);
                }
                else
                {
                    // Nothing is written on failure; the coin screen opens right away through
                    // ClickStoreCoin.
                    ShowTixing("金币不足");
                    ClickStoreCoin();
                }
            }
            else
            {
                FileData.GetInstance().WriteData("1105", _nowUse);
                ShuaxinShip(_nowUse);
            }
        }
    }

    /// <summary>
    /// Ship buttons 2 to 9 pass ship number n and array index n - 2; e.g. button 9 uses shipID[7]
    /// and shipJiage[7].
    /// </summary>
    public void ClickStoreShip2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyShip(2, 0);
        }
    }

    public void ClickStoreShip3()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyShip(3, 1);
        }
    }
    public void ClickStoreShip4()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyShip(4, 2);
        }
    }
    public void ClickStoreShip5()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyShip(5, 3);
        }
    }
    public void ClickStoreShip6()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyShip(6, 4);
        }
    }
    public void ClickStoreShip7()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyShip(7, 5);
        }
    }
    public void ClickStoreShip8()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyShip(8, 6);
        }
    }
    public void ClickStoreShip9()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyShip(9, 7);
        }
    }
    #endregion

    #region 武器

    /// <summary>
    /// Raises the level stored under _id by one per press. Costs by current level: 0 to 1 is 800, 1
    /// to 2 is 1500, 2 to 3 is 5000, 3 to 4 is 10000, and 4 to 5 is 20000. At 5 only the 已满级
    /// message shows, and a value outside 0..5 does nothing. The record is read again in each
    /// else-if test.
    /// </summary>
    void Up1(string _id)
    {
        if (FileData.GetInstance().LoadData(_id).num == 0)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 800)
            {
                FileData.GetInstance().WriteData(_id, 1);
                GameManager.GetInstance().SetAllCoinNum(-800);
            }
            else
            {
                // A short balance writes nothing and opens the coin screen.
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 1)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 1500)
            {
                FileData.GetInstance().WriteData(_id, 2);
                GameManager.GetInstance().SetAllCoinNum(-1500);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 2)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 5000)
            {
                FileData.GetInstance().WriteData(_id, 3);
                GameManager.GetInstance().SetAllCoinNum(-5000);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 3)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 10000)
            {
                FileData.GetInstance().WriteData(_id, 4);
                GameManager.GetInstance().SetAllCoinNum(-10000);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 4)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 20000)
            {
                FileData.GetInstance().WriteData(_id, 5);
                GameManager.GetInstance().SetAllCoinNum(-20000);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 5)
        {
            ShowTixing("已满级");
        }

    }

    /// <summary>
    /// Jumps from any level below 5 straight to 5, for 90% of the sum of the remaining Up1 steps.
    /// From level 0 that sum is 800 + 1500 + 5000 + 10000 + 20000 = 37300, and 37300 * 0.9 = 33570.
    /// From level 3 the price is 30000 * 0.9 = 27000, and from level 4 it is 18000.
    /// </summary>
    void UpAll(string _id)//超级升级
    {
        if (FileData.GetInstance().LoadData(_id).num == 0)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 33570)
            {
                FileData.GetInstance().WriteData(_id, 5);
                GameManager.GetInstance().SetAllCoinNum(-33570);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 1)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 32850)
            {
                FileData.GetInstance().WriteData(_id, 5);
                GameManager.GetInstance().SetAllCoinNum(-32850);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 2)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 31500)
            {
                FileData.GetInstance().WriteData(_id, 5);
                GameManager.GetInstance().SetAllCoinNum(-31500);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 3)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 27000)
            {
                FileData.GetInstance().WriteData(_id, 5);
                GameManager.GetInstance().SetAllCoinNum(-27000);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 4)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= 18000)
            {
                FileData.GetInstance().WriteData(_id, 5);
                GameManager.GetInstance().SetAllCoinNum(-18000);
            }
            else
            {
                ShowTixing("金币不足");
                ClickStoreCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_id).num == 5)
        {
            // At level 5 nothing is charged and the record is left as it is.
            ShowTixing("已满级");
        }
    }

    /// <summary>
    /// Each weapon has two buttons. The ...1 button calls Up1 and the ...2 button calls UpAll, both
    /// on dataWuqiID with the same index.
    /// </summary>
    public void ClickStoreShou1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            // Each handler pair shares one dataWuqiID entry, so the single-step and full upgrade
            // work on the same level record.
            Up1(dataWuqiID[0]);
        }
    }
    public void ClickStoreShou2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[0]);
        }
    }
    public void ClickStoreJi1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[1]);
        }
    }
    public void ClickStoreJi2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[1]);
        }
    }
    public void ClickStoreHuo1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[2]);
        }
    }
    public void ClickStoreHuo2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[2]);
        }
    }
    public void ClickStoreHuoYan1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[3]);
        }
    }
    public void ClickStoreHuoYan2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[3]);
        }
    }
    public void ClickStoreSan1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[4]);
        }
    }
    public void ClickStoreSan2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[4]);
        }
    }
    public void ClickStoreHong1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[5]);
        }
    }
    public void ClickStoreHong2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[5]);
        }
    }
    public void ClickStoreZhui1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[6]);
        }
    }
    public void ClickStoreZhui2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[6]);
        }
    }
    public void ClickStoreLan1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[7]);
        }
    }
    public void ClickStoreLan2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[7]);
        }
    }
    public void ClickStoreLei1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[8]);
        }
    }
    public void ClickStoreLei2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[8]);
        }
    }
    public void ClickStorePao1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[9]);
        }
    }
    public void ClickStorePao2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[9]);
        }
    }
    public void ClickStoreQiu1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[10]);
        }
    }
    public void ClickStoreQiu2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            UpAll(dataWuqiID[10]);
        }
    }
    public void ClickStoreLizi1()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            Up1(dataWuqiID[11]);
        }
    }
    public void ClickStoreLizi2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            // The twelve handler pairs use dataWuqiID indices 0 through 11, and this is the last
            // one.
            UpAll(dataWuqiID[11]);
        }
    }
    #endregion

    #region 玩家
    /// <summary>
    /// Same logic as BuyShip, applied to characters: record "1104" holds the character number in
    /// use, and _id indexes playerID and playerJiage. Example: ClickStoremeigui calls BuyPlayer(3,
    /// 1), so a purchase charges playerJiage[1] and sets "1104" to 3.
    /// </summary>
    void BuyPlayer(int _nowUse, int _id)
    { //当前使用，玩家id范围
        if (FileData.GetInstance().LoadData("1104").num == _nowUse)
        {
            ShowTixing("已出战");
            ShuaxinPlayer(_nowUse);
        }
        else
        {
            if (FileData.GetInstance().LoadData(UIManager._instance.playerID[_id]).num == 0)
            {
                if (GameManager.GetInstance().GetAllCoinNum() >= UIManager._instance.playerJiage[_id])
                {
                    FileData.GetInstance().WriteData(UIManager._instance.playerID[_id], 1);
                    GameManager.GetInstance().SetAllCoinNum(-UIManager._instance.playerJiage[_id]);
                    // The selection is written after the coins are taken, so a successful purchase
                    // also makes the new character the one in use.
                    FileData.GetInstance().WriteData("1104", _nowUse);
                    ShowTixing("购买成功");
                    ShuaxinPlayer(_nowUse);
                }
                else
                {
                    ShowTixing("金币不足");
                    ClickStoreCoin();
                }
            }
            else
            {
                FileData.GetInstance().WriteData("1104", _nowUse);
                ShuaxinPlayer(_nowUse);
            }
        }
    }
    /// <summary>
    /// Character 1 has no purchase record; choosing it only writes 1 into "1104".
    /// </summary>
    public void ClickStorediaosi()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1104").num == 1)
            {
                ShowTixing("已出战");
            }
            else
            {
                FileData.GetInstance().WriteData("1104", 1);
            }
        }
    }
    /// <summary>
    /// Character buttons pass number n and index n - 2; e.g. ClickStorejemas uses 8 and
    /// playerID[6].
    /// </summary>
    public void ClickStorezhongjie()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyPlayer(2, 0);
        }
    }
    public void ClickStoremeigui()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyPlayer(3, 1);
        }
    }
    public void ClickStorechaohei()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyPlayer(4, 2);
        }
    }
    public void ClickStoreduizhang()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyPlayer(5, 3);
        }
    }
    public void ClickStorenvwang()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyPlayer(6, 4);
        }
    }
    public void ClickStoregongzhu()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyPlayer(7, 5);
        }
    }
    /// <summary>
    /// Number 8 is the highest character number passed here, the same value PanduanNowUse gives
    /// "jemas" when record "1085" is nonzero.
    /// </summary>
    public void ClickStorejemas()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            BuyPlayer(8, 6);
        }
    }

    #endregion
}
