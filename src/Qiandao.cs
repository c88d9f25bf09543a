/*
 * Runs a sign-in prize wheel. A marker object steps along the path objects on fixed updates,
 * slowing each lap, and stops on the box whose probability band holds the number Show draws. The
 * prize goes into stored data or the coin total and is announced on UI panel 6 by ShowJiangli,
 * which hides that panel again after one second. During the final lap, key 1075 is written, and
 * once it is set Update closes this screen after five seconds and returns to the function menu.
 * The wheel moves only after the public isCanMove is set true, since Start clears it.
 */
using UnityEngine;
using System.Collections;

public class Qiandao : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake, so it refers to the most recent instance to run Awake.
    /// </summary>
    public static Qiandao _instance;


    private UILabel jiangliLabel1;
    private UILabel jiangliLabel2;
    private UILabel jiangliLabel3;
    private UILabel jiangliLabel4;
    private UILabel jiangliLabel5;
    private UILabel allCoinLabel;

    /// <summary>
    /// isStart and isCanMove must both be true for the marker to move; landing on a prize clears
    /// both, ending the spin.
    /// </summary>
    private bool isStart = true;

    /// <summary>
    /// Stops assigned in the inspector; PanDuan handles indices 1 to 5, mapping index n to
    /// path[n-1].
    /// </summary>
    public GameObject[] path;
    public GameObject zhuandong;

    public bool isCanMove;
    private float timer = 0f;
    private int kuangIndex = 0;
    /// <summary>
    /// Counts completed laps; the wrap that brings it past 2 sets isThree.
    /// </summary>
    private int num;
    private float speed = 10;
    //中奖概率
    private float[] gailv;
    private int[] coinNum;

    /// <summary>
    /// Used instead of coinNum when key 1076 holds 1; each entry is double the matching coinNum
    /// entry.
    /// </summary>
    private int[] coinNumVIP;
    private float zidongBackTime = 0f;

    private bool isThree = false;
    private int jiangpin;

    private UISelect uiSelect;

    void Awake()
    {
        _instance = this;
        jiangliLabel1 = transform.Find("SpriteBg/Sprite1/coin/Label").GetComponent<UILabel>();
        jiangliLabel2 = transform.Find("SpriteBg/Sprite2/coin/Label").GetComponent<UILabel>();
        jiangliLabel3 = transform.Find("SpriteBg/Sprite3/coin/Label").GetComponent<UILabel>();
        jiangliLabel4 = transform.Find("SpriteBg/Sprite4/coin/Label").GetComponent<UILabel>();
        jiangliLabel5 = transform.Find("SpriteBg/Sprite5/coin/Label").GetComponent<UILabel>();
        // Looked up under the parent, so this object has to sit beside a Texture/Btn-AddCoin/Label
        // node.
        allCoinLabel = transform.parent.Find("Texture/Btn-AddCoin/Label").GetComponent<UILabel>();
    }
    // Use this for initialization
	void Start ()
    {
        // Found once here; ZidongBack later uses it to rebuild the menu selection.
        uiSelect = GameObject.Find("PanelSelect/GameObject").GetComponent<UISelect>();
        kuangIndex = 1;
        isCanMove = false;
        isStart = true;
        // timer starts at 1 so the first computed index is 1, the first path stop.
        timer = 1f;
        // With the value under key 1070 below 10, the whole band goes to box 4, so every draw
        // lands there. Otherwise the widths 35, 32, 1, 0, 32 give cumulative ranges 1-35, 36-67,
        // 68, none and 69-100.
        if (FileData.GetInstance().LoadData("1070").num < 10)
        {
            gailv = new float[] { 0, 0, 0, 100, 0 };
        }
        else
        {
            gailv = new float[] { 35, 32, 1, 0, 32 };
        }

        coinNum = new int[] { 1000, 2, 8000, 3, 2 };
        coinNumVIP = new int[] { 2000, 4, 16000, 6, 4 };
        ShowLabel();
	}

    void Update()
    {
        ZidongBack();
    }

    /// <summary>
    /// Movement runs in FixedUpdate, where Time.deltaTime returns the fixed step, so lap speed does
    /// not depend on frame rate.
    /// </summary>
    void FixedUpdate()
    {
        MoveKuang();
    }

    private void ShowLabel()
    {
        allCoinLabel.text = GameManager.GetInstance().GetAllCoinNum() + "";
    }

    public void Show()
    {
         
        // Random.Range with int bounds excludes the upper bound, so jiangpin is 1 to 100, matching
        // the 100-point bands.
        jiangpin = Random.Range(1, 101);
       
    }
    private void MoveKuang()
    {
        if (isCanMove && isStart)
        {
            // Example with a 0.02 s fixed step: 10 * 0.02 adds 0.2 per step, so the index advances
            // every five steps. Each lap then lowers speed by 2.5, to 7.5, 5 and finally 2.5.
            timer += Time.deltaTime * speed;
            kuangIndex = (int)timer;
            // The index passes path.Length only after the last stop, for example 6 with five
            // stops. The timer then resets to 1, and the third such wrap sets isThree, leaving the
            // final lap at speed 2.5.
            if (kuangIndex > path.Length)
            {
                timer = 1f;
                num++;
                if (num > 2)
                {
                    isThree = true;
                }
                speed -= 2.5f;
                 
            }
            PanDuan(kuangIndex);
        }
        // Called every fixed step, even while idle; its own guard keeps it inert until the final
        // lap.
        StopRotate(isThree, jiangpin,kuangIndex);
    }

    private void PanDuan(int _num)
    {
        switch (_num)
        {
            case 1:
                zhuandong.transform.position = path[0].transform.position;
                break;
            case 2:
                zhuandong.transform.position = path[1].transform.position;
                break;
            case 3:
                zhuandong.transform.position = path[2].transform.position;
                break;
            case 4:
                zhuandong.transform.position = path[3].transform.position;
                break;
            case 5:
                zhuandong.transform.position = path[4].transform.position;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// During the final lap, each step checks whether the marker's current box is the one whose
    /// cumulative band holds _jiangpin. Example with widths 35, 32, 1, 0, 32 and _jiangpin 50: 50
    /// &gt; 35 and 50 &lt;= 67, so the wheel stops the next time the index is 2.
    /// </summary>
    private void StopRotate(bool _isThree,int _jiangpin,int _kuangIndex)
    {
        if (_isThree && isCanMove && isStart)
        {

            // Written on each final-lap step until the stop; ZidongBack starts counting once this
            // key is nonzero.
            FileData.GetInstance().WriteData("1075",1);
            if (_kuangIndex == 1 && _jiangpin <= gailv[0])
            {
                //金币
                isCanMove = false;
                isStart = false; 
                UIManager._instance.ShowOrHideScal(6, true);
                // Coin prizes go through SetAllCoinNum, while the other prizes add to stored
                // counts under keys 1034, 1070 and 1033.
                if(FileData.GetInstance().LoadData("1076").num == 1)
                {
                    ShowJiangli(coinNumVIP[0], "bigCoins");
                    GameManager.GetInstance().SetAllCoinNum(coinNumVIP[0]);
                }
                else
                {
                    ShowJiangli(coinNum[0],"bigCoins");
                    GameManager.GetInstance().SetAllCoinNum(coinNum[0]);
                }
                ShowLabel();

            }
            if (_kuangIndex == 2 && _jiangpin > gailv[0] && _jiangpin <= gailv[0] + gailv[1])
            {
                //炸弹
                isCanMove = false;
                isStart = false;  
                UIManager._instance.ShowOrHideScal(6, true);
                UIManager._instance.ShowOrHideScal(6, true);
                if (FileData.GetInstance().LoadData("1076").num == 1)
                {
                    ShowJiangli(coinNumVIP[1], "zhadan");
                    FileData.GetInstance().WriteData("1034", FileData.GetInstance().LoadData("1034").num + coinNumVIP[1]);
                }
                else
                {
                    ShowJiangli(coinNum[1], "zhadan");
                    FileData.GetInstance().WriteData("1034", FileData.GetInstance().LoadData("1034").num + coinNum[1]);
                }
                ShowLabel();
            }
            if (_kuangIndex == 3 && _jiangpin > gailv[0] + gailv[1] && _jiangpin <= gailv[0] + gailv[1] + gailv[2])
            {
                //金币
                isCanMove = false;
                isStart = false;
                UIManager._instance.ShowOrHideScal(6, true);
                if (FileData.GetInstance().LoadData("1076").num == 1)
                {
                    ShowJiangli(coinNumVIP[2], "bigCoins");
                    GameManager.GetInstance().SetAllCoinNum(coinNumVIP[2]);
                }
                else
                {
                    ShowJiangli(coinNum[2], "bigCoins");
                    GameManager.GetInstance().SetAllCoinNum(coinNum[2]);
                }
                ShowLabel();

            }
            if (_kuangIndex == 4 && _jiangpin > gailv[0] + gailv[1] + gailv[2] && _jiangpin <= gailv[0] + gailv[1] + gailv[2] + gailv[3])
            {
                //体力
                isCanMove = false;
                isStart = false;
                UIManager._instance.ShowOrHideScal(6, true);
                if (FileData.GetInstance().LoadData("1076").num == 1)
                {
                    ShowJiangli(coinNumVIP[3], "tili");
                    // Adds to the same key Start compares with 10, so this prize can move later
                    // spins onto the other band table.
                    FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + coinNumVIP[3]);
                }
                else
                {
                    ShowJiangli(coinNum[3],"tili");
                    FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + coinNum[3]);
                }
             
                ShowLabel();

            }
            if (_kuangIndex == 5 && _jiangpin > gailv[0] + gailv[1] + gailv[2] + gailv[3] && _jiangpin <= gailv[0] + gailv[1] + gailv[2] + gailv[3] + gailv[4])
            {
                //护盾
                isCanMove = false;
                isStart = false;   
                UIManager._instance.ShowOrHideScal(6, true);
                 
                if (FileData.GetInstance().LoadData("1076").num == 1)
                {
                    ShowJiangli(coinNumVIP[4], "hudun");
                    FileData.GetInstance().WriteData("1033", FileData.GetInstance().LoadData("1033").num + coinNumVIP[4]);
                }
                else
                {
                    ShowJiangli(coinNum[4], "hudun");
                    FileData.GetInstance().WriteData("1033", FileData.GetInstance().LoadData("1033").num + coinNum[4]);
                }
                ShowLabel();
            }
        }
    }

    private void ZidongBack()
    {
        // The countdown advances only while this screen is current and resets after closing, so a
        // reopened screen counts from zero again.
        if (UIManager._instance.uitype == UIType.qiandao)
        {
            if (FileData.GetInstance().LoadData("1075").num != 0)
            {
                zidongBackTime += Time.deltaTime;
                // Five seconds of accumulated time close the sign-in screen, make the function
                // menu current and rebuild its selection.
                if (zidongBackTime >= 5f)
                {
                    UIManager._instance.ShowQiandao(false);
                    UIManager._instance.uitype = UIType.gongnengMenu;
                    uiSelect.InItSelect();
                    zidongBackTime = 0;
                }
            }
        }
    }

   /// <summary>
   /// Waits one second, then hides panel 6, closing the popup opened by either show method.
   /// </summary>
   private IEnumerator HideShowJiangli()
   {
        yield return new WaitForSeconds(1f);

        //关闭提示
        UIManager._instance.ShowOrHideScal(6, false);
   }

    /// <summary>
    /// Single-prize layout: the main label shows "x" plus the amount and the main sprite shows the
    /// prize, while both side slots are cleared so a previous two-prize popup leaves nothing
    /// behind.
    /// </summary>
    public void ShowJiangli(int _jiangliNum, string _jiangliSpriteName)
    {
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeLabel").GetComponent<UILabel>().text = "x" + _jiangliNum;
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeSprite").GetComponent<UISprite>().spriteName = _jiangliSpriteName;

        UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite1").GetComponent<UISprite>().spriteName = "";
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite2").GetComponent<UISprite>().spriteName = "";
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel1").GetComponent<UILabel>().text = "";
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel2").GetComponent<UILabel>().text = "";
        UIManager._instance.ShowOrHideScal(6, true);
        StartCoroutine(HideShowJiangli());
    }

    /// <summary>
    /// Two-prize layout, the inverse of ShowJiangli: it clears the main slot and fills both side
    /// slots, then shows panel 6 and schedules the same one-second hide.
    /// </summary>
    public void ShowJiangli2(int _jiangliNum1, string _jiangliSpriteName1, int _jiangliNum2, string _jiangliSpriteName2)
    {
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeLabel").GetComponent<UILabel>().text = "" ;
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg").transform.Find("huodeSprite").GetComponent<UISprite>().spriteName ="" ;

        UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite1").GetComponent<UISprite>().spriteName = _jiangliSpriteName1;
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeSprite2").GetComponent<UISprite>().spriteName = _jiangliSpriteName2;
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel1").GetComponent<UILabel>().text = "x" + _jiangliNum1;
        UIManager._instance.uiArrays[6].transform.Find("SpriteBg/huodeLabel2").GetComponent<UILabel>().text = "x" + _jiangliNum2;
        UIManager._instance.ShowOrHideScal(6, true);
        StartCoroutine(HideShowJiangli());
    }
}
