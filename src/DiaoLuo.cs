/*
 * A pickup drifts toward the player at 5 units per second while the game state is Play. When a
 * collider tagged Player or Ship enters its trigger, it applies the effect for its kind to
 * GameManager, Task or the player's HP, and then destroys itself.
 */
using UnityEngine;

/// <summary>
/// 掉落物 (Prefabs/diaoluo): 敌人死亡时由 NpcManager 生成. 游戏进行时飞向主角, 碰到主角或船就被拾取,
/// 加上它的东西后消失.
/// </summary>
public class DiaoLuo : MonoBehaviour {

	public DiaoLuoType diaoluoType;
	//子弹掉落的武器 (GameManager.zidanType)
	public int zidanType;

	void Update () {
		if(GameManager.GetInstance().game_State == GameManager.Game_State.Play){
			transform.position = Vector3.MoveTowards(transform.position, GameManager.GetInstance().Player.transform.position, 5 * Time.deltaTime);
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if(other.tag != "Player" && other.tag != "Ship"){
			return;
		}
		switch(diaoluoType){
		case DiaoLuoType.jinbi:
			GameManager.GetInstance().MomentCoinNum++;
			Task.Getinstance().shangjin_coinNum++;
			break;
		case DiaoLuoType.hudun:
			GameManager.GetInstance().HuDunNum = 1;
			break;
		case DiaoLuoType.xueliang:
			// Refills HP to the full value, which is computed fresh from the save.
			GameManager.GetInstance().Player.GetComponent<Player>().playerHP = AllPlayerValue.GetInstance().ShowPlayerHp();
			break;
		case DiaoLuoType.zidan:
			GameManager.GetInstance().zidanType = zidanType;
			// Zeroing the shot count makes the new weapon's ammo start full.
			AllPlayerValue.GetInstance().ZDnowNum = 0;
			break;
		case DiaoLuoType.chouma:
			Task.Getinstance().shangjin_choumaNum++;
			GameManager.GetInstance().AllChouma = 1;
			break;
		}
		Destroy(gameObject);
	}
}
