/*
 * Moves the boat in the Play state: it drifts left on its own while resting on a ship-specific
 * height band, moves right on input, and stays within x -5 to 5. Jumps and dives are two-point
 * iTween paths built by PathUp and PathDown. The Rigidbody2D sleeps during each tween and is woken
 * once the boat is back on the band. jumpNum, isCanDown and GameManager.IsCanJump gate the
 * arrow-key branches in Move and the public Up and Down methods, and landing on the band re-arms
 * them. Each frame the code also reports to PlayerManager whether the boat is above or below the
 * band, may trigger slow motion for a high jump near an enemy, and plays the move sound while
 * going right.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


public class PlayerMove : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake, so the last PlayerMove woken wins; other code reaches the boat through this.
    /// </summary>
    public static PlayerMove _instance;

	#region 运动范围
	/// <summary>
	/// Horizontal limits. Move clamps x into this range on every call, and jump and dive paths end
	/// no further right than maxBoundary.
	/// </summary>
	private float minBoundary = -5f;
	private float maxBoundary = 5f;
	#endregion

	//回归限制
	private float minBack;
	/// <summary>
	/// minBack and maxBack bound the resting band in y and are set per shipType by ZidongfanhuiZhi.
	/// Right movement, the leftward drift and the landing re-arm all require the boat to be inside
	/// this band.
	/// </summary>
	private float maxBack;
	
	#region 初始化速度
	private float speed;//船飞行的速度
	/// <summary>
	/// Leftward drift speed. Move sets it to 0 while going right and back to 5 otherwise.
	/// </summary>
	private float backSpeed = 5f;
	private float maxDownY = -2.2f;
	/// <summary>
	/// LookAtTarget treats a boat above this height as descending and levels it.
	/// </summary>
	private float maxUpY = 1.4f;
	/// <summary>
	/// These flags are local and separate from PlayerManager's isDown. A set isDown stops
	/// LookAtTarget from setting isUp again until landing clears it.
	/// </summary>
	private bool isDown;
	private bool isUp;
	#endregion


	private Vector3[] paths;



    private Vector3 startPos;

    /// <summary>
    /// Rolled from 1 to 9 on each jump, and only 1 allows SlowPlay, a 1-in-9 chance. The value
    /// holds until the next jump.
    /// </summary>
    private int slowPlaynum;


    #region 船的跳跃高度
    private float jumpHeight;
    #endregion


    private bool isCanDown = true;
    /// <summary>
    /// Counts up-presses since the last landing, including presses that cannot jump. It resets on
    /// landing and whenever y drops below -1.
    /// </summary>
    private float jumpNum = 0;
    /// <summary>
    /// Lets the slow-motion count in Task rise only once per high jump. It is cleared when the boat
    /// drops back below the slow-motion height.
    /// </summary>
    private bool isFristbool;
    /// <summary>
    /// True on frames where Move sees right input inside the band; PlayMoveSound reads it.
    /// </summary>
    private bool isJiasu;


    #region 音效
    private AudioSource audioSou;
    private AudioSource audioSouMove;
    #endregion

	#region 方向控制
    	/// <summary>
    	/// Move treats this like holding the right arrow key.
    	/// </summary>
    	public bool isMoveRight;
	#endregion

	#region 对象实例化
	private void Awake()
	{
        _instance = this;
		// Requires scene objects named shipSound and shipSoundmove carrying AudioSources.
		audioSou=GameObject.Find("shipSound").GetComponent<AudioSource>();
        audioSouMove = GameObject.Find("shipSoundmove").GetComponent<AudioSource>();
	}
	
	private void Start()
	{
		// The starting height is the reference SlowPlay measures jump height from.
		startPos = transform.position;
		ZidongfanhuiZhi();
	}
	#endregion
	
	private void Update()
	{
		//动态调整位置
        if (GameManager.GetInstance().game_State == GameManager.Game_State.Play)
        {
            PlayMoveSound();
            PanduanUpOrDown();
            // Move, and with it all keyboard input, stops for istiaoguo and once RunDistance is
            // within 20 of the end distance; the other steps still run.
            if (!GameManager.GetInstance().istiaoguo && GameManager.GetInstance().RunDistance <= GameManager.GetInstance().GetEndDistance() - 20)
            {
                Move();
            }
            LookAtTarget();
            SlowPlay();

        }
		
	}
	
    /// <summary>
    /// 飞机上下面判断
    /// </summary>
	private void PanduanUpOrDown()
	{
		// Inside the band neither branch runs, so the PlayerManager flags keep their last values.
		// Example shipType 1: above -0.95 is flying, below -1.1 is down.
		if(transform.position.y>maxBack)
		{
			PlayerManager._instance.isFly = true;
			PlayerManager._instance.isDown = false;
		}
        if (transform.position.y<minBack)
		{
			PlayerManager._instance.isFly = false;
			PlayerManager._instance.isDown = true;
		}
	}
    #region 自动返回值
	//飞机根据船的型号，自动返回相应的值
	private void ZidongfanhuiZhi()
	{
		// Any shipType not listed leaves both bounds at 0, giving a band of zero height.
		switch(GameManager.GetInstance().shipType)
		{
		case 1:
		case 3:
		case 4:
		case 5:
		case 7:
		case 8:
		case 9:
			minBack = -1.1f;
			maxBack = -0.95f;
			break;
		case 2:
			minBack=-0.95f;
			maxBack=-0.85f;		
			break;
		case 6:
			minBack=-1f;
			maxBack=-0.85f;	
			break;
		default:
			break;
		}
	}
    #endregion



    #region 飞行移动控制
	//飞行+左右移动
    private void Move()
	{
        speed = AllPlayerValue.GetInstance().moveSpeed;
		// Right movement needs y strictly inside the band, so it stops during a jump or a dive.
		if((Input.GetKey(KeyCode.RightArrow) || isMoveRight) && transform.position.y<maxBack && transform.position.y>minBack)
		{
			isJiasu = true;
			backSpeed = 0;
			if(transform.position.x >=maxBoundary)
			{
				backSpeed=0;
			}
			else
			{
				transform.Translate(new Vector3(1, 0, 0) * speed * Time.deltaTime);
			}
		}
		else
		{
			isJiasu = false;
			backSpeed = 5;
		}
		
		//潜水
		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
            // A dive is refused at or below -1.5, and isCanDown blocks a second dive until the
            // boat lands on the band again.
            if (transform.position.y <= -1.5f)
                return;
        
            if (isCanDown)
            {
				isCanDown = false;
                GameManager.GetInstance().IsCanJump = false;
                isDown = true;
				PathDown();
            }
			
		}
		
		//跳跃
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			// The press is counted before IsCanJump is checked.
			jumpNum++;
			if(GameManager.GetInstance().IsCanJump)
			{
                // Ship type 5 gets two jumps. The first, to height 1.5, leaves IsCanJump on, so a
                // second press makes jumpNum 2 and jumps to 2.5 before locking. Other types jump
                // once, only from below y 0, and lock at once.
                if (jumpNum==1)
				{
                    if (GameManager.GetInstance().shipType != 5)
                    {
                        if (transform.position.y >= 0)
                            return;
                        jumpHeight = 1.5f;
                        PathUp();
                        GameManager.GetInstance().IsCanJump = false;
                        isCanDown = false;
                        isUp = true;
                        SoundManager._instance.Play("ship跳跃1", audioSou);
                    }
                    else
                    {
                        SoundManager._instance.Play("ship跳跃1", audioSou);
                        jumpHeight = 1.5f;
                        PathUp();
                    }
                }

                if (jumpNum == 2 && GameManager.GetInstance().shipType == 5)
                {
                    SoundManager._instance.Play("ship跳跃2", audioSou);
                    jumpHeight = 2.5f;
                    PathUp();
                    GameManager.GetInstance().IsCanJump = false;
                    isCanDown = false;
                    isUp = true;
                }
                
			}
		}
		
		//自动后退
		if(transform.position.x >= minBoundary)
		{
			// rotation.z is the quaternion component, sin of half the tilt, so ±0.1 means roughly
			// ±11.5 degrees. A boat still tilted from a jump or dive neither drifts nor re-arms.
			if(transform.rotation.z >= -0.1f && transform.rotation.z <=0.1)
			{
				if(transform.position.y >= minBack && transform.position.y <= maxBack)
				{
					transform.Translate(new Vector3(1, 0, 0) * -backSpeed * Time.deltaTime);
					transform.GetComponent<Rigidbody2D>().WakeUp();
                    // Landing on the band re-arms both jump and dive, clears the descending flag
                    // and restarts the press count.
                    isCanDown = true;
                    GameManager.GetInstance().IsCanJump = true;
                    jumpNum = 0;
                    isDown = false;
				}
			}
		}

        // Below -1, the press count is cleared even before the boat lands on the band.
        if (transform.position.y < -1f)
        {
            jumpNum = 0;
        }
        transform.position = new Vector3(Mathf.Clamp(transform.position.x, minBoundary, maxBoundary), transform.position.y, transform.position.z);
    }
    #endregion

    #region 船上升
    /// <summary>
    /// Public counterpart of the up-arrow branch in Move, except that here shipType 2, not type 5,
    /// gets the double jump.
    /// </summary>
    public void Up()
    {

        jumpNum++;
        if (GameManager.GetInstance().IsCanJump)
        {
            if (jumpNum == 1)
            {
                if (GameManager.GetInstance().shipType != 2)
                {
                    if (transform.position.y >= 0)
                        return;
                    jumpHeight = 1.5f;
                    PathUp();
                    GameManager.GetInstance().IsCanJump = false;
                    isCanDown = false;
                    isUp = true;
                    SoundManager._instance.Play("ship跳跃1", audioSou);
                }
                else
                {
                    SoundManager._instance.Play("ship跳跃1", audioSou);
                    jumpHeight = 1.5f;
                    PathUp();
                }
            }

            if (jumpNum == 2 && GameManager.GetInstance().shipType == 2)
            {
                SoundManager._instance.Play("ship跳跃2", audioSou);
                jumpHeight = 2.5f;
                PathUp();
                GameManager.GetInstance().IsCanJump = false;
                isCanDown = false;
                isUp = true;
            }
        }
    }
    #endregion

    #region 船下潜
    /// <summary>
    /// Public counterpart of the down-arrow branch in Move, with the same -1.5 limit and isCanDown
    /// check.
    /// </summary>
    public void Down()
    {
        if (transform.position.y <= -1.5f)
            return;

        if (isCanDown)
        {
            isCanDown = false;
            GameManager.GetInstance().IsCanJump = false;
            isDown = true;
            PathDown();
        }
    }
    #endregion

    #region  路径控制
    /// <summary>
    /// 下降路径
    /// </summary>
    private void PathDown()
    {

        // Also counts the dive in Task's downNum and shangjin_down.
        SoundManager._instance.Play("ship潜水", audioSou);
        Task.Getinstance().downNum++;
        Task.Getinstance().shangjin_down++;
        // The Rigidbody2D sleeps while the tween runs; Move wakes it when the boat is back on the
        // band.
        transform.GetComponent<Rigidbody2D>().Sleep();
        if (transform.position.x >= maxBoundary)
        {
            paths = new Vector3[]
            {
            new Vector3(transform.position.x,-3f,transform.position.z),
            new Vector3(transform.position.x,transform.position.y,transform.position.z)
            };
        }

        if (transform.position.x + 1 >= maxBoundary)
        {
            paths = new Vector3[]
            {
            new Vector3(maxBoundary-transform.position.x+(maxBoundary-transform.position.x),-3f,transform.position.z),
            new Vector3(transform.position.x+(maxBoundary-transform.position.x),transform.position.y,transform.position.z)
          

            };
        }

        // This last if/else assigns paths in both branches, so it decides the path. From x = 0 the
        // dive passes (1, -3) and ends at (2, y); from x = 4 it passes (5, -3) and ends at (5, y).
        if (transform.position.x + 2 >= maxBoundary)
        {
            paths = new Vector3[]
            {
            new Vector3(transform.position.x+1,-3f,transform.position.z),
            new Vector3(transform.position.x+(maxBoundary-transform.position.x),transform.position.y,transform.position.z)
            };
        }
        else
        {
            paths = new Vector3[]
            {
            new Vector3(transform.position.x+1,-3f,transform.position.z),
            new Vector3(transform.position.x+2,transform.position.y,transform.position.z)

            };
        }


		
        // iTween follows the two points at speed 5 with linear easing. Just before that, the boat
        // is tilted nose down by 20 degrees, and Move's drift check ignores it until the tilt is
        // near level again.
        Hashtable hash = new Hashtable();
        hash.Add("path", paths);
        hash.Add("easeType", iTween.EaseType.linear);
        hash.Add("speed", 5f);
        hash.Add("movetopath", true);
        //倾斜角度
        transform.eulerAngles = new Vector3(0, 0, -20);
        iTween.MoveTo(gameObject, hash);


    }

    /// <summary>
    /// 上升跳跃
    /// </summary>
    private void PathUp()
    {
        // Counts the jump in Task and rolls the slow-motion chance that SlowPlay uses.
        Task.Getinstance().jumpNum++;
        Task.Getinstance().shangjin_jump++;
        slowPlaynum = UnityEngine.Random.Range(1, 10);
        transform.GetComponent<Rigidbody2D>().Sleep();
        if (transform.position.x >= maxBoundary)
        {
            paths = new Vector3[]
            {
            new Vector3(transform.position.x,jumpHeight,transform.position.z),
            new Vector3(transform.position.x,transform.position.y,transform.position.z)
            };
        }

        if (transform.position.x + 1 >= maxBoundary)
        {
            paths = new Vector3[]
            {
            new Vector3(maxBoundary-transform.position.x+(maxBoundary-transform.position.x),jumpHeight,transform.position.z),
            new Vector3(transform.position.x+(maxBoundary-transform.position.x),transform.position.y,transform.position.z)
          

            };
        }

        // Near the right edge the landing point becomes exactly maxBoundary. Example x = 4: path
        // (5, jumpHeight) then (5, y).
        if (transform.position.x + 2 >= maxBoundary)
        {
            paths = new Vector3[]
            {
            new Vector3(transform.position.x+1,jumpHeight,transform.position.z),
            new Vector3(transform.position.x+(maxBoundary-transform.position.x),transform.position.y,transform.position.z)
            };
        }
        else
        {
            paths = new Vector3[]
            {
            new Vector3(transform.position.x+1,jumpHeight,transform.position.z),
            new Vector3(transform.position.x+2,transform.position.y,transform.position.z)

            };
        }


        Hashtable hash = new Hashtable();
        hash.Add("path", paths);
        hash.Add("easeType", iTween.EaseType.linear);
        hash.Add("speed", 5f);
        hash.Add("movetopath", true);
        iTween.MoveTo(gameObject, hash);
        //倾斜角度
        transform.eulerAngles = new Vector3(0, 0, 35);


    }
    #endregion

    #region 方向控制
    /// <summary>
    /// 方向控制
    /// </summary>
    private void LookAtTarget()
	{
		// Acts only above y 0. While climbing up to maxUpY, isUp stays set. Past 1.4 or once
		// descending, isDown is latched and the rotation is zeroed. Example: a 2.5 jump passes 1.4
		// and is levelled from then on.
		if(transform.position.y>0)
		{
            if (transform.position.y <= maxUpY && !isDown)
            {
                isUp = true;
            }
            else
            {
                isUp = false;
                isDown = true;
                transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            }
        }
	}
    #endregion
    /// <summary>
    /// 子弹时间
    /// </summary>
    private void SlowPlay()
    {
		// Slows time to 0.3 while a jump that rolled 1 is at least 1.4 above the start height and
		// any enemy is within the shoot distance of the boat.
		if(slowPlaynum == 1)
		{
			GameObject[] allEnemy= GameObject.FindGameObjectsWithTag("Enemy");
			if(allEnemy!=null)
			{
				foreach(GameObject item in allEnemy)
				{
					if(Vector2.Distance(item.transform.position,transform.position) <= AllPlayerValue.GetInstance().GetShootDistance())
					{
                        if(transform.position.y >= startPos.y+1.4f)
						{
							Time.timeScale = 0.3f;

							if(!isFristbool)
							{
								Task.Getinstance().shangjin_yingxiongNum++;
                                isFristbool = true;
							}
							
						}
					}
				}
			}
		}

        //判断飞机是否恢复初始位置
        if(transform.position.y < startPos.y +1.4f)
        {
            // Below that height, the time scale is set back to GameManager.playSpeed every frame,
            // which also re-arms the once-per-jump count.
            Time.timeScale = GameManager.GetInstance().playSpeed;
            isFristbool = false;
        }
	
    }


    /// <summary>
    /// 加速音效
    /// </summary>
    private void PlayMoveSound()
    {
        // Calls Play2 on every frame of rightward movement and stops calling once isJiasu is
        // false.
        if(isJiasu)
        {
            SoundManager._instance.Play2("加速loop", audioSouMove);
        }
        
    }
	
}
