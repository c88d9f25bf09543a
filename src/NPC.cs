using UnityEngine;

/// <summary>
/// An enemy. Its HP starts from NpcManager's table for the level or bounty stage; each hit takes
/// the damage off, and at 0 it drops its loot and is removed. While the run plays it fires its
/// kind's shot every shootInterval seconds.
/// </summary>
public class NPC : MonoBehaviour {

	public NpcType npcType;
	public int HP;
	public float shootInterval = 6f;
	private float shootTimer;

	void Start () {
		//npc初始血量：炮兵、散兵、潜艇、飞机、水雷
		int[] hpIndex = {0, 1, 1, 1, 1, 1, 1, 2, 2, 3, 3, 3, 3, 4};
		HP = (int)NpcManager._instance.GetNpcHpArrays()[hpIndex[(int)npcType]];
	}

	void Update () {
		if(HP <= 0){
			NpcManager._instance.LoseGoods(transform.position);
			//美元飞机另掉钱
			if(npcType == NpcType.m){
				NpcManager._instance.LoseMoney(transform.position);
			}
			Destroy(gameObject);
			return;
		}
		if(GameManager.GetInstance().game_State == GameManager.Game_State.Play){
			shootTimer += Time.deltaTime;
			if(shootTimer >= shootInterval){
				shootTimer -= shootInterval;
				Shoot();
			}
		}
	}

	//开火：炮兵打迫击炮，散兵朝主角开枪，潜艇、扫射机、美元机、轰炸机各打各的弹
	void Shoot(){
		Transform _shootPoint = transform.Find("shootPoint");
		switch(npcType){
		case NpcType.a:
			ZiDanManager._instance.ShowNpcPaijiPaoShoot(_shootPoint);
			break;
		case NpcType.b:
		case NpcType.c:
		case NpcType.d:
		case NpcType.e:
		case NpcType.f:
			GameObject _player = GameManager.GetInstance().Player;
			float _angle = MySelfTools.GetInstance().GetAngle(gameObject, _player);
			_shootPoint.eulerAngles = new Vector3(0, 0, transform.position.x <= _player.transform.position.x ? -_angle : 180 + _angle);
			ZiDanManager._instance.ShowNpcPangShoot(_shootPoint);
			break;
		case NpcType.h:
		case NpcType.i:
			ZiDanManager._instance.CreatQiantingZD(_shootPoint);
			break;
		case NpcType.j:
			ZiDanManager._instance.CreatFlyZD1(_shootPoint);
			break;
		case NpcType.m:
			ZiDanManager._instance.CreatFlyZD2(_shootPoint);
			break;
		case NpcType.k:
			ZiDanManager._instance.CreatFlyZD3(_shootPoint);
			break;
		}
	}

	public void TakeDamage(float _damage){
		HP -= Mathf.CeilToInt(_damage);
	}
}
