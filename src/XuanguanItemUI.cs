/*
 * Fills one level-select tile with a lock, zero to three stars and its level number, chosen by
 * levelType. Level n reads its lock from level n-1's record and its stars from its own record, so
 * earning a star on one level unlocks the next. Level 1 is never locked. The tile refreshes on
 * Start and every time it is re-enabled.
 */
using UnityEngine;

public class XuanguanItemUI : MonoBehaviour {

    public LevelType levelType;
    /// <summary>
    /// The children "Sprite", "star1" to "star3" and "Label" must exist under this object, or Awake
    /// throws.
    /// </summary>
    UISprite suo;
    UISprite levelStar1;
    UISprite levelStar2;
    UISprite levelStar3;
    UILabel levelNum;
    
	// Use this for initialization
	void Awake () {
        suo=transform.Find("Sprite").GetComponent<UISprite>();
        levelStar1 = transform.Find("star1").GetComponent<UISprite>();
        levelStar2 = transform.Find("star2").GetComponent<UISprite>();
        levelStar3 = transform.Find("star3").GetComponent<UISprite>();
        levelNum = transform.Find("Label").GetComponent<UILabel>();
	}
	
    void Start()
    {
        Show();
    }
    /// <summary>
    /// Unity calls OnEnable before the first Start, so Show runs twice on first activation and once
    /// on each later activation. Awake has already run by then, so the references are set.
    /// </summary>
    void OnEnable()
    {
        Start();
    }
	void Update () {
	}

    void Show()
    {
        // Case aN uses Suo(ID.id(1000+N-1)), Star(ID.id(1000+N)) and Level(N). For a5, the lock
        // comes from id1004, the stars from id1005, and the label shows "5". The default case
        // leaves the tile as built in the scene.
        switch (levelType)
        {
            case LevelType.a1:
                suo.enabled = false;
                Star(ID.id1001);
                Level(1);
                break;
            case LevelType.a2:
                Suo(ID.id1001);
                Star(ID.id1002);
                Level(2);
                break;
            case LevelType.a3:
                Suo(ID.id1002);
                Star(ID.id1003);
                Level(3);
                break;
            case LevelType.a4:
                Suo(ID.id1003);
                Star(ID.id1004);
                Level(4);
                break;
            case LevelType.a5:
                Suo(ID.id1004);
                Star(ID.id1005);
                Level(5);
                break;
            case LevelType.a6:
                Suo(ID.id1005);
                Star(ID.id1006);
                Level(6);
                break;
            case LevelType.a7:
                Suo(ID.id1006);
                Star(ID.id1007);
                Level(7);
                break;
            case LevelType.a8:
                Suo(ID.id1007);
                Star(ID.id1008);
                Level(8);
                break;
            case LevelType.a9:
                Suo(ID.id1008);
                Star(ID.id1009);
                Level(9);
                break;
            case LevelType.a10:
                Suo(ID.id1009);
                Star(ID.id1010);
                Level(10);
                break;
            case LevelType.a11:
                Suo(ID.id1010);
                Star(ID.id1011);
                Level(11);
                break;
            case LevelType.a12:
                Suo(ID.id1011);
                Star(ID.id1012);
                Level(12);
                break;
            case LevelType.a13:
                Suo(ID.id1012);
                Star(ID.id1013);
                Level(13);
                break;
            case LevelType.a14:
                Suo(ID.id1013);
                Star(ID.id1014);
                Level(14);
                break;
            case LevelType.a15:
                Suo(ID.id1014);
                Star(ID.id1015);
                Level(15);
                break;
            case LevelType.a16:
                Suo(ID.id1015);
                Star(ID.id1016);
                Level(16);
                break;
            case LevelType.a17:
                Suo(ID.id1016);
                Star(ID.id1017);
                Level(17);
                break;
            case LevelType.a18:
                Suo(ID.id1017);
                Star(ID.id1018);
                Level(18);
                break;
            case LevelType.a19:
                Suo(ID.id1018);
                Star(ID.id1019);
                Level(19);
                break;
            case LevelType.a20:
                Suo(ID.id1019);
                Star(ID.id1020);
                Level(20);
                break;
            case LevelType.a21:
                Suo(ID.id1020);
                Star(ID.id1021);
                Level(21);
                break;
            case LevelType.a22:
                Suo(ID.id1021);
                Star(ID.id1022);
                Level(22);
                break;
            case LevelType.a23:
                Suo(ID.id1022);
                Star(ID.id1023);
                Level(23);
                break;
            case LevelType.a24:
                Suo(ID.id1023);
                Star(ID.id1024);
                Level(24);
                break;
            case LevelType.a25:
                Suo(ID.id1024);
                Star(ID.id1025);
                Level(25);
                break;
            case LevelType.a26:
                Suo(ID.id1025);
                Star(ID.id1026);
                Level(26);
                break;
            case LevelType.a27:
                Suo(ID.id1026);
                Star(ID.id1027);
                Level(27);
                break;
            case LevelType.a28:
                Suo(ID.id1027);
                Star(ID.id1028);
                Level(28);
                break;
            case LevelType.a29:
                Suo(ID.id1028);
                Star(ID.id1029);
                Level(29);
                break;
            case LevelType.a30:
                Suo(ID.id1029);
                Star(ID.id1030);
                Level(30);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// A value of 0 to 3 enables exactly that many stars, starting from star1. Any other value
    /// leaves the stars as they were, which can carry stale state across re-enables.
    /// </summary>
    void Star(string _id)
    {
        switch (FileData.GetInstance().LoadData(_id).num)
        {
            case 0:
                levelStar1.enabled = false;
                levelStar2.enabled = false;
                levelStar3.enabled = false;
                break;
            case 1:
                levelStar1.enabled = true;
                levelStar2.enabled = false;
                levelStar3.enabled = false;
                break;
            case 2:
                levelStar1.enabled = true;
                levelStar2.enabled = true;
                levelStar3.enabled = false;
                break;
            case 3:
                levelStar1.enabled = true;
                levelStar2.enabled = true;
                levelStar3.enabled = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The previous level's record counts as cleared when it is above 0. For a3, a record of 1 in
    /// id1002 hides the lock, while 0 or a negative value shows it.
    /// </summary>
    void Suo(string _id)
    {
        

        if (FileData.GetInstance().LoadData(_id).num>0)
        {
            suo.enabled = false;
        }
        else
        {
            suo.enabled = true;
        }
    }

    void Level(int _num)
    {
        // Concatenating with "" turns the int into its decimal text, so 12 becomes "12".
        levelNum.text = _num + "";
    }
}
