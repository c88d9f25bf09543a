/*
 * Handles part of the selection screen's input: giving out reward amounts by id, closing the
 * xunzhang screen once nothing is claimable, and the rune (fuwen) screen. On the rune screen,
 * arrow keys move a cursor over four columns, and Return or joystick button 0 runs the handler
 * named by collider_Name. Rune purchases, fitting and slot unlocks are kept in FileData save keys.
 * Coins go through GameManager's SetAllCoinNum, which takes a signed amount. Fitting writes a
 * rune's 1-based position into one of six slot keys, and the Kong handlers later read it back.
 * Each public rune handler checks UIManager's uitype first, so changing that value is what
 * switches this input off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class UISelect : MonoBehaviour
{
    /// <summary>
    /// Maps an id from "1107" to "1138" onto index id minus 1106, so "1107" reads index 1 and
    /// "1138" index 32; index 0 is never read. The coin amount at that index is added through
    /// SetAllCoinNum and then shown. Ids "1108" to "1128" also add the same index of
    /// chengjiuJiangliTili to save key 1070. So chengjiuJiangliCoin needs at least 33 entries and
    /// chengjiuJiangliTili at least 23.
    /// </summary>
    private void Jiangli(string _id)
    {
        switch (_id)
        {
            case "1107":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[1]);
                // ShowJiangli only displays the amount; the coins were already added on the line
                // above.
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[1], "bigCoins");
                break;
            case "1108":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[2]);
                // Read-modify-write on key 1070: a stored 10 with a reward of 5 is written back as
                // 15.
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[2]);
                // ShowJiangli2 takes two amount and sprite-name pairs, coins first and the
                // key-1070 amount second.
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[2], "bigCoins", UIManager._instance.chengjiuJiangliTili[2], "tili");
                break;
            case "1109":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[3]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[3]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[3], "bigCoins", UIManager._instance.chengjiuJiangliTili[3], "tili");
                break;
            case "1110":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[4]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[4]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[4], "bigCoins", UIManager._instance.chengjiuJiangliTili[4], "tili");
                break;
            case "1111":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[5]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[5]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[5], "bigCoins", UIManager._instance.chengjiuJiangliTili[5], "tili");
                break;
            case "1112":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[6]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[6]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[6], "bigCoins", UIManager._instance.chengjiuJiangliTili[6], "tili");
                break;
            case "1113":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[7]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[7]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[7], "bigCoins", UIManager._instance.chengjiuJiangliTili[7], "tili");
                break;
            case "1114":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[8]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[8]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[8], "bigCoins", UIManager._instance.chengjiuJiangliTili[8], "tili");
                break;
            case "1115":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[9]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[9]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[9], "bigCoins", UIManager._instance.chengjiuJiangliTili[9], "tili");
                break;
            case "1116":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[10]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[10]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[10], "bigCoins", UIManager._instance.chengjiuJiangliTili[10], "tili");
                break;
            case "1117":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[11]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[11]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[11], "bigCoins", UIManager._instance.chengjiuJiangliTili[11], "tili");
                break;
            case "1118":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[12]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[12]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[12], "bigCoins", UIManager._instance.chengjiuJiangliTili[12], "tili");
                break;
            case "1119":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[13]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[13]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[13], "bigCoins", UIManager._instance.chengjiuJiangliTili[13], "tili");
                break;
            case "1120":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[14]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[14]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[14], "bigCoins", UIManager._instance.chengjiuJiangliTili[14], "tili");
                break;
            case "1121":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[15]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[15]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[15], "bigCoins", UIManager._instance.chengjiuJiangliTili[15], "tili");
                break;
            case "1122":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[16]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[16]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[16], "bigCoins", UIManager._instance.chengjiuJiangliTili[16], "tili");
                break;
            case "1123":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[17]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[17]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[17], "bigCoins", UIManager._instance.chengjiuJiangliTili[17], "tili");
                break;
            case "1124":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[18]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[18]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[18], "bigCoins", UIManager._instance.chengjiuJiangliTili[18], "tili");
                break;
            case "1125":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[19]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[19]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[19], "bigCoins", UIManager._instance.chengjiuJiangliTili[19], "tili");
                break;
            case "1126":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[20]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[20]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[20], "bigCoins", UIManager._instance.chengjiuJiangliTili[20], "tili");
                break;
            case "1127":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[21]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[21]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[21], "bigCoins", UIManager._instance.chengjiuJiangliTili[21], "tili");
                break;
            case "1128":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[22]);
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + UIManager._instance.chengjiuJiangliTili[22]);
                ShowJiangli2(UIManager._instance.chengjiuJiangliCoin[22], "bigCoins", UIManager._instance.chengjiuJiangliTili[22], "tili");
                break;
            case "1129":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[23]);
                // From here to "1138" only coins are added; save key 1070 is left untouched.
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[23], "bigCoins");
                break;
            case "1130":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[24]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[24], "bigCoins");
                break;
            case "1131":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[25]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[25], "bigCoins");
                break;
            case "1132":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[26]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[26], "bigCoins");
                break;
            case "1133":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[27]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[27], "bigCoins");
                break;
            case "1134":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[28]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[28], "bigCoins");
                break;
            case "1135":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[29]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[29], "bigCoins");
                break;
            case "1136":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[30]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[30], "bigCoins");
                break;
            case "1137":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[31]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[31], "bigCoins");
                break;
            case "1138":
                GameManager.GetInstance().SetAllCoinNum(UIManager._instance.chengjiuJiangliCoin[32]);
                ShowJiangli(UIManager._instance.chengjiuJiangliCoin[32], "bigCoins");
                break;
            // Any other id, including null, grants and shows nothing.
            default:
                break;
        }
    }

    /// <summary>
    /// Keeps chengjiuZidian equal to the set of xunzhang buttons whose sprite is currently the
    /// claimable one. Once that set has stayed empty for more than 5 seconds of summed
    /// Time.deltaTime, it closes the xunzhang screen. It does nothing on other screens, and the
    /// timer only advances on calls, so it is meant to run once per frame.
    /// </summary>
    private void ZidongBack()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            // Every button is checked on each call, so a button whose sprite changes away is
            // dropped on the next call.
            for (int i = 0; i < xunzhangAllBtns.Length; i++)
            {
                if (xunzhangAllBtns[i].GetComponent<UISprite>().spriteName == "可领取")
                {
                    GameObject yiyouBtn;
                    // TryGetValue leaves yiyouBtn null for a missing key, so Add runs only for new
                    // names; Add on an existing key would throw.
                    chengjiuZidian.TryGetValue(xunzhangAllBtns[i].name, out yiyouBtn);
                    if(yiyouBtn==null)
                    chengjiuZidian.Add(xunzhangAllBtns[i].name, xunzhangAllBtns[i]);
                }
                else
                {
                    // Remove on a name that was never added just returns false, so unclaimable
                    // buttons need no prior check.
                    chengjiuZidian.Remove(xunzhangAllBtns[i].name);
                }
            }
            // The timer grows only while nothing is claimable; at 60 frames per second it passes 5
            // after a little over 300 frames.
            if (chengjiuZidian.Count == 0)
            {
                chengjiuTimer += Time.deltaTime;
                if(chengjiuTimer> 5)
                {
                    ClickXunZhangClose();
                    // Zeroing after the close means a later visit waits the full 5 seconds again.
                    chengjiuTimer = 0;
                }
            }
        }
    }
    /// <summary>
    /// One-shot form of the same close: it waits 5 seconds, then closes only if chengjiuZidian is
    /// empty at that moment. This coroutine does not check uitype itself.
    /// </summary>
    private IEnumerator Back()
    {
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 this wait never ends.
        yield return new WaitForSeconds(5);
        if(chengjiuZidian.Count==0)
        {
            ClickXunZhangClose();
        }
    }
    /// <summary>
    /// Arrow-key navigation for the fuwen screen. numbtnHeng picks a column from 0 to 3, and
    /// numbtnShu picks a row from 0 to 3. Columns 0 and 1 are scrolling lists whose buttons shift
    /// by 95 local units when the cursor pushes past the top or bottom row. Columns 2 and 3 each
    /// hold one target. After the keys are handled, this object is moved onto the chosen target.
    /// </summary>
    private void MoveForFuwen()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            // GetKeyDown is true only on the frame the key goes down, so holding a key moves just
            // one step.
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                // Up lowers the row in the list columns; in columns 2 and 3 it swaps between those
                // two columns at row 0.
                switch (numbtnHeng)
                {
                    case 0:
                        numbtnShu--;

                        // Pushing past row 0 scrolls every button in fuwenBtnArrays1 down by 95,
                        // wrapping any below -1330 back to 0. -1330 is 14 steps of 95, so the wrap
                        // spans 15 positions; a button at -1330 moves to -1425 and is reset to 0.
                        if (numbtnShu < 0)
                        {
                            numbtnShu = 0;
                            for (int i = 0; i < fuwenBtnArrays1.Length; i++)
                            {
                                fuwenBtnArrays1[i].transform.localPosition = fuwenBtnArrays1[i].transform.localPosition - new Vector3(0, 95, 0);
                                if (fuwenBtnArrays1[i].transform.localPosition.y < -1330)
                                {
                                    fuwenBtnArrays1[i].transform.localPosition = new Vector3(0, 0, 0);
                                }
                            }
                        }
                        break;
                    case 1:
                        numbtnShu--;
                        // Same scroll for fuwenBtnArrays2 with the wrap at -475, which is 5 steps
                        // and 6 positions: -475 becomes -570 and is reset to 0.
                        if (numbtnShu < 0)
                        {
                            numbtnShu = 0;
                            for (int i = 0; i < fuwenBtnArrays2.Length; i++)
                            {
                                fuwenBtnArrays2[i].transform.localPosition = fuwenBtnArrays2[i].transform.localPosition - new Vector3(0, 95, 0);
                                if (fuwenBtnArrays2[i].transform.localPosition.y < -475)
                                {
                                    fuwenBtnArrays2[i].transform.localPosition = new Vector3(0, 0, 0);
                                }
                            }
                        }
                        break;
                    case 2:
                        numbtnHeng = 3;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    case 3:
                        numbtnHeng = 2;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    default:
                        break;
                }
            }
            // Down raises the row up to 3 and then scrolls the list. From columns 2 and 3 it drops
            // to column 1 or 0 respectively, at row 0.
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                switch (numbtnHeng)
                {
                    case 0:
                        numbtnShu++;
                        // Past row 3, buttons move up by 95, and any above 0 wraps to -1330. This
                        // is the exact reverse of the Up wrap: a button at 0 goes to -1330 here,
                        // and back to 0 on the next Up.
                        if (numbtnShu > 3)
                        {
                            numbtnShu = 3;
                            for (int i = 0; i < fuwenBtnArrays1.Length; i++)
                            {
                                fuwenBtnArrays1[i].transform.localPosition = fuwenBtnArrays1[i].transform.localPosition + new Vector3(0, 95, 0);
                                if (fuwenBtnArrays1[i].transform.localPosition.y > 0)
                                {
                                    fuwenBtnArrays1[i].transform.localPosition = new Vector3(0, -1330, 0);
                                }
                            }
                        }
                        break;
                    case 1:
                        numbtnShu++;
                        // Same reverse scroll for fuwenBtnArrays2, wrapping to -475.
                        if (numbtnShu > 3)
                        {
                            numbtnShu = 3;
                            for (int i = 0; i < fuwenBtnArrays2.Length; i++)
                            {
                                fuwenBtnArrays2[i].transform.localPosition = fuwenBtnArrays2[i].transform.localPosition + new Vector3(0, 95, 0);
                                if (fuwenBtnArrays2[i].transform.localPosition.y > 0)
                                {
                                    fuwenBtnArrays2[i].transform.localPosition = new Vector3(0, -475, 0);
                                }
                            }
                        }
                        break;
                    case 2:
                        numbtnHeng = 1;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    case 3:
                        numbtnHeng = 0;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    default:
                        break;
                }
            }
            // Left and Right cycle the column through 0 to 3 with wrap-around, so Left from 0
            // gives 3 and Right from 3 gives 0. Both always reset the row to 0.
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                switch (numbtnHeng)
                {
                    case 0:
                        numbtnHeng = 3;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    case 1:
                        numbtnHeng = 0;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    case 2:
                        numbtnHeng = 1;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    case 3:
                        numbtnHeng = 2;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    default:
                        break;
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                switch (numbtnHeng)
                {
                    case 0:
                        numbtnHeng = 1;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    case 1:
                        numbtnHeng = 2;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    case 2:
                        numbtnHeng = 3;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    case 3:
                        numbtnHeng = 0;
                        numbtnShu = 0;
                        //回到第一位
                        break;
                    default:
                        break;
                }
            }
            // Placement runs on every call, not only on a key press. List columns use fixed
            // markers indexed by row, so the cursor stays put while buttons scroll under it.
            // fuwenBtnPos1Array and fuwenBtnPos2Array therefore need at least 4 entries. Any other
            // column value, such as the 4 set by ClickFuwenClose, leaves the cursor where it is.
            switch (numbtnHeng)
            {
                case 0:
                    transform.position = fuwenBtnPos1Array[numbtnShu].transform.position;
                    break;
                case 1:
                    transform.position = fuwenBtnPos2Array[numbtnShu].transform.position;
                    break;
                case 2:
                    // Column 2 takes element 1 and column 3 takes element 0, the reverse of the
                    // column numbers.
                    transform.position = fuwenBtnArrays3[1].transform.position;
                    break;
                case 3:
                    transform.position = fuwenBtnArrays3[0].transform.position;
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Confirm input for the fuwen screen. Nothing is accepted until publicTimer reaches 0.5. Each
    /// handler it calls resets publicTimer to 0 while on the fuwen screen, so a second press is
    /// ignored until the timer is back at 0.5.
    /// </summary>
    private void ClickAllFuwenBtn()
    {
        if (publicTimer >= 0.5f)
        {
            // Return and joystick button 0 act alike; collider_Name decides which handler runs.
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                // Matching is exact and case-sensitive on the collider's name; unlisted names do
                // nothing.
                switch (collider_Name)
                {
                    case "BtnFuwenAddCoin":
                        ClickFuwenCoin();
                        break;
                    case "BtnFuwenClose":
                        ClickFuwenClose();
                        break;
                    case "btn-jinbijiabei":
                        ClickFuwenJinbijiabei();
                        break;
                    case "btn-chujishesu":
                        ClickFuwenChujishesu();
                        break;
                    case "btn-chujihuoli":
                        ClickFuwenChujihuoli();
                        break;
                    case "btn-chujidanjia":
                        ClickFuwenChujidanjia();
                        break;
                    case "btn-mianfeidanyao":
                        ClickFuwenMianfeidanyao();
                        break;
                    case "btn-zhongjishesu":
                        ClickFuwenZhongjishesu();
                        break;
                    case "btn-zhongjihuoli":
                        ClickFuwenZhongjihuoli();
                        break;
                    case "btn-zhongjidanjuia":
                        ClickFuwenZhongjidanjia();
                        break;
                    case "btn-jinbicitie":
                        ClickFuwenCitie();
                        break;
                    case "btn-gaojishesu":
                        ClickFuwenGaojioshesu();
                        break;
                    case "btn-gaojihuoli":
                        ClickFuwenGaojihuoli();
                        break;
                    case "btn-gaojidanjia":
                        Gaojidanjia();
                        break;
                    case "btn-wangyuanjing":
                        ClickFuwenWangyuanjing();
                        break;
                    case "btn-saoleiqi":
                        ClickFuwenSaoleiqi();
                        break;
                    case "btn-jiasuqi":
                        ClickFuwenJiasuqi();
                        break;
                    case "btn-zhuangbei1":
                        ClickFuwenKong1();
                        break;
                    case "btn-zhuangbei2":
                        ClickFuwenKong2();
                        break;
                    case "btn-zhuangbei3":
                        ClickFuwenKong3();
                        break;
                    case "btn-zhuangbei4":
                        ClickFuwenKong4();
                        break;
                    case "btn-zhuangbei5":
                        ClickFuwenKong5();
                        break;
                    case "btn-zhuangbei6":
                        ClickFuwenKong6();
                        break;
                    default:
                        break;
                }
            }
            // Escape closes the screen, and it also waits for the 0.5 threshold.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                ClickFuwenClose();
            }
        }
    }
    #region 装备功能
    /// <summary>
    /// Buys or fits one rune. Its save key holds 0 while unowned, 1 while owned but not fitted, and
    /// 2 while fitted. At 0, a successful purchase moves it to 1. At 1, it goes into the first free
    /// slot. At 2, it only shows a notice. The slot keys "1098" to "1103" store _num, not the rune
    /// key. So _num must be the rune's 1-based position in dataFuwenID, because the Kong handlers
    /// map a slot back to its rune with dataFuwenID[num - 1].
    /// </summary>
    private void ZhuangBei(int _jiage, string _fuwenID, int _num)
    {
        // State 0 is a purchase. A balance equal to the price is enough: 2888 coins buy a 2888
        // rune and leave 0.
        if (FileData.GetInstance().LoadData(_fuwenID).num == 0)
        {
            if (GameManager.GetInstance().GetAllCoinNum() >= _jiage)
            {
                ShowTixing("购买成功");
                // The price is passed negated, since the same call adds rewards in Jiangli.
                GameManager.GetInstance().SetAllCoinNum(-_jiage);
                // The rune becomes 1, owned but not in a slot, so a second press is needed to fit
                // it.
                FileData.GetInstance().WriteData(_fuwenID, 1);
            }
            else
            {
                // With too few coins, the buy-coin screen opens at once through ClickFuwenCoin,
                // which still sees the fuwen screen as active.
                ShowTixing("金币不足");
                ClickFuwenCoin();
            }
        }
        else if (FileData.GetInstance().LoadData(_fuwenID).num == 1)
        {
            // State 1 tries slots in a fixed order and writes only the first match, so one press
            // fills at most one slot. Slots 1098 and 1099 need no unlock. Slots 1100 to 1103 are
            // used only when their unlock keys 1094 to 1097 hold 1.
            if (FileData.GetInstance().LoadData("1098").num == 0)
            {
                FileData.GetInstance().WriteData("1098", _num);
            }
            else if (FileData.GetInstance().LoadData("1099").num == 0)
            {
                FileData.GetInstance().WriteData("1099", _num);
            }
            else if (FileData.GetInstance().LoadData("1094").num == 1 && FileData.GetInstance().LoadData("1100").num == 0)
            {
                FileData.GetInstance().WriteData("1100", _num);
            }
            else if (FileData.GetInstance().LoadData("1095").num == 1 && FileData.GetInstance().LoadData("1101").num == 0)
            {
                FileData.GetInstance().WriteData("1101", _num);
            }
            else if (FileData.GetInstance().LoadData("1096").num == 1 && FileData.GetInstance().LoadData("1102").num == 0)
            {
                FileData.GetInstance().WriteData("1102", _num);
            }
            else if (FileData.GetInstance().LoadData("1097").num == 1 && FileData.GetInstance().LoadData("1103").num == 0)
            {
                FileData.GetInstance().WriteData("1103", _num);
            }
            else if (FileData.GetInstance().LoadData("1098").num > 0 && FileData.GetInstance().LoadData("1099").num > 0 && FileData.GetInstance().LoadData("1100").num > 0 && FileData.GetInstance().LoadData("1101").num > 0 && FileData.GetInstance().LoadData("1102").num > 0 && FileData.GetInstance().LoadData("1103").num > 0)
            {
                // All six slots hold a rune, so nothing is written.
                ShowTixing("装备槽全满，移除后可重新装备");//饰品槽已满
            }
            else
            {
                // Reached when some slot is empty but every empty one is locked, for example 1098
                // and 1099 filled while 1094 and 1100 are both 0. It stores the cursor row, opens
                // the tishiMenu screen, and sets showtishiFrom to 3 and buyType to daoju.
                // Switching uitype stops fuwen input while the prompt is up.
                daojujishuNum = numbtnShu;
                UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
                UIManager._instance.uitype = UIType.tishiMenu;

                ShowTishiForDaoju("是否购买装备槽");
                showtishiFrom = 3;
                buyType = BuyType.daoju;
            }
        }
        else if (FileData.GetInstance().LoadData(_fuwenID).num == 2)
        {
            // State 2 changes no keys; any other stored value matches no branch and the press has
            // no effect.
            ShowTixing("已装备");
        }
    }
    /// <summary>
    /// Opens the buyCoin screen with showBuyCoinFrom set to 8, then calls InItSelect. Moving uitype
    /// away from fuwen disables MoveForFuwen and the fuwen handlers while that screen is up.
    /// </summary>
    public void ClickFuwenCoin()
    {
        if(UIManager._instance.uitype==UIType.fuwen)
        {
            publicTimer = 0;

            showBuyCoinFrom = 8;
            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            UIManager._instance.uitype = UIType.buyCoin;

            InItSelect();
        }
    }
    /// <summary>
    /// Returns to gongnengMenu: it shows that menu with ShowOrHidePos, hides the fuwen screen and
    /// sets uitype. It then parks the cursor indices at 4 and 2; column 4 is outside MoveForFuwen's
    /// cases, but that method stops running once uitype has changed.
    /// </summary>
    public void ClickFuwenClose()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, true);
            UIManager._instance.ShowFuwen(false);
            UIManager._instance.uitype = UIType.gongnengMenu;
            numbtnHeng = 4;
            numbtnShu = 2;
        }
    }
    /// <summary>
    /// These Click handlers pass a price, the rune's save key, and its 1-based position in
    /// dataFuwenID to ZhuangBei. They do nothing unless the rune screen is active.
    /// </summary>
    public void ClickFuwenJinbijiabei()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;

            // Position 1 means fitting writes 1 into a slot, and the Kong handlers then read
            // dataFuwenID[0], which must be "1054".
            ZhuangBei(10000, "1054", 1);
        }
    }
    public void ClickFuwenChujishesu()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            // Prices are 2888, 6888 and 28000 across the chuji, zhongji and gaoji handlers;
            // changing one here affects only this button.
            ZhuangBei(2888, "1055", 2);
        }
    }
    public void ClickFuwenChujihuoli()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            // Positions do not follow key order: "1058" is position 3 while "1056" is position 6,
            // so dataFuwenID has to follow these positions.
            ZhuangBei(2888, "1058", 3);
        }
    }
    public void ClickFuwenChujidanjia()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(2888, "1061", 4);
        }
    }
    public void ClickFuwenMianfeidanyao()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            // 3000 coins; a balance of 2999 opens the buy-coin screen instead.
            ZhuangBei(3000, "1064", 5);
        }
    }
    public void ClickFuwenZhongjishesu()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(6888, "1056", 6);
        }
    }
    public void ClickFuwenZhongjihuoli()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(6888, "1059", 7);
        }
    }
    public void ClickFuwenZhongjidanjia()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(6888, "1062", 8);
        }
    }
    public void ClickFuwenCitie()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(6300, "1065", 9);
        }
    }
    public void ClickFuwenGaojioshesu()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            // 28000 coins; a balance of 27999 opens the buy-coin screen instead.
            ZhuangBei(28000, "1057", 10);
        }
    }
    public void ClickFuwenGaojihuoli()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(28000, "1060", 11);
        }
    }
    public void Gaojidanjia()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(28000, "1063", 12);
        }
    }
    public void ClickFuwenWangyuanjing()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            // The last three handlers each cost 10000 and use positions 13 to 15, so dataFuwenID
            // needs at least 15 entries.
            ZhuangBei(10000, "1066", 13);
        }
    }
    public void ClickFuwenSaoleiqi()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(10000, "1067", 14);
        }
    }
    public void ClickFuwenJiasuqi()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            ZhuangBei(10000, "1068", 15);
        }
    }
    #endregion
    /// <summary>
    /// Frees slot 1. The stored 1-based index selects the rune key in dataFuwenID, that rune goes
    /// back to 1 (owned but not fitted), and the slot is set to 0.
    /// </summary>
    public void ClickFuwenKong1()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            // A slot value of 0 means empty, and any value above 0 is a 1-based dataFuwenID
            // position; a stored 4 sets dataFuwenID[3] back to 1.
            if (FileData.GetInstance().LoadData("1098").num > 0)
            {
                // The rune is restored before the slot is cleared, because clearing first would
                // lose the index needed to find it.
                FileData.GetInstance().WriteData(dataFuwenID[FileData.GetInstance().LoadData("1098").num - 1], 1);
                FileData.GetInstance().WriteData("1098", 0);
            }
            else
            {
                ShowTixing("请先装备");
            }
        }
    }
    /// <summary>
    /// Same as ClickFuwenKong1 for slot 1099, which also needs no unlock.
    /// </summary>
    public void ClickFuwenKong2()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1099").num > 0)
            {
                FileData.GetInstance().WriteData(dataFuwenID[FileData.GetInstance().LoadData("1099").num - 1], 1);
                FileData.GetInstance().WriteData("1099", 0);
            }
            else
            {

                ShowTixing("请先装备");
            }
        }
    }
    /// <summary>
    /// Slot 1100 is locked while unlock key 1094 holds 0. A press then buys the unlock for 8800
    /// coins, with no notice on success. Once the key is 1, the same button frees the slot as
    /// ClickFuwenKong1 does. Buying and freeing never happen in one press.
    /// </summary>
    public void ClickFuwenKong3()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1094").num == 0)
            {
                if (GameManager.GetInstance().GetAllCoinNum() >= 8800)
                {
                    GameManager.GetInstance().SetAllCoinNum(-8800);
                    FileData.GetInstance().WriteData("1094", 1);
                }
                else
                {
                    ShowTixing("金币不足");
                    ClickFuwenCoin();
                }
            }
            else if (FileData.GetInstance().LoadData("1094").num == 1)
            {
                // With the unlock bought, a stored position such as 11 restores dataFuwenID[10] to
                // 1 and zeroes the slot.
                if (FileData.GetInstance().LoadData("1100").num > 0)
                {
                    FileData.GetInstance().WriteData(dataFuwenID[FileData.GetInstance().LoadData("1100").num - 1], 1);
                    FileData.GetInstance().WriteData("1100", 0);
                }
                else
                {
                    ShowTixing("请先装备");
                }
            }
        }
    }
    /// <summary>
    /// Same pattern for slot 1101 behind unlock key 1095, also at 8800 coins.
    /// </summary>
    public void ClickFuwenKong4()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1095").num == 0)
            {
                if (GameManager.GetInstance().GetAllCoinNum() >= 8800)
                {
                    GameManager.GetInstance().SetAllCoinNum(-8800);
                    FileData.GetInstance().WriteData("1095", 1);
                }
                else
                {
                    ShowTixing("金币不足");
                    ClickFuwenCoin();
                }
            }
            else if (FileData.GetInstance().LoadData("1095").num == 1)
            {
                if (FileData.GetInstance().LoadData("1101").num > 0)
                {
                    FileData.GetInstance().WriteData(dataFuwenID[FileData.GetInstance().LoadData("1101").num - 1], 1);
                    FileData.GetInstance().WriteData("1101", 0);
                }
                else
                {
                    ShowTixing("请先装备");
                }
            }
        }
    }
    /// <summary>
    /// Same pattern for slot 1102 behind unlock key 1096, priced at 28000 coins.
    /// </summary>
    public void ClickFuwenKong5()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            if (FileData.GetInstance().LoadData("1096").num == 0)
            {
                if (GameManager.GetInstance().GetAllCoinNum() >= 28000)
                {
                    GameManager.GetInstance().SetAllCoinNum(-28000);
                    FileData.GetInstance().WriteData("1096", 1);
                }
                else
                {
                    ShowTixing("金币不足");
                    ClickFuwenCoin();
                }
            }
            else if (FileData.GetInstance().LoadData("1096").num == 1)
            {
                if (FileData.GetInstance().LoadData("1102").num > 0)
                {
                    FileData.GetInstance().WriteData(dataFuwenID[FileData.GetInstance().LoadData("1102").num - 1], 1);
                    FileData.GetInstance().WriteData("1102", 0);
                }
                else
                {
                    ShowTixing("请先装备");
                }
            }
        }
    }
    /// <summary>
    /// Same pattern for slot 1103 behind unlock key 1097 at 28000 coins; it is the last slot
    /// ZhuangBei tries.
    /// </summary>
    public void ClickFuwenKong6()
    {
        if (UIManager._instance.uitype == UIType.fuwen)
        {
            publicTimer = 0;
            // An unlock value other than 0 or 1 matches neither branch, and the press does
            // nothing.
            if (FileData.GetInstance().LoadData("1097").num == 0)
            {
                if (GameManager.GetInstance().GetAllCoinNum() >= 28000)
                {
                    GameManager.GetInstance().SetAllCoinNum(-28000);
                    FileData.GetInstance().WriteData("1097", 1);
                }
                else
                {
                    ShowTixing("金币不足");
                    ClickFuwenCoin();
                }
            }
            else if (FileData.GetInstance().LoadData("1097").num == 1)
            {
                if (FileData.GetInstance().LoadData("1103").num > 0)
                {
                    FileData.GetInstance().WriteData(dataFuwenID[FileData.GetInstance().LoadData("1103").num - 1], 1);
                    FileData.GetInstance().WriteData("1103", 0);
                }
                else
                {
                    ShowTixing("请先装备");
                }
            }
        }
    }
}
