/*
 * Moves one projectile from spawn to destruction, for both player weapons and NPC fire, with every
 * branch chosen by zidanType. Start reads the damage from the player or NPC managers, sets up a
 * fixed iTween arc for type m, schedules removal of the muzzle effect for type a, and plays a
 * spawn sound. Each frame Update destroys the object past ±30 on x or y and then moves it, gated
 * by the GameManager state. OnTriggerEnter2D routes hits by type and collider tag. Player shots
 * damage Enemy NPCs and record kills through ShowKillTarget, NPC shots damage GameManager.Player,
 * and both spawn prefabs from ZiDanManager.baozhaEffect.
 */
using System.Collections;
using UnityEngine;

public class ZiDan : MonoBehaviour
{
    /// <summary>
    /// Set per prefab. It selects the damage source in ZDlv, the motion in Move, the hit handling
    /// in OnTriggerEnter2D, the spawn sound in ZdSound and the combo weight in ShowKillTarget.
    /// </summary>
    public ZiDanType zidanType;
    /// <summary>
    /// Written only by ZDlv, for types b through l, from the matching level field on ZiDanManager.
    /// Other types keep whatever value the prefab or spawner gave it.
    /// </summary>
    [HideInInspector]
    public int zdLevel;
    /// <summary>
    /// Distance per second. Each movement branch multiplies it by Time.deltaTime. For example, 12
    /// at 60 frames per second moves about 0.2 units a frame.
    /// </summary>
    public float moveSpeed;
    /// <summary>
    /// Fixed once in Start by ZDlv. Type u and any unlisted type leave it at 0, so their hits call
    /// TakeDamage(0).
    /// </summary>
    private float damage;
    /// <summary>
    /// Muzzle flash object. It is destroyed 0.05 s after spawn, and only for type a.
    /// </summary>
    public GameObject shootEffect;
    /// <summary>
    /// Duration in seconds of the linear iTween path that carries the type m shell.
    /// </summary>
    private float flyTime = 6f;
    #region 
    /// <summary>
    /// Captured once in PaijipaoZidan. The arc therefore aims at where the player stood at spawn
    /// and does not track later movement.
    /// </summary>
    private Transform fromPoint, toPoint;
    private float distanceToTarget, angle1;
    /// <summary>
    /// The two waypoints of the type m arc, built in PaijipaoZidan.
    /// </summary>
    private Vector3[] paths;
    private float floatTimer;
    #endregion
    private void Start()
    {
        // Damage is read once at spawn. Later upgrades to player damage or weapon level do not
        // change shots already in flight.
        ZDlv();
        PaijipaoZidan();
        ShouqiangEffect();
        ZdSound();
    }
    private void Update()
    {
        // Runs before Move, so the bounds test uses the position reached last frame, and it runs
        // even while movement is frozen.
        Des();
        // When RunDistance is zero, projectiles move whatever the game state is; otherwise they
        // move only while the game is in Play. The bounds check in Des still runs every
        // frame, even when movement is frozen.
        if (GameManager.GetInstance().RunDistance == 0)
        {
            Move();
        }
        else
        {
            if (GameManager.GetInstance().game_State == GameManager.Game_State.Play)
            {
                Move();
            }
        }

    }
    #region 取子弹伤害值
    /// <summary>
    /// Player types a through l all take the same AllPlayerValue damage at spawn; b through l also
    /// copy their weapon level. NPC types pass a fixed index to GetNpvDamage, so n and m share one
    /// value and p and o share another. Type u and the default leave damage at 0.
    /// </summary>
    private void ZDlv()
    {
        switch (zidanType)
        {
            case ZiDanType.a:
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.b:
                zdLevel = ZiDanManager._instance.jiguanqiangLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.c:
                zdLevel = ZiDanManager._instance.huojiantongLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.d:
                zdLevel = ZiDanManager._instance.huoyanLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.e:
                zdLevel = ZiDanManager._instance.sandanqiangLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.f:
                zdLevel = ZiDanManager._instance.honjiguangLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.g:
                zdLevel = ZiDanManager._instance.zhuizongLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.h:
                zdLevel = ZiDanManager._instance.lanjiguangLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.i:
                zdLevel = ZiDanManager._instance.shouleiLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.j:
                zdLevel = ZiDanManager._instance.jianongpaoLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.k:
                zdLevel = ZiDanManager._instance.zuqiuLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.l:
                zdLevel = ZiDanManager._instance.liziqiangLv;
                damage = AllPlayerValue.GetInstance().GetPlayerDamage();
                break;
            case ZiDanType.n:
                damage = NpcManager._instance.GetNpvDamage(6);
                break;
            case ZiDanType.p:
                damage = NpcManager._instance.GetNpvDamage(5);
                break;
            case ZiDanType.m:
                damage = NpcManager._instance.GetNpvDamage(6);
                break;
            case ZiDanType.o:
                damage = NpcManager._instance.GetNpvDamage(5);
                break;
            case ZiDanType.q:
                damage = NpcManager._instance.GetNpvDamage(1);
                break;
            case ZiDanType.r:
                damage = NpcManager._instance.GetNpvDamage(2);
                break;
            case ZiDanType.s:
                damage = NpcManager._instance.GetNpvDamage(3);
                break;
            case ZiDanType.t:
                damage = NpcManager._instance.GetNpvDamage(4);
                break;
            case ZiDanType.u:
                break;
            default:
                break;
        }
    }
    #endregion
    /// <summary>
    /// 子弹移动
    /// </summary>
    private void Move()
    {
        // Most types translate along local right, which follows the object's rotation. Types p and
        // q move along world +x, whatever their rotation. Types r and s move along local down, and
        // t along local up. Type m has no per-frame step here because iTween moves it.
        switch (zidanType)
        {
            case ZiDanType.a:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.b:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.c:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.d:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.e:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.f:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.g:
                // MoveForZhuizong does the same local-right translate as the plain branches.
                MoveForZhuizong();
                break;
            case ZiDanType.h:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.i:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.j:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.k:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.l:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.m:

                break;
            case ZiDanType.n:
                MoveShipZD9();
                break;
            case ZiDanType.o:
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                break;
            case ZiDanType.p:
                transform.Translate(Vector3.right * Time.deltaTime * moveSpeed, Space.World);
                break;
            case ZiDanType.q:
                transform.Translate(Vector3.right * Time.deltaTime * moveSpeed, Space.World);
                break;
            case ZiDanType.s:
                transform.Translate(Vector3.down * Time.deltaTime * moveSpeed);
                break;
            case ZiDanType.r:
                transform.Translate(Vector3.down * Time.deltaTime * moveSpeed);
                break;
            case ZiDanType.t:
                // The missile waits in place until the ChangeUp animation event sets isMove. The
                // Animator is looked up again every frame.
                if (GetComponent<Animator>().GetBool("isMove"))
                {
                    transform.Translate(Vector3.up * Time.deltaTime * moveSpeed);

                }
                break;
            case ZiDanType.u:
                transform.Translate(Vector3.right * Time.deltaTime * moveSpeed);
                break;
            default:
                break;
        }

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Whether the collider hit carries an NPC still alive before this hit; types i and p count
        // a kill only for the hit that brings it to zero.
        bool wasAlive = other.GetComponent<NPC>() != null && other.GetComponent<NPC>().HP > 0;
        // Player weapons a through h, j, k and l, plus type n, go through ColliderWjZD and the
        // Enemy-only effect. Types m, o and q through u go through ColliderNpcZD and the Player or
        // Ship effect; m, o, q, r and s also splash on Water. Types i and p handle tags inline.
        switch (zidanType)
        {
            case ZiDanType.a:
                // Type a plays this hit sound for any collider it enters, before the tag is
                // checked.
                SoundManager._instance.ZDsound(gameObject, "手枪打人");
                ColliderWjZD(other);
                // This runs after ColliderWjZD may have called Destroy. Destroy takes effect at
                // the end of the frame, so transform.position is still valid here.
                CreatBaozhaEffect(0, transform.position, other);
                break;
            case ZiDanType.b:
                ColliderWjZD(other);
                CreatBaozhaEffect(0, transform.position, other);
                break;
            case ZiDanType.c:
                ColliderWjZD(other);
                CreatBaozhaEffect(5, transform.position, other);
                break;
            case ZiDanType.d:
                ColliderWjZD(other);
                CreatBaozhaEffect(5, transform.position, other);
                break;
            case ZiDanType.e:
                ColliderWjZD(other);
                CreatBaozhaEffect(0, transform.position, other);
                break;
            case ZiDanType.f:
                ColliderWjZD(other);
                CreatBaozhaEffect(0, transform.position, other);
                break;
            case ZiDanType.g:
                ColliderWjZD(other);
                CreatBaozhaEffect(5, transform.position, other);
                break;
            case ZiDanType.h:
                ColliderWjZD(other);
                CreatBaozhaEffect(0, transform.position, other);
                break;
            case ZiDanType.k:
                ColliderWjZD(other);
                CreatBaozhaEffect(5, transform.position, other);
                break;
            case ZiDanType.l:
                ColliderWjZD(other);
                CreatBaozhaEffect(0, transform.position, other);
                break;
            case ZiDanType.n:
                ColliderWjZD(other);
                CreatBaozhaEffect(5, transform.position, other);
                break;
            case ZiDanType.i:
                // Unlike other player shots, an Enemy hit does not destroy the grenade. It
                // switches the Animator to isEffect, and the grenade can go on to hit further
                // enemies until an animation event or the bounds check removes it.
                if (other.tag == "GameController")
                {
                    Destroy(gameObject);
                }
                if (other.tag == "Enemy")
                {
                    CreatBaozhaEffect(1, transform.position, other);
                    GetComponent<Animator>().SetBool("isEffect", true);
                    // An Enemy-tagged collider is expected to carry an NPC component; without one
                    // this call throws.
                    other.GetComponent<NPC>().TakeDamage(damage);
                }
                // An NPC already dead when the grenade passes it, whatever its tag, counts no
                // second kill.
                if (wasAlive && other.GetComponent<NPC>().HP <= 0)
                {
                    ShowKillTarget(other);
                }
                break;
            case ZiDanType.j:
                ColliderWjZD(other);
                CreatBaozhaEffect(5, transform.position, other);
                break;
            // Effect indices are positions in ZiDanManager.baozhaEffect. The same NPC shot may
            // spawn the hit effect or the water splash, depending on the tag.
            case ZiDanType.m:
                ColliderNpcZD(other);
                CreatBaozhaNpc(6, transform.position, other);
                NpcShootColliderWater(2, transform.position,other);
                break;
            case ZiDanType.o:
                ColliderNpcZD(other);
                CreatBaozhaNpc(0, transform.position, other);
                NpcShootColliderWater(3, transform.position, other);
                break;
            case ZiDanType.q:
                ColliderNpcZD(other);
                CreatBaozhaNpc(4, transform.position, other); 
                NpcShootColliderWater(2, transform.position, other);
                break;
            case ZiDanType.r:
                ColliderNpcZD(other);
                CreatBaozhaNpc(4, transform.position, other); 
                NpcShootColliderWater(2, transform.position, other);
                break;
            case ZiDanType.s:
                ColliderNpcZD(other);
                CreatBaozhaNpc(4, transform.position, other); 
                NpcShootColliderWater(2, transform.position, other);
                break;
            case ZiDanType.t:
                ColliderNpcZD(other);
                CreatBaozhaNpc(4, transform.position, other);
                break;
            case ZiDanType.u:
                ColliderNpcZD(other);
                CreatBaozhaNpc(6, transform.position, other);
                break;
            case ZiDanType.p:
                // Type p hurts only colliders tagged QianTing and ignores those tagged Enemy. It
                // spawns effect 5 itself, since CreatBaozhaEffect spawns only for Enemy targets.
                if (other.tag == "QianTing")
                {
                    // The shell is destroyed after a single QianTing hit, so it damages at most
                    // one target that way.
                    Instantiate(ZiDanManager._instance.baozhaEffect[5], transform.position, Quaternion.identity);
                    other.GetComponent<NPC>().TakeDamage(damage);
                    if (wasAlive && other.GetComponent<NPC>().HP <= 0)
                    {
                        ShowKillTarget(other);
                    }
                    Destroy( gameObject);
                }
                if (other.tag == "GameController")
                {
                    Destroy(gameObject);
                }
                break;
            default:
                break;
        }

    }
    #region 碰撞器碰撞
    /// <summary>
    /// 主角射出去的碰撞
    /// </summary>
    /// <param name="other"></param>
    private void ColliderWjZD(Collider2D other)
    {
        // GameController-tagged colliders remove the shot without damage. Only one of the two tag
        // branches can match a given collider.
        if (other.tag == "GameController")
        {
            Destroy(gameObject);
        }
        if (other.tag == "Enemy")
        {
            // Only the hit that brings HP from above zero to zero or below records the kill, so a
            // second projectile hitting the same already-dead NPC in the same frame counts nothing.
            bool wasAlive = other.GetComponent<NPC>().HP > 0;
            other.GetComponent<NPC>().TakeDamage(damage);
            if (wasAlive && other.GetComponent<NPC>().HP <= 0)
            {
                ShowKillTarget(other);
            }
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// npc射出去的碰撞
    /// </summary>
    /// <param name="other"></param>
    private void ColliderNpcZD(Collider2D other)
    {
        // NPC shots end on GameController or Water colliders without dealing damage.
        if (other.tag == "GameController" || other.tag == "Water")
        {
            Destroy(gameObject);
        }
        if (other.tag == "Player" || other.tag == "Ship")
        {
            // Whether the collider is tagged Player or Ship, the damage goes to the Player
            // component on GameManager.Player. Hitting the ship therefore hurts the player.
            GameManager.GetInstance().Player.GetComponent<Player>().TakeDamage(damage);
            Destroy(gameObject);
        }
    }
    #endregion
    #region 生成爆炸效果

    /// <summary>
    /// Spawns baozhaEffect[_id] at the hit point only when the collider is tagged Enemy, so player
    /// shots hitting boundaries show nothing.
    /// </summary>
    private void CreatBaozhaEffect(int _id, Vector3 _pos, Collider2D other)
    {
        if (other.tag == "Enemy")
        {
            Instantiate(ZiDanManager._instance.baozhaEffect[_id], _pos, Quaternion.identity);
        }
    }
    /// <summary>
    /// Counterpart for NPC fire: spawns the effect only on Player or Ship colliders.
    /// </summary>
    private void CreatBaozhaNpc(int _id, Vector3 _pos, Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "Ship")
        {
            Instantiate(ZiDanManager._instance.baozhaEffect[_id], _pos, Quaternion.identity);
        }
    }
    /// <summary>
    /// Spawns the splash prefab only for Water colliders, alongside the Destroy in ColliderNpcZD.
    /// </summary>
    private void NpcShootColliderWater(int _id, Vector3 _pos, Collider2D other)
    {
        if (other.tag == "Water")
        {
            Instantiate(ZiDanManager._instance.baozhaEffect[_id], _pos, Quaternion.identity);
        }
    }
    #endregion
    #region 炮击炮子弹移动方式
    /// <summary>
    ///   炮击炮子弹移动方式
    /// </summary>
    private void PaijipaoZidan()
    {
        // Only type m gets the arc. The distance d between shell and player is measured once, and
        // the path passes above the midpoint at (player x + d/2, player y + 3) to end at (player x
        // - 3, player y - 3). For example, a shell at (10,0) and the player at (0,0) give d = 10
        // and waypoints (5,3,0) then (-3,-3,0).
        if (zidanType == ZiDanType.m)
        {
            fromPoint = transform;
            toPoint = GameManager.GetInstance().Player.transform;

            distanceToTarget = Vector3.Distance(fromPoint.position, toPoint.position);
            angle1 = MySelfTools.GetInstance().GetAngle(fromPoint.position, new Vector3(NpcManager._instance.allNpcArrays[0].transform.position.x - distanceToTarget / 2, 3f, transform.position.z));
            paths = new Vector3[] { new Vector3(toPoint.position.x + distanceToTarget / 2, toPoint.position.y + 3f, 0), new Vector3(toPoint.position.x - 3f, toPoint.position.y - 3f, toPoint.position.z) };

             // movetopath true lets iTween start the path from the shell's current position. The
             // linear ease keeps the speed even over the 6 s flyTime.
             Hashtable h = new Hashtable();
            h.Add("path", paths);
            h.Add("easeType", iTween.EaseType.linear);
            h.Add("time", flyTime);
            h.Add("movetopath", true);
            iTween.MoveTo(gameObject, h);
        }
    }
    #endregion
    #region 战舰固定炮弹移动
    /// <summary>
    /// Type n moves along local right at moveSpeed, like the plain player shots.
    /// </summary>
    private void MoveShipZD9()
    {
        transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
    }
    #endregion
    #region 动画事件
    /// <summary>
    /// Called from the grenade's animation, which removes the object when the clip reaches this
    /// event.
    /// </summary>
    private void DieForSHoulei()                      //上镰动画子弹到达最高点自动销毁动
    {
        Destroy(gameObject);
    }
    /// <summary>
    /// Animation event that releases the type t missile. Move translates it only after this sets
    /// isMove.
    /// </summary>
    private void ChangeUp()                                    //追踪导弹动画中  可以发射出去
    {
        GetComponent<Animator>().SetBool("isMove", true);
    }
    /// <summary>
    /// Animation event that removes the mortar shell at the end of its explosion clip.
    /// </summary>
    private void DestroyThis()                                 //迫击炮爆炸
    {
        Destroy(gameObject);
    }

    #endregion
    #region 追踪导弹的移动
    private void MoveForZhuizong()
    {
        transform.Translate(Vector3.right * Time.deltaTime * moveSpeed);
    }
    #endregion
    #region 手枪射击效果
    /// <summary>
    /// Runs in Start, so for type a the flash lives 0.05 s after the shot spawns.
    /// </summary>
    private void ShouqiangEffect()
    {
        if (zidanType == ZiDanType.a)
        {
            Destroy(shootEffect, 0.05f);
        }
    }
    #endregion
    #region 杀敌显示
    /// <summary>
    /// Called once per kill, from the hit that moves an NPC's HP from above zero to zero or below.
    /// It increments the bounty kill total, resets ZiDanManager.jishiTimer and raises lianjiNum,
    /// then adds to a per-type kill counter.
    /// </summary>
    private void ShowKillTarget(Collider2D other)
    {
        Task.Getinstance().shangjinKill_npc ++;
        // Type e kills add half a combo step. Starting from 0, two type e kills give 1.0, which
        // does not show a combo; a third gives 1.5, which passes the > 1 test at LianjiShow.
        if(zidanType == ZiDanType.e)
        {
            ZiDanManager._instance.jishiTimer = 0;
            GameManager.GetInstance().lianjiNum+=0.5f;
        }
        else
        {
            ZiDanManager._instance.jishiTimer = 0;
            GameManager.GetInstance().lianjiNum++;
        }
        // The best streak of the run is the bounty goal's "N连杀".
        Task.Getinstance().shangjin_lianshaNum = System.Math.Max(Task.Getinstance().shangjin_lianshaNum, (int)GameManager.GetInstance().lianjiNum);
        if (GameManager.GetInstance().lianjiNum > 1)
        {
            GameManager.GetInstance().LianjiShow();
        }
        // NpcType g, j and l and any unlisted type add only to the general counters above.
        switch (other.GetComponent<NPC>().npcType)
        {
            case NpcType.a:
                Task.Getinstance().killNum_Paobing++;
                Task.Getinstance().shangjinKill_paobing ++;
                break;
            case NpcType.b:
            // Types b through f all count as the same kill category.
            case NpcType.c:
            case NpcType.d:
            case NpcType.e:
            case NpcType.f:
                Task.Getinstance().killNum_Sanbing++;
                Task.Getinstance().shangjinKill_sanbing ++; 
                break;
            case NpcType.g:

                break;
            case NpcType.h:
            case NpcType.i:
                Task.Getinstance().killNum_Qianting++;
                Task.Getinstance().shangjinKill_qianting ++;
                break;
            case NpcType.j:

                break;
            case NpcType.k:
                Task.Getinstance().killNum_Hongzhaji++;
                Task.Getinstance().shangjinKill_hongzhaji ++;
                break;
            case NpcType.l:

                break;
            case NpcType.m:
                Task.Getinstance().killNum_Zhishengji++;
                Task.Getinstance().shangjinKill_zhishengji ++;
                break;
            case NpcType.n:
                Task.Getinstance().killNum_lei++;
                Task.Getinstance().shangjinKill_shuilei ++;
                break;
            default:
                break;
        }
    }
    #endregion
    #region 飞出边界  销毁自己
    /// <summary>
    /// Destroys the projectile once it leaves the square from -30 to 30 on world x and y. A
    /// position exactly on 30 stays alive.
    /// </summary>
    private void Des()
    {
        if (transform.position.x > 30 || transform.position.x < -30 || transform.position.y > 30 || transform.position.y < -30)
        {
            Destroy(gameObject);
        }
    }
    #endregion
    #region 炸弹生成音效
    /// <summary>
    /// Chooses the spawn sound by type through SoundManager keys; several types share a key. Types
    /// nul, u and any unlisted type play nothing.
    /// </summary>
    private void ZdSound()
    {
        switch (zidanType)
        {
            case ZiDanType.nul:
                break;
            case ZiDanType.a:
                SoundManager._instance.ZDsound(gameObject, "手枪");
                break;
            case ZiDanType.b:
                SoundManager._instance.ZDsound(gameObject, "机枪");
                break;
            case ZiDanType.c:
                SoundManager._instance.ZDsound(gameObject, "火箭筒");
                break;
            case ZiDanType.d:
                SoundManager._instance.ZDsound(gameObject, "火焰");
                break;
            case ZiDanType.e:
                SoundManager._instance.ZDsound(gameObject, "散弹枪");
                break;
            case ZiDanType.f:
                SoundManager._instance.ZDsound(gameObject, "激光");
                break;
            case ZiDanType.g:
                SoundManager._instance.ZDsound(gameObject, "追踪");
                break;
            case ZiDanType.h:
                SoundManager._instance.ZDsound(gameObject, "激光");
                break;
            case ZiDanType.i:
                SoundManager._instance.ZDsound(gameObject, "手枪");
                break;
            case ZiDanType.j:
                SoundManager._instance.ZDsound(gameObject, "加农炮");
                break;
            case ZiDanType.k:
                SoundManager._instance.ZDsound(gameObject, "足球");
                break;
            case ZiDanType.l:
                SoundManager._instance.ZDsound(gameObject, "离子抢");
                break;
            case ZiDanType.m:
                SoundManager._instance.ZDsound(gameObject, "迫击炮");
                break;
            case ZiDanType.n:
                SoundManager._instance.ZDsound(gameObject, "ship激光");
                break;
            case ZiDanType.o:
                SoundManager._instance.ZDsound(gameObject, "手枪");
                break;
            case ZiDanType.p:
                SoundManager._instance.ZDsound(gameObject, "火箭筒");
                break;
            case ZiDanType.q:
                SoundManager._instance.ZDsound(gameObject, "追踪");
                break;
            case ZiDanType.r:
                SoundManager._instance.ZDsound(gameObject, "迫击炮");
                break;
            case ZiDanType.s:
                SoundManager._instance.ZDsound(gameObject, "迫击炮");
                break;
            case ZiDanType.t:
                SoundManager._instance.ZDsound(gameObject, "潜艇出现");
                break;
            case ZiDanType.u:
                break;
            default:
                break;
        }
    }
    #endregion
    private void OnDestroy()
    {
    }
}
