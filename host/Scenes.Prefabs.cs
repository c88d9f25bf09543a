using System.Reflection;
using UnityEngine;

/// <summary>
/// What each prefab of the play scene carries, set up once on the placeholder that every copy is
/// made from, as worked out from the code that uses the copies: the project scripts with the
/// serialized fields they read, the tag the code looks for and a trigger box. Blank art stays blank.
/// </summary>
public static partial class Scenes
{
	static bool prefabsReady;

	static GameObject Prefab(string path, string tag)
	{
		GameObject prefab = Resources.Load<GameObject>(path);
		prefab.tag = tag;
		prefab.AddComponent<BoxCollider2D>().isTrigger = true;
		return prefab;
	}

	/// <summary>A bullet: ZiDan of its type and speed (units a second along the way its type moves).</summary>
	static void Shot(string name, ZiDanType type, float speed, string tag)
	{
		ZiDan shot = Prefab("Prefabs/zidan/player/" + name, tag).AddComponent<ZiDan>();
		shot.zidanType = type;
		shot.moveSpeed = speed;
	}

	static Transform[] Points(Transform parent, string name, int count)
	{
		Transform[] points = new Transform[count];
		for (int i = 0; i < count; i++) points[i] = parent.Find(name + (i + 1));
		return points;
	}

	static void Prefabs()
	{
		if (prefabsReady) return;
		prefabsReady = true;

		// The boats, in PlayerManager's order of shipType; only the fish-eating one (h) has a box.
		string[] ships = { "Ship1qi", "Ship2he", "Ship3xun", "Ship4hei", "Ship5gao", "Ship6xing", "Ship7hai", "Ship8sha", "Ship9tian" };
		for (int i = 0; i < ships.Length; i++)
		{
			GameObject ship = Resources.Load<GameObject>("Prefabs/Ship/" + ships[i]);
			ship.tag = "Ship";
			ship.AddComponent<PlayerMove>();
			Chuan chuan = ship.AddComponent<Chuan>();
			chuan.shipType = (ShipType)i;
			chuan.anim = ship.GetComponent<Animator>();
			chuan.SpriteForShips = new Sprite[2];
			chuan.effect = ship.transform.Find("effect").gameObject;
			if (chuan.shipType == ShipType.h) ship.AddComponent<BoxCollider2D>().isTrigger = true;
		}

		// The riders, in PlayerManager's order of playerType: frames, shoot points and the shield effect.
		string[] riders = { "people1", "people2-zhongjiezhe", "people3-lieyanmeigui", "people4-chaoheitejing", "people5-wuxingduizhang",
			"people6-haidaonvwang", "people7-xingjigongzhu", "people8-james" };
		for (int i = 0; i < riders.Length; i++)
		{
			GameObject rider = Prefab("Prefabs/player/" + riders[i], "Player");
			Player player = rider.AddComponent<Player>();
			player.playerType = (PlayerType)i;
			player.playRate = 10;
			foreach (FieldInfo f in typeof(Player).GetFields())
				if (f.FieldType == typeof(Sprite[])) f.SetValue(player, new Sprite[2]);
			player.playerShootPointMid = rider.transform.Find("shootPoint");
			player.playerShootPointsUp = Points(rider.transform, "shootPointUp", 8);
			player.playerShootPointsDown = Points(rider.transform, "shootPointDown", 7);
			rider.transform.Find("effect").gameObject.SetActive(false);
		}

		// The player's weapons a..l, the boats' shots, and the enemies' shots as ZiDan sorts them.
		string[] weapons = { "1ZD-shouqiang", "2ZD-jiguanqiang", "3ZD-huojiantong", "4ZD-fire", "5ZD-sandan", "6ZD-redJigaung",
			"7ZD-zhuizong", "8ZD-blueJiguang", "9ZD-shoulei", "10ZD-jianongpao", "11ZD-zuqiu", "12ZD-liziqiang" };
		for (int i = 0; i < weapons.Length; i++) Shot(weapons[i], (ZiDanType)i, 10, "ZDwj");
		Shot("ZD-Ship9", ZiDanType.n, 10, "ZDwj");
		Shot("ship7-ZD", ZiDanType.p, 10, "ZDwj");
		Shot("zidan-paijipao", ZiDanType.m, 0, "ZDnpc");
		Shot("ZD-NPCsanbing", ZiDanType.o, 5, "ZDnpc");
		// Fired from the right of the screen, the strafe flies left along world x.
		Shot("fly_ZD1", ZiDanType.q, -5, "ZDnpc");
		Shot("fly_ZD2", ZiDanType.r, 5, "ZDnpc");
		Shot("fly_ZD3", ZiDanType.s, 5, "ZDnpc");
		Shot("qiantingShootZD", ZiDanType.t, 5, "ZDnpc");

		// The enemies, with the kind ZiDan counts each kill as; the submarines go by "QianTing".
		string[] npcs = { "npc1-paijipao", "sanbing-pang", "sanbing-Pang2", "sanbing-Pang3", "box", "qianting1", "qianting2",
			"fly1-saoshe", "fly2-meiyuan", "fly3-dengguang", "fly4-hongzha", "yulei" };
		NpcType[] kinds = { NpcType.a, NpcType.b, NpcType.c, NpcType.d, NpcType.g, NpcType.h, NpcType.i,
			NpcType.j, NpcType.m, NpcType.l, NpcType.k, NpcType.n };
		for (int i = 0; i < npcs.Length; i++)
			Prefab("Prefabs/npc/" + npcs[i], npcs[i].StartsWith("qianting") ? "QianTing" : "Enemy").AddComponent<NPC>().npcType = kinds[i];

		for (int i = 1; i <= 3; i++) Prefab("Prefabs/fish/fish_" + i, "Fish");

		// The drops, with what each adds; a weapon drop carries its weapon's number, from 2 (the
		// machine gun) up in GameManager.zidanType's order.
		string[] drops = { "coin", "money", "hudun", "hp", "chouma", "jigaunqiang", "huojiantong", "huoyanqiang", "sandan",
			"hongsejiguang", "zhuizong", "lanjiguang", "shoulei", "jianongpao", "zuqiu", "lizi" };
		DiaoLuoType[] goods = { DiaoLuoType.jinbi, DiaoLuoType.jinbi, DiaoLuoType.hudun, DiaoLuoType.xueliang, DiaoLuoType.chouma };
		for (int i = 0; i < drops.Length; i++)
		{
			DiaoLuo drop = Prefab("Prefabs/diaoluo/" + drops[i], "DiaoLuo").AddComponent<DiaoLuo>();
			drop.diaoluoType = i < goods.Length ? goods[i] : DiaoLuoType.zidan;
			if (i >= goods.Length) drop.zidanType = i - goods.Length + 2;
		}
	}
}
