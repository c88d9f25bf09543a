/*
 * Holds shared game state in one lazily created instance: a currency unit, counters, purchase IDs,
 * a UI flag and a countdown. jishi is meant to be called repeatedly. While the stored value under
 * key "1070" is below 10, it counts down from 299 seconds and sets min and sec. Each time the
 * countdown reaches zero, it adds one to that stored value.
 */
using UnityEngine;

public class UI  {
    private static UI _instance;
    private string danwei = "元";
    private int qiandaoNum;
    private int startFrom;
    public float min;
    public float sec;
    public float shu;
    private  int shijian;
    private bool isJishiKaishi;
    private int fen=4;
    private string[] successBuyID = 
        {
            "PDTTQGS16122602",
            "PDTTQGS16122602",
            "PDTTQGS16122602",
            "PDTTQGS16122602",
            "PDTTQGS16122602",
            "PDTTQGS16122609",
            "", "", "", "", "", "", "", "", "", "", "", ""
        };
    private bool isUI = true;

    public static UI GetInstance()
    {
        if (_instance==null)
        {
            _instance = new UI();
        }
        return _instance;
    }

    public string Danwei
    {
        get{return danwei;}
    }

    public int QiandaoNum
    {
        get { return qiandaoNum; }
        set { qiandaoNum = value;}
    }


    public int StartFrom
    {
        get { return startFrom; }
        set { startFrom = value; }
    }

    public void jishi()
    {
        if (FileData.GetInstance().LoadData("1070").num < 10)
        {
            if (!isJishiKaishi)
            {
                shijian = (int)Time.fixedTime;
                isJishiKaishi = true;
            }
            min = fen;
            // Whole seconds elapsed since the countdown started are subtracted from 299; for
            // example, 59 seconds in, shu is 240, which gives min 4 and sec 0.
            shu = 299 - Mathf.Abs((int)Time.fixedTime - shijian);

            sec = (int)(shu % 60);
            min = (int)(shu / 60);

            // Reaching 0:00 ends the round, so the next call restarts the countdown from the
            // current time.
            if ((int)min == 0 && (int)sec == 0)
            {
                isJishiKaishi = false;
                FileData.GetInstance().WriteData("1070", FileData.GetInstance().LoadData("1070").num + 1);
            }
        }
        else
        {
            isJishiKaishi = false;
        }
    }

    public string[] SuccessBuyID
    {
        get { return successBuyID; }
    }

    public bool IsUI
    {
        get { return isUI; }
        set { isUI = value; }
    }
}
