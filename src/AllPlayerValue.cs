using UnityEngine;

/// <summary>
/// 玩家的数值, 每次都从存档算: 出战人物 1104, 出战船 1105, 玩家等级 1048, 武器等级 1036-1047,
/// 符文 1054-1068 (值为 2 才算装备). 符文的百分比就是符文界面写给玩家的数.
/// </summary>
public class AllPlayerValue {

	private static AllPlayerValue instance;

	public static AllPlayerValue GetInstance(){
		if(instance == null) {
			instance = new AllPlayerValue();
		}
		return instance;
	}

	//当前武器已打出的子弹数, 换武器时清零 (用 float, 弹药条按 (总数-已用)/总数 算出小数)
	public float ZDnowNum;

	private int Load(string _id){
		return FileData.GetInstance().LoadData(_id).num;
	}

	//符文已装备
	private bool IsZhuangbei(string _id){
		return Load(_id) == 2;
	}

	//金币加倍: 获得金币数量将变成双倍
	public bool fuwen_coinAdd{
		get{return IsZhuangbei("1054");}
	}

	//免费弹药: 每局获得一种免费弹药
	public bool fuwen_freeZD{
		get{return IsZhuangbei("1064");}
	}

	//加速器: 配备大油箱，加速更敏捷
	public bool fuwen_speedAdd{
		get{return IsZhuangbei("1068");}
	}

	//初级/中级/高级 三个符文: 10%/15%/20%, 装备几个加几个
	private float Jiacheng(string _chuji, string _zhongji, string _gaoji){
		float _add = 0;
		if(IsZhuangbei(_chuji)) _add += 0.10f;
		if(IsZhuangbei(_zhongji)) _add += 0.15f;
		if(IsZhuangbei(_gaoji)) _add += 0.20f;
		return _add;
	}

	/// <summary>
	/// 子弹伤害: 基础 10, 当前武器 (zidanType 1..12 → 1036..1047) 每升一级战力 +10%,
	/// 再乘火力符文 (1058 初级, 1059 中级, 1060 高级).
	/// </summary>
	public float GetPlayerDamage(){
		int _wuqiLv = Load((1035 + Mathf.Clamp(GameManager.GetInstance().zidanType, 1, 12)).ToString());
		return 10f * (1 + 0.1f * _wuqiLv) * (1 + Jiacheng("1058", "1059", "1060"));
	}

	/// <summary>
	/// 射程: 基础 6, 望远镜 (1066) 射程大幅增加, 加 50%.
	/// </summary>
	public float GetShootDistance(){
		return IsZhuangbei("1066") ? 6f * 1.5f : 6f;
	}

	/// <summary>
	/// 两发之间的秒数: GameManager.zidanCreatSpeed, 射速符文 (1055 初级, 1056 中级, 1057 高级)
	/// 提高射速, 间隔按比例缩短.
	/// </summary>
	public float GetShootSpeed(){
		return GameManager.GetInstance().zidanCreatSpeed / (1 + Jiacheng("1055", "1056", "1057"));
	}

	/// <summary>
	/// 满血: 基础 200, 出战人物 (1104, 1..8) 每往后一个 +20, 玩家等级 (1048) 每级 +10.
	/// </summary>
	public float ShowPlayerHp(){
		return 200f + 20f * Mathf.Clamp(Load("1104") - 1, 0, 7) + 10f * Load("1048");
	}

	/// <summary>
	/// 一种武器的弹药量: 基础 50, 弹夹符文 (1061 初级, 1062 中级, 1063 高级).
	/// </summary>
	public int ShowZdnum(){
		return (int)(50 * (1 + Jiacheng("1061", "1062", "1063")));
	}

	/// <summary>
	/// 船前进的速度: 基础 4, 出战船 (1105, 1..9) 每往后一个 +0.1, 加速器 +1 (与背景的 4 → 5 相同).
	/// </summary>
	public float moveSpeed{
		get{return 4f + 0.1f * Mathf.Clamp(Load("1105") - 1, 0, 8) + (fuwen_speedAdd ? 1f : 0f);}
	}
}
