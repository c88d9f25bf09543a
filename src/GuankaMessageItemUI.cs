/*
 * Fills a level-info panel. Awake caches its labels and OK sprites by path. Show picks which of
 * two task groups is visible from the current game type and writes their task texts and completion
 * markers, and Update keeps the coin total current. Task texts come from the Task singleton and
 * completion flags from TaskManager, so the panel shows whatever those hold at the moment Show
 * runs.
 */
using UnityEngine;

public class GuankaMessageItemUI : MonoBehaviour
{

    /// <summary>
    /// Coin total label, rewritten every frame by Update whichever task group is shown.
    /// </summary>
    private UILabel coinLabel;

    /// <summary>
    /// The gaunka widget holds the level number and three star tasks; the shangjin widget holds
    /// four tasks, each with an OK sprite.
    /// </summary>
    private UIWidget guankaWidget;
    private UILabel guankaLevel;
    private UILabel guankaTask0;
    private UILabel guankaTask1;
    private UILabel guankaTask2;

    private UIWidget shangjinWidget;
    private UILabel shangjinTask1;
    private UISprite ok1sprite;
    private UILabel shangjinTask2;
    private UISprite ok2sprite;
    private UILabel shangjinTask3;
    private UISprite ok3sprite;
    private UILabel shangjinTask4;
    private UISprite ok4sprite;

    void Awake()
    {
         coinLabel = transform.Find("TextureBg/BtnLVAddCoin/Label").GetComponent<UILabel>();
         guankaWidget = transform.Find("taskBg/gaunka").GetComponent<UIWidget>();
         guankaLevel = transform.Find("taskBg/gaunka/NowLevelBg/Label").GetComponent<UILabel>();
         guankaTask0 = transform.Find("taskBg/gaunka/star1/Label").GetComponent<UILabel>();
         guankaTask1 = transform.Find("taskBg/gaunka/star2/Label").GetComponent<UILabel>();
         guankaTask2 = transform.Find("taskBg/gaunka/star3/Label").GetComponent<UILabel>();
         shangjinWidget= transform.Find("taskBg/shangjin").GetComponent<UIWidget>();
         shangjinTask1 = transform.Find("taskBg/shangjin/task1/Label").GetComponent<UILabel>();
         ok1sprite = transform.Find("taskBg/shangjin/task1/Sprite").GetComponent<UISprite>();
         shangjinTask2 = transform.Find("taskBg/shangjin/task2/Label").GetComponent<UILabel>();
         ok2sprite = transform.Find("taskBg/shangjin/task2/Sprite").GetComponent<UISprite>();
         shangjinTask3 = transform.Find("taskBg/shangjin/task3/Label").GetComponent<UILabel>();
         ok3sprite = transform.Find("taskBg/shangjin/task3/Sprite").GetComponent<UISprite>();
         shangjinTask4 = transform.Find("taskBg/shangjin/task4/Label").GetComponent<UILabel>();
         ok4sprite = transform.Find("taskBg/shangjin/task4/Sprite").GetComponent<UISprite>();

    }
	// Use this for initialization
	void Start ()
    {
        Show();
	}

    /// <summary>
    /// Unity calls OnEnable before Start on the first activation, so Show runs twice then; later
    /// activations refresh only through this path.
    /// </summary>
    void OnEnable()
    {
        Start();
    }
	


    void Update()
    {
        //金币显示
        coinLabel.text = GameManager.GetInstance().GetAllCoinNum() + "";
    }

    public void Show()
    {
        // Visibility is switched through alpha, not activation, so both groups stay active. A game
        // type other than these two leaves the previous alphas in place.
        if (GameManager.GetInstance().game_Type == GameManager.Game_Type.GuanKa)
        {
            // The level number is written only in GuanKa mode; in ShangJin mode the label keeps
            // its old text.
            guankaLevel.text = UIManager._instance.NowLevel + "";
            guankaWidget.alpha = 1;
            shangjinWidget.alpha = 0;
        }
        else if (GameManager.GetInstance().game_Type == GameManager.Game_Type.ShangJin)
        {
            guankaWidget.alpha = 0;
            shangjinWidget.alpha = 1;
        }

        // Both groups' texts are filled whatever the mode, so either group shows current text once
        // made visible. The first star text is fixed, while stars 2 and 3 ask Task for labels 1
        // and 2.
        guankaTask0.text = "胜利完成关卡";
        guankaTask1.text = Task.Getinstance().LevelTaskLabel(1);
        guankaTask2.text = Task.Getinstance().LevelTaskLabel(2);

        shangjinTask1.text = Task.Getinstance().ShangjinTaskLabel(1);
        shangjinTask2.text = Task.Getinstance().ShangjinTaskLabel(2);
        shangjinTask3.text = Task.Getinstance().ShangjinTaskLabel(3);
        shangjinTask4.text = Task.Getinstance().ShangjinTaskLabel(4);

        // Each OK sprite mirrors its TaskManager flag: enabled when true, disabled otherwise.
        if (TaskManager._instance.isFinishshangjinTask1 == true)
        {
            ok1sprite.enabled = true;
        }
        else
        {
            ok1sprite.enabled = false;
        }
        if (TaskManager._instance.isFinishshangjinTask2 == true)
        {
            ok2sprite.enabled = true;
        }
        else
        {
            ok2sprite.enabled = false;
        }
        if (TaskManager._instance.isFinishshangjinTask3 == true)
        {
            ok3sprite.enabled = true;
        }
        else
        {
            ok3sprite.enabled = false;
        }
        if (TaskManager._instance.isFinishshangjinTask4 == true)
        {
            ok4sprite.enabled = true;
        }
        else
        {
            ok4sprite.enabled = false;
        }
    }
}
