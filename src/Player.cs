/*
 * Drives the shooter sprite that rides on a parent object. Each Play frame it picks the enemy
 * nearest the parent. When that enemy is in range, it works out the vertical angle to it, mirrors
 * the sprite to face it, and picks one of the angled shoot animations with a matching muzzle
 * point. Firing is paced by a timer checked against the shoot interval from AllPlayerValue, and
 * bullets are spawned through ZiDanManager. The chosen target is stored in
 * GameManager.targetEnemy, which the attack methods read back in the same frame. Damage applies
 * ship-specific rules and shields, tints this sprite and its parent red for half a second, and
 * raises the revive UI once when HP reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour 
{
    /// <summary>
    /// Chooses the hurt voice in ShowShoushang, while the spawn voice in PlayerSound is chosen by
    /// GameManager's numeric playerType instead.
    /// </summary>
    public PlayerType playerType;

    #region 人物生命值
    /// <summary>
    /// Loaded from AllPlayerValue in Start and lowered by TakeDamage. ShowDie treats zero or less
    /// as dead, and Update only returns the sprite to idle in the Stop state while HP is above
    /// zero.
    /// </summary>
    public float playerHP;
    #endregion

    #region 攻击范围
    /// <summary>
    /// Maximum distance from the parent to the target at which PanduanShifougongji aims and fires;
    /// read once in Start.
    /// </summary>
    private float shootAround;
    #endregion

    //枪口特效
    public GameObject shootEffect;
    private SpriteRenderer spriteRenderer;

    #region 播放帧率参数
    	/// <summary>
    	/// Animation frames per second. Start turns it into seconds per frame in rate, so 10 gives
    	/// 0.1 s.
    	/// </summary>
    	public float playRate;
	private float rate;
	/// <summary>
	/// timer and nowFrame are shared by every animation PlayFrame runs, so switching arrays
	/// continues from the current index rather than starting at zero.
	/// </summary>
	private float timer = 0;
	public int nowFrame = 0;
	#endregion

    #region 动画帧资源
	public Sprite[] spriteArrayIdle;
	public Sprite[] spriteArrayDie;
	/// <summary>
	/// Each shoot array needs at least two sprites: ShowFrame shows index 0 while aiming and index
	/// 1 on the frame a shot fires.
	/// </summary>
	public Sprite[] spriteArrayShootUp10;
	public Sprite[] spriteArrayShootUp20;
	public Sprite[] spriteArrayShootUp30;
	public Sprite[] spriteArrayShootUp40;
	public Sprite[] spriteArrayShootUp50;
	public Sprite[] spriteArrayShootUp60;
	public Sprite[] spriteArrayShootUp70;
	public Sprite[] spriteArrayShootUp80;
	public Sprite[] spriteArrayShootPing0;
	public Sprite[] spriteArrayShootDown13;
	public Sprite[] spriteArrayShootDown26;
	public Sprite[] spriteArrayShootDown39;
	public Sprite[] spriteArrayShootDown51;
	public Sprite[] spriteArrayShootDown64;
	public Sprite[] spriteArrayShootDown77;
	public Sprite[] spriteArrayShootDown90;
    #endregion

    #region 射线发射点
	/// <summary>
	/// Indexed by the one-based point number passed from PanduanFrame, so the up array needs eight
	/// entries and the down array seven.
	/// </summary>
	public Transform[] playerShootPointsUp;
	public Transform playerShootPointMid;
	public Transform[] playerShootPointsDown;
	/// <summary>
	/// Vertical angle to the target in degrees, 0 to 90. AngleBetweenPlayerNpc writes it, and
	/// PanduanFrame, GetPointUp and GetPointDown read it in the same frame.
	/// </summary>
	private float angle;
	private Transform shootPointUp;
	private Transform shootPointDown;
    #endregion

    /// <summary>
    /// 子弹发射间隔
    /// </summary>
    private float shootInterval;
    /// <summary>
    /// Start sets this equal to shootInterval, so the first in-range frame fires at once.
    /// ShootForPlayer then adds deltaTime and subtracts the interval per shot, keeping the
    /// leftover.
    /// </summary>
    private float publicTimer;
    private Animator playerAnimator;
    private bool isDie;
	private Dictionary<int,GameObject> zidian = new Dictionary<int,GameObject>();
	/// <summary>
	/// Lets the revive UI open only once per death; every living frame clears it.
	/// </summary>
	private bool isHaveShow;
    /// <summary>
    /// 是否掉血
    /// </summary>
    private bool isCanTakedamage = false;
    private GameObject targetObj;
    private bool isFirstGetDistance = false;
    /// <summary>
    /// True when the target is level with or to the right of this object. It decides the muzzle
    /// rotation in ShootForPlayer, GetPointUp and GetPointDown.
    /// </summary>
    private bool isQianbian = true;

    private AudioSource creatPointAudio;
    private AudioSource playerAudio;

    /// <summary>
    /// 是否播放音效
    /// </summary>
    private bool isPlayClose = false;
    private AudioSource audioSou;

	private void Awake()
	{

        // Requires scene objects named playerSound and creatPoint carrying AudioSources;
        // GameObject.Find returns null otherwise and the GetComponent call throws.
        audioSou = GameObject.Find("playerSound").GetComponent<AudioSource>();
        playerAnimator= GetComponent<Animator>();
		spriteRenderer = GetComponent<SpriteRenderer>();
        creatPointAudio = GameObject.Find("creatPoint").GetComponent<AudioSource>();
	}
	
	private void Start () 
	{
        isPlayClose = false;
        PlayerSound();
        shootAround = AllPlayerValue.GetInstance().GetShootDistance();
        playerHP = AllPlayerValue.GetInstance().ShowPlayerHp();
        shootInterval = AllPlayerValue.GetInstance().GetShootSpeed();
        publicTimer = shootInterval;
        // A playRate of 0 makes rate infinite, and PlayFrame then never advances a frame.
        rate = 1f/playRate;
        PlayFrame(spriteArrayIdle,true);
        isCanTakedamage = false;
        isFirstGetDistance = false;
    }
	
	private void Update () 
	{
        ShowJishiqiSound();
		// Re-read every frame so that changes to the shoot speed in AllPlayerValue take effect
		// during play.
		shootInterval = AllPlayerValue.GetInstance().GetShootSpeed();
        LockPlayer();
        if (GameManager.GetInstance().game_State == GameManager.Game_State.Play)
        {
            // ShowDie runs first so that isDie reflects this frame's HP before the branches below.
            ShowDie();
            if (!isDie)
            {
                GetTargetEnemy();//获取攻击目标
                PanduanShifougongji();
                isHaveShow = false;
            }
            else if (!isHaveShow)
            {
                // Raised only on the first dead frame; isHaveShow blocks repeats until the player
                // is alive again.
                GameUIManager._instance.ShowFuhuo(true);
                GameSelect._instance.gameUItype = GameUItype.fuHuoUI;
                GameSelect._instance.InItSelect();
                isHaveShow = true;
            }

            // With no target at all, the sprite is kept facing right.
            if (GameManager.GetInstance().targetEnemy == null)
            {
                ShowTowards(1);
            }
        }


        // Outside Play, a living player is put back on the idle loop, which also clears a death
        // set earlier.
        if(GameManager.GetInstance().game_State==GameManager.Game_State.Stop && playerHP>0)
        {
            isDie = false;
            PlayFrame(spriteArrayIdle, true);
        }




	}

	
	//播放动画帧
	private void PlayFrame(Sprite[] _spriteArray,bool _isLoop)
	{
        // Advances at most one frame per call and keeps the remainder. At rate 0.1, a 0.25 s
        // build-up steps once and leaves 0.15, enough for another step on the next call.
        timer += Time.deltaTime;
		if(timer>=rate)
		{	
			timer-=rate;
			nowFrame++;
            if (_isLoop)
            {
                nowFrame %= _spriteArray.Length;
            }
            else
            {
                // A non-looping array jumps straight to its last sprite on the first step and
                // turns the sprite to face right; the dead-target branch of ShootForPlayer relies
                // on this.
                ShowTowards(1);
                nowFrame = _spriteArray.Length-1;
            }
            spriteRenderer.sprite = _spriteArray[nowFrame];
		}
	}

	//显示帧动画
	private void ShowFrame(Sprite[] _spriteArray,bool _isShoot)
	{
		// Called with true on every aiming frame and with false on the frame a shot fires, so the
		// firing pose lasts until the next aiming call.
		if(_isShoot)
		{
			spriteRenderer.sprite = _spriteArray[0];
		}
		else
		{
			spriteRenderer.sprite = _spriteArray[1];
		}
	}

	//获取对象
	private void GetTargetEnemy()
	{
		// Distances are measured from the parent's position, the same origin PanduanShifougongji
		// uses for its range check.
		GameObject[] NPCs =  GameObject.FindGameObjectsWithTag("Enemy");
		
		// The i = 0 pass swaps any closer enemy into index 0, leaving the nearest there. Later
		// passes start j at 1 and never touch index 0. Example distances 5, 2, 3: after i = 0,
		// index 0 holds the enemy at 2.
		for(int i=0;i<NPCs.Length;i++)
		{
			for (int j = 1; j < NPCs.Length; j++)
			{
				if(Vector2.Distance (NPCs[i].transform.position,transform.parent.transform.position) > Vector2.Distance(NPCs[j].transform.position,transform.parent.transform.position))
				{
					GameObject tempgo = NPCs[i];
					NPCs[i] = NPCs[j];
					NPCs[j] = tempgo;
				}
			}
		}
		// When no enemy is tagged, the previous targetEnemy is left as it is.
		if (NPCs.Length > 0)
		{
			GameManager.GetInstance().targetEnemy = NPCs[0];
		}

	}

    /// <summary>
    /// 判断是否是否攻击
    /// </summary>
    private void PanduanShifougongji()
    {
        //如果有敌人
        if (GameManager.GetInstance().targetEnemy != null)
        {


            // Aims and fires only inside shootAround; outside it, the sprite faces right and plays
            // idle.
            if (Vector2.Distance(GameManager.GetInstance().targetEnemy.transform.position, transform.parent.transform.position) <= shootAround)
            {
                AngleBetweenPlayerNpc();
                PanduanFrame();

                // After PanduanFrame has chosen a pose, a dead target switches this frame back to
                // the idle loop.
                if(GameManager.GetInstance().targetEnemy.GetComponent<NPC>().HP<=0)
                {
                    PlayFrame(spriteArrayIdle, true);
                }
            }
            else
            {
                ShowTowards(1);
                PlayFrame(spriteArrayIdle, true);

                if (GameManager.GetInstance().targetEnemy.GetComponent<NPC>().HP <= 0)
                {
                    PlayFrame(spriteArrayIdle, true);
                }


            }

        }
        else
        {
            ShowTowards(1);
            PlayFrame(spriteArrayIdle, true);

        }
    }

	/// <summary>
    /// 获取到目标的角度
    /// </summary>
	private void AngleBetweenPlayerNpc()
	{
        // Arcsine of the vertical gap over the straight-line distance, in degrees, so it is 0 to
        // 90 whichever side the target is on. Example: a target 1 unit higher at distance 2 gives
        // asin(0.5) = 30.
        angle = Mathf.Asin(Mathf.Abs(GameManager.GetInstance().targetEnemy.transform.position.y- transform.parent.transform.position.y)/Vector2.Distance(GameManager.GetInstance().targetEnemy.transform.position ,transform.parent.transform.position))*180/Mathf.PI;
    }

	/// <summary>
    /// 判断攻击帧
    /// </summary>
	private void PanduanFrame()
	{
            // Facing compares against this object's own x, while range and angle use the parent's
            // position.
            if (GameManager.GetInstance().targetEnemy.transform.position.x >= transform.position.x)
            {
                isQianbian = true;
                ShowTowards(1);
            }
            else
            {
                isQianbian = false;
                ShowTowards(2);
            }


            // Above or level, the bands are 10 degrees wide: ShootPing0 below 10, then ShootUp10
            // to ShootUp80 with point numbers 1 to 8. Below, the bands are about 13 degrees wide
            // with inclusive upper bounds. Example: 35 degrees above picks ShootUp30 with up point
            // 3, and 45 degrees below picks ShootDown51 with down point 4.
            if (GameManager.GetInstance().targetEnemy.transform.position.y >= transform.position.y)
            {

                if (angle >= 0 && angle < 10)
                {
                    // The flat band fires from the middle muzzle (direction 1); the other bands
                    // use the up points (2) or the down points (3).
                    ShootForPlayer(1, spriteArrayShootPing0, false, 1);

                }

                if (angle >= 10 && angle < 20)
                {
                    ShootForPlayer(1, spriteArrayShootUp10, false, 2);

                }

                if (angle >= 20 && angle < 30)
                {
                    ShootForPlayer(2, spriteArrayShootUp20, false, 2);

                }

                if (angle >= 30 && angle < 40)
                {
                    ShootForPlayer(3, spriteArrayShootUp30, false, 2);

                }

                if (angle >= 40 && angle < 50)
                {
                    ShootForPlayer(4, spriteArrayShootUp40, false, 2);

                }

                if (angle >= 50 && angle < 60)
                {
                    ShootForPlayer(5, spriteArrayShootUp50, false, 2);

                }

                if (angle >= 60 && angle < 70)
                {
                    ShootForPlayer(6, spriteArrayShootUp60, false, 2);
                }

                if (angle >= 70 && angle < 80)
                {
                    ShootForPlayer(7, spriteArrayShootUp70, false, 2);

                }

                if (angle >= 80 && angle <= 90)
                {
                    ShootForPlayer(8, spriteArrayShootUp80, false, 2);

                }
            }
            else
            {

                if (angle >= 0 && angle <= 13)
                {
                    ShootForPlayer(1, spriteArrayShootDown13, false, 3);

                }

                if (angle > 13 && angle <= 26)
                {
                    ShootForPlayer(2, spriteArrayShootDown26, false, 3);
                }

                if (angle > 26 && angle <= 39)
                {
                    ShootForPlayer(3, spriteArrayShootDown39, false, 3);

                }

                if (angle > 39 && angle <= 51)
                {
                    ShootForPlayer(4, spriteArrayShootDown51, false, 3);

                }

                if (angle > 51 && angle <= 64)
                {
                    ShootForPlayer(5, spriteArrayShootDown64, false, 3);
                }

                if (angle > 64 && angle <= 77)
                {
                    ShootForPlayer(6, spriteArrayShootDown77, false, 3);
                }

                if (angle > 77 && angle <= 90)
                {
                    ShootForPlayer(7, spriteArrayShootDown90, false, 3);

                }

            }
        
		

	}

	/// <summary>
    /// 方向控制
    /// </summary>
	private void ShowTowards(int _a)
	{
		// Mirrors by flipping the x scale: 1 restores the unmirrored sprite, 2 mirrors it, and any
		// other value leaves the scale unchanged.
		switch(_a)
		{
			case 1 :
			transform.localScale = new Vector3(1,1,1);
			break;
			case 2 :
			transform.localScale = new Vector3(-1,1,1);
			break;
            default:
			break;
		}
	}

	/// <summary>
    /// 发射
    /// </summary>
	private void ShootForPlayer(int _pointNum,Sprite[] _spriteArray,bool _isLoop,int _towards)
	{
		if(GameManager.GetInstance().targetEnemy == null)
		{
            return;
		}
		if(GameManager.GetInstance().targetEnemy != null)
		{
			// A living target gets the aiming pose every frame; a dead target gets the given array
			// played without looping instead.
			if(GameManager.GetInstance().targetEnemy.GetComponent<NPC>().HP >0)
			{
				ShowFrame(_spriteArray,true);
				publicTimer+=Time.deltaTime;
				// Fires at most one shot per call. Example: with interval 0.5, publicTimer 0.45
				// and deltaTime 0.1, it fires and leaves 0.05.
				if(publicTimer>=shootInterval)
				{
                    // Requires a child named effect with a SpriteRenderer; its renderer is
                    // switched on at each shot.
                    transform.Find("effect").GetComponent<SpriteRenderer>().enabled =true;
					publicTimer-=shootInterval;
					ShowFrame(_spriteArray,false);
					if(_towards == 1)
					{
                        // The mid muzzle points along 0 degrees when facing right and 180 when
                        // mirrored.
                        if (isQianbian)
                        {
                            playerShootPointMid.transform.eulerAngles = new Vector3(0, 0, 0);
                        }
                        else
                        {
                            playerShootPointMid.transform.eulerAngles = new Vector3(0, 0, 180);
                        }
                        ZiDanManager._instance.ShowPlayerShoot(playerShootPointMid);

					}

					if(_towards == 2)
					{
						//上面的子弹生成

						ZiDanManager._instance.ShowPlayerShoot(GetPointUp(_pointNum));
						
					}

					if(_towards == 3)
					{
						//下面的子弹生成

						ZiDanManager._instance.ShowPlayerShoot(GetPointDown(_pointNum));
						
					}
					
				}
				
			}
			else
			{
                PlayFrame(_spriteArray,_isLoop);
			}	
		}
	}

	//上面的子弹生成
	private Transform GetPointUp(int _pointNum)
	{
        // Rotates the chosen up point to the aim angle: angle when facing right, 180 minus angle
        // when mirrored, so 30 becomes 30 or 150.
        if (isQianbian)
		{
			playerShootPointsUp[_pointNum-1].rotation = Quaternion.Euler(0,0,angle);
			shootPointUp = playerShootPointsUp[_pointNum-1];
		}
		else
		{
			playerShootPointsUp[_pointNum-1].rotation = Quaternion.Euler(0,0,180-angle);
			shootPointUp = playerShootPointsUp[_pointNum-1];
		}
			
		return shootPointUp;
	}

	//下面的子弹生成
	private Transform GetPointDown(int _pointNum)
	{
        // Works like GetPointUp with the angle negated for shots below, so 30 becomes -30 or -150.
        // The chosen point is stored in shootPointUp here as well.
        if (isQianbian)
		{
			playerShootPointsDown[_pointNum-1].rotation = Quaternion.Euler(0,0,-angle);
			shootPointUp = playerShootPointsDown[_pointNum-1];
		}
		else
		{
			playerShootPointsDown[_pointNum-1].rotation = Quaternion.Euler(0,0,-(180-angle));
			shootPointUp = playerShootPointsDown[_pointNum-1];
		}
		return shootPointUp;
	}

	/// <summary>
    /// 展示死亡
    /// </summary>
	private void ShowDie()
	{

		// Runs every Play frame, so the death sprite is re-applied each frame while HP is zero or
		// less.
		if(playerHP <=0)
		{
			isDie= true;
			spriteRenderer.sprite = spriteArrayDie[0];
		}
		else
		{
			isDie= false;
		} 
    }
	/// <summary>
    /// 受伤
    /// </summary>
    public void TakeDamage(float _damage)
    {
        // Checks run in order: the invulnerability flag, shipType 3's absorbed first hit, then the
        // shield. HP is lowered only when none of them applies.
        if (PlayerManager._instance.isShip5Wudi)
            return;

		if(GameManager.GetInstance().shipType == 3 && !isCanTakedamage)
		{
            isCanTakedamage = true;
			return;
		}

		if(!PlayerManager._instance.isUseHuDun)
        {
            //播放受伤音效
            ShowShoushang();


			// Random.Range on ints excludes the upper bound, so this draws 1 to 9 and spawns the
			// effect at the origin on 1 or 2, a 2-in-9 chance.
			if( GameManager.GetInstance().shipType == 4 && UnityEngine.Random.Range (1,10) <=2)
			{
				GameObject.Instantiate (PlayerManager._instance.effectArrays[0],new Vector3(0,0,0),Quaternion.identity);
			}
			Task.Getinstance().isNoDamage = false;
			playerHP -= _damage;
            // Draws 0 to 9, so the camera shake flag is set on about half of the hits and cleared
            // on the rest.
            ScreenShake.isshakeCamera = Random.Range(0,10)<5;
			// Lerping halfway gives (1, 0.5, 0.5). Both this sprite and the parent's are tinted,
			// and Countdown restores both to white.
			GetComponent<SpriteRenderer>().color =Color.Lerp(Color.white,Color.red,0.5f);
			transform.parent.GetComponent<SpriteRenderer>().color =Color.Lerp(Color.white,Color.red,0.5f);
			StartCoroutine(Countdown());
        }
		else
		{
            // A shield takes the whole hit and is used up, and the effect child of
            // GameManager.Player is hidden.
            SoundManager._instance.Play("护盾消失", creatPointAudio);
			PlayerManager._instance.isUseHuDun = false;
			GameManager.GetInstance().Player.transform.Find("effect").gameObject.SetActive(false);
		}

    }



	private IEnumerator Countdown()
	{
		// WaitForSeconds uses scaled time, so under the 0.3 time scale set by PlayerMove's
		// SlowPlay the red tint lasts longer in real time.
		yield return new WaitForSeconds(0.5f);
        GetComponent<SpriteRenderer>().color = Color.white;
       transform.parent.GetComponent<SpriteRenderer>().color = Color.white;
	}

	// 锁定rotation.z角度
    private void LockPlayer()
	{
        // eulerAngles.z runs 0..360, so a tilt beyond 45 degrees either way lies between 45 and 315.
        if (transform.parent.transform.eulerAngles.z>45 && transform.parent.transform.eulerAngles.z< 315)
		{
            // Snaps the parent fully upright rather than to the nearest allowed tilt.
            transform.parent.transform.eulerAngles  =new Vector3(0, 0, 0);
		}
	}

    private void PlayerSound()
    {
        // Uses GameManager's numeric playerType, 1 to 8, and is called once from Start; any other
        // value plays nothing.
        switch (GameManager.GetInstance().playerType)
        {
            case 1:
                SoundManager._instance.Play("wj1", creatPointAudio);
                break;
            case 2:
                SoundManager._instance.Play("wj2", creatPointAudio);
                break;
            case 3:
                SoundManager._instance.Play("wjgirl1", creatPointAudio);
                break;
            case 4:
                SoundManager._instance.Play("wj3", creatPointAudio);
                break;
            case 5:
                SoundManager._instance.Play("wj4", creatPointAudio);
                break;
            case 6:
                SoundManager._instance.Play("wjgirl2", creatPointAudio);
                break;
            case 7:
                SoundManager._instance.Play("wjgirl3", creatPointAudio);
                break;
            case 8:
                SoundManager._instance.Play("wj5", creatPointAudio);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// 播放计时器声音
    /// </summary>
    private void ShowJishiqiSound()
    {
        if (!GameSelect._instance.isCloseJishiSound)
        {
            if (!isPlayClose)
            {
                // Adds a new AudioSource to this object for the timer sound; isPlayClose limits
                // this to one.
                playerAudio = gameObject.AddComponent<AudioSource>();
                SoundManager._instance.Play2("计时器", playerAudio);
                isPlayClose = true;
            }
        }
        else
        {
            // Destroyed every frame while the sound is closed. isPlayClose stays true, so this
            // method does not start the sound again afterwards.
            Destroy(playerAudio);
        }
    }

    /// <summary>
    /// 显示受伤音效
    /// </summary>
    private void ShowShoushang()
    {
        // Uses the inspector playerType enum and the audioSou found in Awake; values outside One
        // to Eight play nothing.
        switch (playerType)
        {
            case PlayerType.One:
                SoundManager._instance.Play("男受伤5", audioSou);
                break;
            case PlayerType.Two:
                SoundManager._instance.Play("男受伤4", audioSou);
                break;
            case PlayerType.Three:
                SoundManager._instance.Play("女受伤1", audioSou);
                break;
            case PlayerType.Four:
                SoundManager._instance.Play("男受伤3", audioSou);
                break;
            case PlayerType.Five:
                SoundManager._instance.Play("男受伤2", audioSou);
                break;
            case PlayerType.Six:
                SoundManager._instance.Play("女受伤2", audioSou);
                break;
            case PlayerType.Seven:
                SoundManager._instance.Play("女受伤3", audioSou);
                break;
            case PlayerType.Eight:
                SoundManager._instance.Play("男受伤1", audioSou);
                break;

            default:
                break;
        }
    }


	
}
