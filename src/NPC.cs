using UnityEngine;

/// <summary>
/// An enemy. Its HP starts from NpcManager's table for the level or bounty stage; each hit takes
/// the damage off, and at 0 it drops its loot and is removed.
/// </summary>
public class NPC : MonoBehaviour {

	public NpcType npcType;
	public int HP;

	void Start () {
		//npc初始血量：炮兵、散兵、潜艇、飞机、水雷
		int[] hpIndex = {0, 1, 1, 1, 1, 1, 1, 2, 2, 3, 3, 3, 3, 4};
		HP = (int)NpcManager._instance.GetNpcHpArrays()[hpIndex[(int)npcType]];
	}

	void Update () {
		if(HP <= 0){
			NpcManager._instance.LoseGoods(transform.position);
			Destroy(gameObject);
		}
	}

	public void TakeDamage(float _damage){
		HP -= Mathf.CeilToInt(_damage);
	}
}
