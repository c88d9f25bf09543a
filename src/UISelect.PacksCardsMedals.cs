/*
 * Drives keyboard navigation and button actions for three screens: the gift-pack store, the card
 * draw and the medal list. Each screen has a Move method and a Click...All method. The Move method
 * turns arrow keys into the shared cursor indices numbtnShu and numbtnHeng and moves this object
 * onto the selected button. The Click...All method, once publicTimer reaches 0.5, sends Enter to
 * the handler named by collider_Name and Escape to the close handler. The click handlers first
 * check UIManager._instance.uitype, so a press only acts on the current screen, and most of them
 * reset publicTimer. Progress is kept in FileData under string keys, and coin changes go through
 * GameManager.SetAllCoinNum.
 */
using UnityEngine;
using System.Collections;

public partial class UISelect : MonoBehaviour {

    #region 商店

    /// <summary>
    /// Opens the confirmation prompt for gift pack 1. It sets the purchase context (showtishiFrom
    /// 2, fromBtnNum 1, buyType stor1) and fills the prompt from storeSprite[0] and
    /// buyCoinLabel[8]. It then shows tishiMenu and makes it the current uitype, which stops every
    /// store handler here from reacting until uitype is store again. Packs 2 to 7 follow the same
    /// steps with storeSprite[N-1] and buyCoinLabel[N+7]; for pack 3 that is storeSprite[2] and
    /// buyCoinLabel[10].
    /// </summary>
    public void ClickStoreBuylibao1()
    {   
        if (UIManager._instance.uitype == UIType.store)
        {
            // Restarts publicTimer, which the Click...All methods compare against 0.5 before they
            // act on a key.
            publicTimer = 0;
            showtishiFrom = 2;
			fromBtnNum = 1;

            buyType = BuyType.stor1;
			ShowTishiLabel2(storeSprite[0], buyCoinLabel [8], "体力大礼包");
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
		}
	}

	public void ClickStoreBuylibao2()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            showtishiFrom = 2;
            fromBtnNum = 1;
            buyType = BuyType.stor2;
			ShowTishiLabel2(storeSprite[1],buyCoinLabel [9],"金币大礼包");
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
		}
	}

	public void ClickStoreBuylibao3()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            showtishiFrom = 2;
            fromBtnNum = 1;
            buyType = BuyType.stor3;
			ShowTishiLabel2(storeSprite[2],buyCoinLabel [10],"火力大礼包");
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
		}
	}

	public void ClickStoreBuylibao4()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            showtishiFrom = 2;
            fromBtnNum = 1;
            buyType = BuyType.stor4;
			ShowTishiLabel2(storeSprite[3],buyCoinLabel [11],"防护大礼包");
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
		}
        
	}

	public void ClickStoreBuylibao5()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            showtishiFrom = 2;
            fromBtnNum = 1;
			buyType = BuyType.stor5;
			ShowTishiLabel2(storeSprite[4],buyCoinLabel [12],"至尊礼包");
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
		}
	}

	public void ClickStoreBuylibao6()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            showtishiFrom = 2;
            fromBtnNum = 1;
			buyType = BuyType.stor6;
			ShowTishiLabel2(storeSprite[5],buyCoinLabel [13],"高级道具礼包");
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
		}
	}

	public void ClickStoreBuylibao7()
    {
        if (UIManager._instance.uitype == UIType.store)
        {
            publicTimer = 0;
            showtishiFrom = 2;
            fromBtnNum = 1;
			buyType = BuyType.stor7;
			ShowTishiLabel2(storeSprite[6],buyCoinLabel [14],"道具槽全解锁");
            UIManager._instance.ShowOrHideScal((int)UIType.tishiMenu, true);
            UIManager._instance.uitype = UIType.tishiMenu;
		}
	}

	#region 购买成功回调

	/// <summary>
	/// Grants pack 1. The reward panel shows 30 "tili" and 3000 "bigCoins", then the same amounts
	/// are applied: 30 is added to the saved count under key 1070 and 3000 is passed to
	/// SetAllCoinNum. The shown and applied amounts are written separately, so a change must update
	/// both.
	/// </summary>
	public void SuccessBuyStore1()
    {
        ShowJiangli2(30, "tili", 3000, "bigCoins");
        UIManager._instance.ShowOrHideScal(6, true);

        // Read-modify-write: the current value is loaded and 30 is added, so repeated purchases
        // accumulate rather than overwrite.
        FileData.GetInstance().WriteData("1070",FileData.GetInstance().LoadData("1070").num+30);
		GameManager.GetInstance ().SetAllCoinNum(3000);
	}

	/// <summary>
	/// Coins only: 12000 is shown and the same 12000 is passed to SetAllCoinNum.
	/// </summary>
	public void SuccessBuyStore2()
    {
        ShowJiangli(12000, "bigCoins");
        UIManager._instance.ShowOrHideScal(6, true);
		GameManager.GetInstance ().SetAllCoinNum (12000);
	}

	/// <summary>
	/// Same pattern as SuccessBuyStore1, with 20 added under key 1034 and 5000 coins.
	/// </summary>
	public void SuccessBuyStore3()
    {
        ShowJiangli2(20, "zhadan", 5000, "bigCoins");
        UIManager._instance.ShowOrHideScal(6, true);

		FileData.GetInstance ().WriteData ("1034", FileData.GetInstance ().LoadData ("1034").num + 20);
		GameManager.GetInstance ().SetAllCoinNum (5000);
	}

	/// <summary>
	/// Same pattern as SuccessBuyStore1, with 25 added under key 1033 and 2000 coins.
	/// </summary>
	public void SuccessBuyStore4()
    {
        ShowJiangli2(25, "hudun", 2000, "bigCoins");
        UIManager._instance.ShowOrHideScal(6, true);

		FileData.GetInstance ().WriteData ("1033", FileData.GetInstance ().LoadData ("1033").num + 25);
		GameManager.GetInstance ().SetAllCoinNum (2000);
	}

	/// <summary>
	/// Unlike packs 1 to 4, the panel is given only the pack name and sprite. Keys 1084 and 1092
	/// are set to 1 rather than incremented, so buying again leaves them at 1. SetAllCoinNum is
	/// passed 15000.
	/// </summary>
	public void SuccessBuyStore5()
    {
        ShowJiangli3("至尊礼包",storeSprite[4]);
        UIManager._instance.ShowOrHideScal(6, true);

        FileData.GetInstance().WriteData("1084",1);
		FileData.GetInstance ().WriteData ("1092", 1);
		GameManager.GetInstance ().SetAllCoinNum (15000);
	}

	/// <summary>
	/// Sets three keys to 1 and passes nothing to SetAllCoinNum.
	/// </summary>
	public void SuccessBuyStore6()
    {
        ShowJiangli3("高级道具礼包",storeSprite[5]);
        UIManager._instance.ShowOrHideScal(6, true);

		FileData.GetInstance ().WriteData ("1057", 1);
		FileData.GetInstance ().WriteData ("1060", 1);
		FileData.GetInstance ().WriteData ("1063", 1);
	}

	/// <summary>
	/// Sets seven keys to 1; as with packs 5 and 6 these are plain writes of 1, so a repeat
	/// purchase leaves the stored values as they were.
	/// </summary>
	public void SuccessBuyStore7()
    {
        ShowJiangli3("道具槽全解锁",storeSprite[6]);
        UIManager._instance.ShowOrHideScal(6, true);

		FileData.GetInstance ().WriteData ("1094", 1);
		FileData.GetInstance ().WriteData ("1095", 1);
		FileData.GetInstance ().WriteData ("1096", 1);
		FileData.GetInstance ().WriteData ("1097", 1);
		FileData.GetInstance ().WriteData ("1056", 1);
		FileData.GetInstance ().WriteData ("1059", 1);
		FileData.GetInstance ().WriteData ("1062", 1);
    }
	#endregion

	#endregion

	#region 翻牌
	/// <summary>
	/// Card screen cursor. Before a draw (isMopai false), numbtnShu alone selects one of the three
	/// cardsBtnArrays2 buttons. After a draw, numbtnShu picks a row and numbtnHeng a column: row 0
	/// is cardsBtnArrays2[0], row 1 is the four cards in cardsBtnArrays1, and row 2 is
	/// cardsBtnArrays2[1] or [2].
	/// </summary>
	private void MoveForPuke()
    {
        if (UIManager._instance.uitype == UIType.cards)
        {
			if (!UIManager._instance.isMopai)
            {
				// Up and Left step back, Down and Right step forward, wrapping within 0 to 2: from
				// 0, Up gives 2, and from 2, Down gives 0.
				if(Input.GetKeyDown(KeyCode.UpArrow)||Input.GetKeyDown(KeyCode.LeftArrow))
                {
					numbtnShu --;
					if(numbtnShu<0)
                    {
						numbtnShu = 2;
					}
				}

				if(Input.GetKeyDown(KeyCode.DownArrow)||Input.GetKeyDown(KeyCode.RightArrow))
                {
					numbtnShu ++;
					if(numbtnShu>2)
                    {
						numbtnShu = 0;
					}
				}

				this.transform.position = cardsBtnArrays2 [numbtnShu].transform.position;
			}
			else
            {
				
				// In the drawn layout Up moves forward through the rows, the opposite of the
				// undrawn layout. Every row change puts numbtnHeng back to 0, so a column from the
				// four-card row can't carry into the two-button row; for example, column 3 becomes
				// 0 on reaching row 2.
				if(Input.GetKeyDown(KeyCode.UpArrow))
                {
					numbtnShu ++;
					if(numbtnShu>2)
                    {
						numbtnShu = 0;
					}

					switch(numbtnShu)
                    {
					case 0:
					case 1:
					case 2:
						numbtnHeng = 0;
						break;
					}
				}

				if(Input.GetKeyDown(KeyCode.DownArrow))
                {
					numbtnShu --;
					if(numbtnShu<0)
                    {
						numbtnShu = 2;
					}

					switch(numbtnShu)
                    {
					case 0:
					case 1:
					case 2:
						numbtnHeng = 0;
						break;
					}
				}

				// Left from row 0 jumps to the card row. In row 1 it wraps the column over 0 to 3
				// and in row 2 over 0 to 1, so column 0 becomes 3 or 1 respectively.
				if(Input.GetKeyDown(KeyCode.LeftArrow))
                {
					switch(numbtnShu)
                    {
					case 0:
						numbtnShu = 1;
						numbtnHeng = 0;
						break;
					case 1:
						numbtnHeng --;
						if(numbtnHeng <0)
                        {
							numbtnHeng = 3;
						}
						break;
					case 2:
						numbtnHeng --;
						if(numbtnHeng<0)
                        {
							numbtnHeng = 1;
						}
						break;
					}
				}

				// Right from row 0 jumps to row 2. In rows 1 and 2 it wraps forward, so column 3
				// in the card row becomes 0 and column 1 in row 2 becomes 0.
				if(Input.GetKeyDown(KeyCode.RightArrow))
                {
					switch(numbtnShu)
                    {
					case 0:
						numbtnShu = 2;
						numbtnHeng = 0;
						break;
					case 1:
						numbtnHeng ++;
						if(numbtnHeng >3)
                        {
							numbtnHeng = 0;
						}
						break;
					case 2:
						numbtnHeng ++;
						if(numbtnHeng >1)
                        {
							numbtnHeng = 0;
						}
						break;
					}
				}
				
				// Row 2 holds two buttons, so columns 0 and 1 map to cardsBtnArrays2[1] and [2]
				// rather than using the column as the index directly.
				switch(numbtnShu)
                {
				case 0:
					this.transform.position = cardsBtnArrays2[0].transform.position;
					break;
				case 1:
					this.transform.position = cardsBtnArrays1[numbtnHeng].transform.position;
					break;
				case 2:
					if(numbtnHeng ==0)
                    {
						this.transform.position = cardsBtnArrays2[1].transform.position;
					}
					if(numbtnHeng ==1)
                    {
						this.transform.position = cardsBtnArrays2[2].transform.position;
					}
					break;
				}
			}

			//判断位置
			if(UIManager._instance.isHaveMoPai && UIManager._instance.isCardHaveLingqu == false && UIManager._instance.isXipai == false)
            {
				// Started on every call while isHaveMoPai is true and isCardHaveLingqu and isXipai
				// are false. dingwei decides after its delay whether the cursor actually moves.
				StartCoroutine(dingwei());
			}
		}
	}

	/// <summary>
	/// Waits one second, then moves the cursor to the card row once per draw. isDingweiPai stops
	/// repeats, and SuccessMopai clears it for the next draw.
	/// </summary>
	IEnumerator dingwei()
    {
		yield return new WaitForSeconds(1f);
		if(UIManager._instance.isCardHaveLingqu == false && isDingweiPai ==false)
        {
			numbtnShu = 1;
			isDingweiPai = true;
		}
	}
	
	/// <summary>
	/// Enter or keypad Enter runs the handler named by collider_Name, and Escape runs
	/// ClickCardClose, but only once publicTimer has reached 0.5. The handlers set it back to 0, so
	/// a single press can't set off a second action straight after. An unmatched name does nothing.
	/// </summary>
	private void ClickCardsAllbtn()
    {
        //限制点击
		if(publicTimer >=0.5f)
        {
			if(Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
				switch(collider_Name)
                {
				case "btnCardmo":
					ClickCardMopai();
					break;
				case "btnCardCoin":
					ClickCardCoin();
					break;
				case "btnCardClose":
					ClickCardClose();
					break;
				case "card11":
					ClickCardcard1();
					break;
				case "card22":
					ClickCardcard2();
					break;
				case "card33":
					ClickCardcard3();
					break;
				case "card44":
					ClickCardcard4();
					break;
				}
			}
			if(Input.GetKeyDown(KeyCode.Escape))
            {
				ClickCardClose();
			}
		}
	}

	/// <summary>
	/// Starts a drawn-card round. The flags switch MoveForPuke to the row-and-column layout and
	/// make ClickCardMopai refuse another draw while isHaveMoPai stays true. Clearing isDingweiPai
	/// lets dingwei place the cursor once for this draw.
	/// </summary>
	private void SuccessMopai()
    {
		UIManager._instance.isMopai = true;
		UIManager._instance.isXipai = true;
		UIManager._instance.isHaveMoPai = true;
		UIManager._instance.isCardHaveLingqu = false;
		isDingweiPai = false;

        // Key 1072 is only raised from 0 to 1 here, so later draws leave it unchanged.
        if (FileData.GetInstance().LoadData("1072").num == 0)
        {
            FileData.GetInstance().WriteData("1072", 1);
        }
	}
	
	/// <summary>
	/// Pays for a draw from the free count under key 1106 first, and spends 1000 coins only when
	/// that count is 0. With fewer than 1000 coins it shows the notice and opens the coin purchase
	/// screen through ClickCardCoin, whose uitype check still passes because nothing here has
	/// changed uitype. Nothing happens while a previous draw is pending (isHaveMoPai).
	/// </summary>
	public void ClickCardMopai()
    {
		if(UIManager._instance.uitype == UIType.cards)
        {
			publicTimer =0;

			if(!UIManager._instance.isHaveMoPai)
            {
				if(FileData.GetInstance().LoadData("1106").num >0)
                {
					SuccessMopai();
					// The free-draw count is reduced only after SuccessMopai, and only while it is
					// above 0, so it never goes negative.
					FileData.GetInstance().WriteData("1106",FileData.GetInstance().LoadData("1106").num-1);
				}
                else
                {
					if(GameManager.GetInstance().GetAllCoinNum() >= 1000)
                    {
						if(!UIManager._instance.isHaveMoPai)
                        {
							SuccessMopai();
							// The store rewards pass positive amounts to this same call; here it
							// gets -1000, after the check above ensured at least 1000 coins.
							GameManager.GetInstance().SetAllCoinNum(-1000);

						}
                    }
					else
                    {
						ShowTixing("金币不足");
						ClickCardCoin();
					}
				}
            }

		}
	}
	
	/// <summary>
	/// showBuyCoinFrom 7 marks the card screen as the source, where ClickXunZhangCoin uses 6. The
	/// coin screen is made the current uitype before InItSelect runs.
	/// </summary>
	public void ClickCardCoin()
    {
        if (UIManager._instance.uitype == UIType.cards)
        {
            publicTimer = 0;
            showBuyCoinFrom = 7;


            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            UIManager._instance.uitype = UIType.buyCoin;
            InItSelect();
        }
	}
	
	/// <summary>
	/// Leaves the card screen for gongnengMenu only while IsCanCloseCard is false. Each card pick
	/// sets it true, so after a pick this does nothing, including the publicTimer reset. The cursor
	/// is set to row 2, column 2 for the menu being returned to.
	/// </summary>
	public void ClickCardClose()
    {
        if (UIManager._instance.uitype == UIType.cards)
        {
            if (!UIManager._instance.IsCanCloseCard)
            {
                publicTimer = 0;
                UIManager._instance.ShowPuke(false);
                UIManager._instance.ShowOrHidePos((int)UIType.gongnengMenu, true);
                UIManager._instance.uitype = UIType.gongnengMenu;

                numbtnHeng = 2;
                numbtnShu = 2;
            }
		}
	}
	
	/// <summary>
	/// Picking a card sets isMopai false, which returns MoveForPuke to the three-button layout. It
	/// also sets this card's isSelectCard flag and blocks ClickCardClose through IsCanCloseCard.
	/// Cards 2 to 4 differ only in which isSelectCard flag they set.
	/// </summary>
	public void ClickCardcard1()
    {
        if (UIManager._instance.uitype == UIType.cards)
        {
            publicTimer = 0;
            InItSelect();
            UIManager._instance.isMopai = false;
            UIManager._instance.isSelectCard1 = true;
            UIManager._instance.IsCanCloseCard = true;
		}
	}

	public void ClickCardcard2()
    {
        if (UIManager._instance.uitype == UIType.cards)
        {
            publicTimer = 0;
            InItSelect();
            UIManager._instance.isMopai = false;
            UIManager._instance.isSelectCard2 = true;
            UIManager._instance.IsCanCloseCard = true;
		}
	}

	public void ClickCardcard3()
    {
        if (UIManager._instance.uitype == UIType.cards)
        {
            publicTimer = 0;
            InItSelect();
            UIManager._instance.isMopai = false;
            UIManager._instance.isSelectCard3 = true;
            UIManager._instance.IsCanCloseCard = true;
		}
	}

	public void ClickCardcard4()
    {
        if (UIManager._instance.uitype == UIType.cards)
        {
            publicTimer = 0;
            InItSelect();
            UIManager._instance.isMopai = false;
            UIManager._instance.isSelectCard4 = true;
            UIManager._instance.IsCanCloseCard = true;
		}
	}
	#endregion

	#region 勋章
	/// <summary>
	/// Medal list cursor. numbtnHeng picks the area: 0 is the scrolling list, 1 and 2 are the two
	/// fixed buttons in xunzhangBtnArrays2. In the list, numbtnShu is the visible row (0 to 4) and
	/// xunzhangJishu is the absolute medal index (0 to 31).
	/// </summary>
	private void MoveForXunzhang()
    {
		if(UIManager._instance.uitype ==UIType.xunzhang)
        {
			// Up in the list moves one row back. At visible row 0 the list shifts down 100 units
			// to bring the previous medal into view, and at medal 0 the cursor leaves the list for
			// area 2. The moves keep the list shifted up by xunzhangJishu minus numbtnShu rows;
			// for medal 10 on row 4 that is 6 rows, or 600 units.
			if(Input.GetKeyDown(KeyCode.UpArrow))
            {
				switch(numbtnHeng)
                {
				case 0:
					numbtnShu -- ;
					xunzhangJishu--;


					if(numbtnShu <0)
                    {
						numbtnShu = 0;
						if(xunzhangJishu >=0)
                        {
							for(int i=0;i<xunzhangAllBtns.Length;i++)
                            {
								xunzhangAllBtns[i].transform.localPosition-=new Vector3(0,100,0);
							}
						}
                        else
                        {
							// The cursor leaves from medal 0 only when the list is at its home
							// position, so resetting the index to 0 keeps it consistent with the
							// list.
							numbtnHeng = 2;
							numbtnShu = 0;
							xunzhangJishu = 0;
						}
					}
					if(xunzhangJishu<0)
                    {
						xunzhangJishu = 0;
					}
					break;
				case 1:
					// From either fixed button, Up returns to the first list row and medal 0.
					numbtnHeng =0;
					numbtnShu = 0;
					xunzhangJishu = 0;
					break;
				case 2:
					numbtnHeng = 0;
					numbtnShu = 0;
					xunzhangJishu = 0;
					break;
				}
			}
			
			if(Input.GetKeyDown(KeyCode.DownArrow))
            {
				switch(numbtnHeng)
                {
				case 0:
					numbtnShu ++;
					xunzhangJishu++;
					
					
					// Once the cursor passes the fifth visible row it stays on row 4 and the whole
					// list shifts up one row of 100 units instead. Scrolling stops once the last
					// medal (index 31) is on row 4, and the index then stays at 31.
					if(numbtnShu >4)
                    {
						numbtnShu = 4;
						if(xunzhangJishu < 32)
                        {
							for(int i=0;i<xunzhangAllBtns.Length;i++)
                            {
								xunzhangAllBtns[i].transform.localPosition+=new Vector3(0,100,0);
							}
						}
					}
					if(xunzhangJishu >31)
                    {
						xunzhangJishu = 31;
					}
					break;
				// Down goes from area 1 into the list at medal 0, and from area 2 to area 1.
				case 1:
					numbtnHeng =0;
					numbtnShu = 0;
					xunzhangJishu = 0;
					break;
				case 2:
					numbtnHeng = 1;
					numbtnShu = 0;
					xunzhangJishu = 0;
					break;
				}
			}
			
			// Inside the list, Left and Right behave exactly like Up and Down; on the fixed
			// buttons they toggle between areas 1 and 2.
			if(Input.GetKeyDown(KeyCode.LeftArrow))
            {
				switch(numbtnHeng)
                {
				case 0:
					numbtnShu -- ;
					xunzhangJishu--;
					
					
					if(numbtnShu <0)
                    {
						numbtnShu = 0;
						if(xunzhangJishu >=0)
                        {
							for(int i=0;i<xunzhangAllBtns.Length;i++)
                            {
								xunzhangAllBtns[i].transform.localPosition-=new Vector3(0,100,0);
							}
						}
                        else
                        {
							numbtnHeng = 2;
							numbtnShu = 0;
							xunzhangJishu = 0;
						}
					}
					if(xunzhangJishu<0)
                    {
						xunzhangJishu = 0;
					}
					break;
				case 1:
					numbtnHeng =2;
					numbtnShu = 0;
					xunzhangJishu = 0;
					break;
				case 2:
					numbtnHeng = 1;
					numbtnShu = 0;
					xunzhangJishu = 0;
					break;
				}
			}

			if(Input.GetKeyDown(KeyCode.RightArrow))
            {
				switch(numbtnHeng)
                {
				case 0:
					numbtnShu ++;
					xunzhangJishu++;
					
					
					if(numbtnShu >4)
                    {
						numbtnShu = 4;
						if(xunzhangJishu < 32)
                        {
							for(int i=0;i<xunzhangAllBtns.Length;i++)
                            {
								xunzhangAllBtns[i].transform.localPosition+=new Vector3(0,100,0);
							}
						}
					}
					if(xunzhangJishu >31)
                    {
						xunzhangJishu = 31;
					}
					break;
				case 1:
					numbtnHeng =2;
					numbtnShu = 0;
					xunzhangJishu = 0;
					break;
				case 2:
					numbtnHeng = 1;
					numbtnShu = 0;
					xunzhangJishu = 0;
					break;
				}
			}

			// Area 1 sits on xunzhangBtnArrays2[1] and area 2 on xunzhangBtnArrays2[0]. In the
			// list the cursor follows the visible row, not the medal index.
			switch(numbtnHeng)
            {
			case 0:
				this.transform.position = xunzhangBtnArrays1[numbtnShu].transform.position;
				break;
			case 1:
				this.transform.position = xunzhangBtnArrays2[1].transform.position;
				break;
			case 2:
				this.transform.position = xunzhangBtnArrays2[0].transform.position;
				break;
			}
			
			//下一页提示
			if(xunzhangJishu >=31)
            {
				// Looked up by path on each call, so uiArrays[17] must have a child at
				// Texture/Sprite carrying a UISprite.
				UIManager._instance.uiArrays[17].transform.Find("Texture/Sprite").GetComponent<UISprite>().enabled= false;
			}
            else if(xunzhangJishu < 28)
            {
				UIManager._instance.uiArrays[17].transform.Find("Texture/Sprite").GetComponent<UISprite>().enabled= true;
			}
		}
	}
	
	/// <summary>
	/// Same gate and dispatch as ClickCardsAllbtn. Names BtnXunzhang1 to BtnXunzhang32 map to the
	/// 32 medal handlers, and an unmatched name does nothing.
	/// </summary>
	private void ClickXunzhangAllBtn()
    {
		if(publicTimer >=0.5f)
        {
			if(Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
				switch(collider_Name)
                {
				case "btnXunzhangCoin":
					ClickXunZhangCoin();
					break;
				case "btnXunzhangClose":
					ClickXunZhangClose();
					break;

				case "BtnXunzhang1":
					ClickXunZhangBtn1();
					break;

				case "BtnXunzhang2":
					ClickXunZhangBtn2();
					break;

				case "BtnXunzhang3":
					ClickXunZhangBtn3();
					break;

				case "BtnXunzhang4":
					ClickXunZhangBtn4();
					break;

				case "BtnXunzhang5":
					ClickXunZhangBtn5();
					break;

				case "BtnXunzhang6":
					ClickXunZhangBtn6();
					break;

				case "BtnXunzhang7":
					ClickXunZhangBtn7();
					break;

				case "BtnXunzhang8":
					ClickXunZhangBtn8();
					break;

				case "BtnXunzhang9":
					ClickXunZhangBtn9();
					break;

				case "BtnXunzhang10":
					ClickXunZhangBtn10();
					break;

				case "BtnXunzhang11":
					ClickXunZhangBtn11();
					break;

				case "BtnXunzhang12":
					ClickXunZhangBtn12();
					break;

				case "BtnXunzhang13":
					ClickXunZhangBtn13();
					break;

				case "BtnXunzhang14":
					ClickXunZhangBtn14();
					break;

				case "BtnXunzhang15":
					ClickXunZhangBtn15();
					break;

				case "BtnXunzhang16":
					ClickXunZhangBtn16();
					break;

				case "BtnXunzhang17":
					ClickXunZhangBtn17();
					break;

				case "BtnXunzhang18":
					ClickXunZhangBtn18();
					break;

				case "BtnXunzhang19":
					ClickXunZhangBtn19();
					break;

				case "BtnXunzhang20":
					ClickXunZhangBtn20();
					break;

				case "BtnXunzhang21":
					ClickXunZhangBtn21();
					break;

				case "BtnXunzhang22":
					ClickXunZhangBtn22();
					break;

				case "BtnXunzhang23":
					ClickXunZhangBtn23();
					break;

				case "BtnXunzhang24":
					ClickXunZhangBtn24();
					break;

				case "BtnXunzhang25":
					ClickXunZhangBtn25();
					break;

				case "BtnXunzhang26":
					ClickXunZhangBtn26();
					break;

				case "BtnXunzhang27":
					ClickXunZhangBtn27();
					break;

				case "BtnXunzhang28":
					ClickXunZhangBtn28();
					break;

				case "BtnXunzhang29":
					ClickXunZhangBtn29();
					break;

				case "BtnXunzhang30":
					ClickXunZhangBtn30();
					break;

				case "BtnXunzhang31":
					ClickXunZhangBtn31();
					break;

				case "BtnXunzhang32":
					ClickXunZhangBtn32();
					break;

				}
			}
			if(Input.GetKeyDown(KeyCode.Escape))
            {
				ClickXunZhangClose();
			}
		}
	}

	
	/// <summary>
	/// Opens the coin purchase screen with showBuyCoinFrom 6, marking the medal screen as the
	/// source.
	/// </summary>
	public void ClickXunZhangCoin()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            showBuyCoinFrom = 6;

            UIManager._instance.ShowOrHideScal((int)UIType.buyCoin, true);
            UIManager._instance.uitype = UIType.buyCoin;
            InItSelect();
        }
	}
	
	/// <summary>
	/// Besides hiding the medal screen, this puts every list button back at its home position, row
	/// i at y = -i × 100, and resets xunzhangJishu, so the next visit starts unscrolled. numbtnShu
	/// 2 and numbtnHeng 1 place the cursor for gongnengMenu.
	/// </summary>
	public void ClickXunZhangClose()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            UIManager._instance.ShowXunzhang(false);
            UIManager._instance.uitype = UIType.gongnengMenu;

            numbtnShu = 2;
            numbtnHeng = 1;
            xunzhangJishu = 0;

            for (int i = 0; i < xunzhangAllBtns.Length; i++)
            {
                xunzhangAllBtns[i].transform.localPosition = new Vector3(0, -i * 100, 0);
            }
		}
	}
	
	/// <summary>
	/// Medal button N checks key 1106 + N, so button 1 uses 1107 and button 32 uses 1138.
	/// </summary>
	public void ClickXunZhangBtn1()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1107");
		}
	}
	
	public void ClickXunZhangBtn2()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1108");
		}
	}
	
	public void ClickXunZhangBtn3()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1109");
		}
	}

	public void ClickXunZhangBtn4()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1110");
		}
	}
	
	public void ClickXunZhangBtn5()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1111");
		}
	}

	public void ClickXunZhangBtn6()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1112");
		}
	}
	
	public void ClickXunZhangBtn7()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1113");
		}
	}
	
	public void ClickXunZhangBtn8()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1114");
		}
	}

	public void ClickXunZhangBtn9()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1115");
		}
	}

	public void ClickXunZhangBtn10()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1116");
		}
	}
	
	public void ClickXunZhangBtn11()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1117");
		}
	}
	
	public void ClickXunZhangBtn12()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1118");
		}
	}
	
	public void ClickXunZhangBtn13()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1119");
		}
	}

	public void ClickXunZhangBtn14()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1120");
		}
	}
	
	public void ClickXunZhangBtn15()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1121");
		}
	}
	
	public void ClickXunZhangBtn16()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1122");
		}
	}
	
	public void ClickXunZhangBtn17()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1123");
		}
	}
	
	public void ClickXunZhangBtn18()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1124");
		}
	}

	public void ClickXunZhangBtn19()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1125");
		}
	}

	public void ClickXunZhangBtn20()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1126");
		}
	}
	
	public void ClickXunZhangBtn21()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1127");
		}
	}
	
	public void ClickXunZhangBtn22()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1128");
		}
	}
	
	public void ClickXunZhangBtn23()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1129");
		}
	}
	
	public void ClickXunZhangBtn24()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1130");
		}
	}

	public void ClickXunZhangBtn25()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1131");
		}
	}

	public void ClickXunZhangBtn26()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1132");
		}
	}
	
	public void ClickXunZhangBtn27()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1133");
		}
	}
	
	public void ClickXunZhangBtn28()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1134");
		}
	}
	
	public void ClickXunZhangBtn29()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1135");
		}
	}
	
	public void ClickXunZhangBtn30()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1136");
		}
	}
	
	public void ClickXunZhangBtn31()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1137");
		}
	}
	
	public void ClickXunZhangBtn32()
    {
        if (UIManager._instance.uitype == UIType.xunzhang)
        {
            publicTimer = 0;
            Panduan("1138");
		}
	}
	
	/// <summary>
	/// Reads the medal state stored under _id. A value of 0 shows the not-finished notice. A value
	/// of 1 grants the reward through Jiangli and then stores 2, so a second press shows the
	/// already-claimed notice instead of granting again. Any other value does nothing.
	/// </summary>
	private void Panduan(string _id)
    {
		if(FileData.GetInstance().LoadData(_id).num ==0)
        {
			ShowTixing("未完成");
		}
        else if(FileData.GetInstance().LoadData(_id).num ==1)
        {
			Jiangli(_id);
			FileData.GetInstance().WriteData(_id,2);
		}
        else if(FileData.GetInstance().LoadData(_id).num ==2)
        {
			ShowTixing("已领取");
		}
	}
	#endregion
}
