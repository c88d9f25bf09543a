/*
 * Shows or hides a lock sprite over an icon by tubiaoType. Two types are never locked; every other
 * type looks up its own FileData record and shows the lock only while that record's num is 0. The
 * check runs every frame, so an unlock appears without any notice from other code.
 */
using UnityEngine;

public class TubiaoItemUI : MonoBehaviour {
    public TubiaoType tubiaoType;
    /// <summary>
    /// This is the child named "Sprite"; Awake must find it, or every Update throws.
    /// </summary>
    UISprite suo;
	// Use this for initialization
    void Awake()
    {
        suo = transform.Find("Sprite").GetComponent<UISprite>();
    }
	// Update is called once per frame
	void Update () {
        // Polls storage every frame, so each icon calls LoadData once per frame.
        ShowSuo();
	}

    void ShowSuo()
    {
        switch (tubiaoType)
        {
            // "diaosi" here and "qiting" below are never locked; they match the two cases that
            // NowUse saves without an unlock check.
            case TubiaoType.diaosi:
                suo.enabled = false;
                break;
            case TubiaoType.zhongjiezhe:
                Show(ID.id1079);
                break;
            case TubiaoType.lieyanmeigui:
                Show(ID.id1080);
                break;
            case TubiaoType.chaoheiTejing:
                Show(ID.id1081);
                break;
            case TubiaoType.wuxingDuizhang:
                Show(ID.id1082);
                break;
            case TubiaoType.haidaoNvwang:
                Show(ID.id1083);
                break;
            case TubiaoType.xingjigongzhu:
                Show(ID.id1084);
                break;
            case TubiaoType.jemas:
                Show(ID.id1085);
                break;
            case TubiaoType.qiting:
                suo.enabled = false;
                break;
            case TubiaoType.gaosuting:
                Show(ID.id1086);
                break;
            case TubiaoType.xunluoting:
                Show(ID.id1087);
                break;
            case TubiaoType.heiwuzi:
                Show(ID.id1088);
                break;
            case TubiaoType.haishenhao:
                Show(ID.id1089);
                break;
            case TubiaoType.hema:
                Show(ID.id1090);
                break;
            case TubiaoType.tianting:
                Show(ID.id1091);
                break;
            case TubiaoType.shayu:
                Show(ID.id1092);
                break;
            case TubiaoType.xingjizhanjian:
                Show(ID.id1093);
                break;
            // An unlisted type keeps whatever lock state the sprite already has.
            default:
                break;
        }
    }

    /// <summary>
    /// Only 0 counts as locked, so a record of 2 looks unlocked here. NowUse, however, saves a
    /// choice only when the record is exactly 1.
    /// </summary>
    void Show(string _id)
    {
        if (FileData.GetInstance().LoadData(_id).num == 0)
        {
            suo.enabled = true;
        }
        else
        {
            suo.enabled = false;
        }
        
    }
}
