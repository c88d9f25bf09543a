/*
 * Moves a character or ship preview when a trigger collider enters, and saves that choice.
 * OnTriggerEnter stores the entering object's name and calls show, which matches the name against
 * fixed strings. For a ship it moves and re-skins the preview; for a player it sets the UIplayer's
 * playerID. In both cases it writes the choice to FileData under id1105 (ship) or id1104 (player).
 * Start must run before any trigger fires, because it looks up the preview objects under
 * UIManager._instance.uiArrays[14] at "renwubg/NowUseShip". Each instance handles only the kind
 * set by useType, and the other kind's references stay null.
 */
using UnityEngine;

public class NowUse : MonoBehaviour {
    public enum UseType
    {
        Player,
        Ship,
    }
    /// <summary>
    /// Picks which references Start looks up and which switch show runs; a Player instance never
    /// touches the ship preview.
    /// </summary>
    public UseType useType = UseType.Player;
    /// <summary>
    /// show indexes ships from 0 to 8, so this array needs at least nine sprites or a matching
    /// trigger throws IndexOutOfRangeException.
    /// </summary>
    public Sprite[] ships;
    public Sprite[] players;

    /// <summary>
    /// Holds the name of the last collider that entered; show compares it against fixed case
    /// strings, so renaming a trigger object breaks the match silently.
    /// </summary>
    string collider_NamePlayer;
    string collider_NameShip;
    /// <summary>
    /// ship and shipObj come from the same child object: one is used for its sprite, the other for
    /// its local position.
    /// </summary>
    SpriteRenderer ship;
    UIplayer uiPlayer;
    GameObject shipObj;
    /// <summary>
    /// Set to the matched case name; an unknown name leaves the previous value in place.
    /// </summary>
    public string nowUsePlayer;
    public string nowUseShip;

    void Awake()
    {
        
    }
	// Use this for initialization
	void Start () {
        if (useType == UseType.Player)
        {
            // Transform.Find returns null when the path is missing, so GetComponent would then
            // throw and the instance would never work.
            uiPlayer = UIManager._instance.uiArrays[14].transform.Find("renwubg/NowUseShip/NowUsePlayer").GetComponent<UIplayer>();
        }
        if (useType == UseType.Ship)
        {
            ship = UIManager._instance.uiArrays[14].transform.Find("renwubg/NowUseShip").GetComponent<SpriteRenderer>();
            shipObj = UIManager._instance.uiArrays[14].transform.Find("renwubg/NowUseShip").gameObject;
        }
	}
	
	// Update is called once per frame
	void Update () {
        if (UIManager._instance.uitype == UIType.guankaMessage)
        {

        }
	}

    /// <summary>
    /// The preview changes whether or not the item is unlocked; only the saved value is gated. For
    /// example, a collider named "hema" moves the preview to (-0.2, 1) and shows ships[0]. It then
    /// saves 2 to id1105 only if the shipID[0] record has num 1. Every gated ship and player case
    /// saves its shipID or playerID index plus 2.
    /// </summary>
    void show()
    {
        if (useType==UseType.Ship)
        {
            switch (collider_NameShip)
            {
                // Saves 1 without any unlock check, unlike the other ship cases.
                case "qiting":
                    shipObj.transform.localPosition = new Vector2(0.1f, 0.5f);
                    ship.sprite = ships[3];
                    nowUseShip = "qiting";
                    FileData.GetInstance().WriteData(ID.id1105, 1);
                    break;
                case "hema":
                    shipObj.transform.localPosition = new Vector2(-0.2f, 1f);
                    ship.sprite = ships[0];
                    nowUseShip = "hema";
                    SetNowUseShip(UIManager._instance.shipID[0], 2);
                    break;
                case "qianting":
                    shipObj.transform.localPosition = new Vector2(0.0f, 0.8f);
                    ship.sprite = ships[1];
                    nowUseShip = "qianting";
                    SetNowUseShip(UIManager._instance.shipID[7], 9);
                    break;
                case "kuaiting":
                    shipObj.transform.localPosition = new Vector2(0.0f, 0.6f);
                    ship.sprite = ships[2];
                    nowUseShip = "kuaiting";
                    SetNowUseShip(UIManager._instance.shipID[3], 5);
                    break;
                case "haishen":
                    shipObj.transform.localPosition = new Vector2(0.3f, 0.5f);
                    ship.sprite = ships[4];
                    nowUseShip = "haishen";
                    SetNowUseShip(UIManager._instance.shipID[5], 7);
                    break;
                case "heiwuzei":
                    shipObj.transform.localPosition = new Vector2(	0.1f, 0.6f);
                    ship.sprite = ships[5];
                    nowUseShip = "heiwuzei";
                    SetNowUseShip(UIManager._instance.shipID[2], 4);
                    break;
                case "xingjizhanjian":
                    shipObj.transform.localPosition = new Vector2(0.1f, 0.7f);
                    ship.sprite = ships[6];
                    nowUseShip = "xingjizhanjian";
                    SetNowUseShip(UIManager._instance.shipID[4], 6);
                    break;
                case "xunluo":
                    shipObj.transform.localPosition = new Vector2(-0.3f, 0.5f);
                    ship.sprite = ships[7];
                    nowUseShip = "xunluo";
                    SetNowUseShip(UIManager._instance.shipID[1], 3);
                    break;
                case "shayu":
                    shipObj.transform.localPosition = new Vector2(0.4f, 0.7f);
                    ship.sprite = ships[8];
                    nowUseShip = "shayu";
                    SetNowUseShip(UIManager._instance.shipID[6], 8);
                    break;
                // An unknown name changes nothing.
                default:
                    break;
            }
        }
        if (useType == UseType.Player)
        {
            switch (collider_NamePlayer)
            {
                case "jemas":
                    uiPlayer.playerID = 8;
                    nowUsePlayer = "jemas";
                    SetNowUsePlayer(UIManager._instance.playerID[6], 8);
                    break;
                case "zhognjiezhe":
                    uiPlayer.playerID = 2;
                    nowUsePlayer = "zhognjiezhe";
                    SetNowUsePlayer(UIManager._instance.playerID[0], 2);
                    break;
                case "meigui":
                    uiPlayer.playerID = 3;
                    nowUsePlayer = "meigui";
                    SetNowUsePlayer(UIManager._instance.playerID[1], 3);
                    break;
                // Saves 1 to id1104 without an unlock check, like "qiting" for ships.
                case "diaosi":
                    uiPlayer.playerID = 1;
                    nowUsePlayer = "diaosi";
                    FileData.GetInstance().WriteData(ID.id1104, 1);
                    break;
                case "chaohei":
                    uiPlayer.playerID = 4;
                    nowUsePlayer = "chaohei";
                    SetNowUsePlayer(UIManager._instance.playerID[2], 4);
                    break;
                case "haidao":
                    uiPlayer.playerID = 6;
                    nowUsePlayer = "haidao";
                    SetNowUsePlayer(UIManager._instance.playerID[4], 6);
                    break;
                case "gongzhu":
                    uiPlayer.playerID = 7;
                    nowUsePlayer = "gongzhu";
                    SetNowUsePlayer(UIManager._instance.playerID[5], 7);
                    break;
                case "duizhang":
                    uiPlayer.playerID = 5;
                    nowUsePlayer = "duizhang";
                    SetNowUsePlayer(UIManager._instance.playerID[3], 5);
                    break;
                default:
                    break;
            }
        }
            
    }

    /// <summary>
    /// Saves only when the record equals exactly 1; any other value leaves id1105 at whatever it
    /// held before.
    /// </summary>
    void SetNowUseShip(string _id, int _useId)
    {
        if (FileData.GetInstance().LoadData(_id).num == 1)
        {
            FileData.GetInstance().WriteData(ID.id1105, _useId);
        }
    }

    /// <summary>
    /// Same rule as SetNowUseShip, but it writes to id1104.
    /// </summary>
    void SetNowUsePlayer(string _id, int _useId)
    {
        if (FileData.GetInstance().LoadData(_id).num == 1)
        {
            FileData.GetInstance().WriteData(ID.id1104, _useId);
        }
    }
    /// <summary>
    /// This is the 3D physics callback, so it needs 3D colliders with one set as a trigger;
    /// re-entering the same object runs show and the save again.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        if (useType == UseType.Player)
        {
            collider_NamePlayer = other.name;
        }
        if (useType == UseType.Ship)
        {
            collider_NameShip = other.name;
        }
        show();
    }

    
}
