/*
 * Runs one ship or creature in the scene, chosen by its ShipType. Each frame ForAllShip takes the
 * branch for that type: sprite and animator changes when the player's HP reaches 0, timed effects,
 * and aiming or firing. Separately, types c, f and h play a sound every 20 seconds. timer is
 * shared by the three sound methods and publicTimer by the effect and shooting timers; each type
 * uses only one method of each kind, so they do not clash. Trigger contacts let type h eat fish,
 * and any ship that touches a StartRun object sets GameManager.isPlay, which starts the distance
 * count in BackGroundManager.
 */
using UnityEngine;
using System.Collections;

public enum ShipType
{
    a,
    b,
    c,
    d,e,f,g,h,i
}

public class Chuan : MonoBehaviour {
    /// <summary>
    /// Seconds between shots for types g and i. For type i the muzzle effect reappears a third of
    /// the way through, for example after 3.33 s of a 10 s interval.
    /// </summary>
    public float shootInterval = 10;
    public ShipType shipType;
    public Animator anim;
    
    /// <summary>
    /// Types a to d show entry 0 while the player lives and entry 1 once HP is 0. Types e, f, g, h
    /// and i freeze on entry 0 at death, and type i shows entry 1 while alive. Types a to d and
    /// type i therefore need two entries.
    /// </summary>
    public Sprite[] SpriteForShips;
    public GameObject effect;
    private bool isPlayEffect;
    private bool isWaitEffect;
    /// <summary>
    /// Used by the type e effect cycle and by the type g and type i shot timers.
    /// </summary>
    private float publicTimer;
    bool isStopShoot;

    AudioSource audiosou;
    void Awake ()
    {
        // The scene must contain an object named shipSound with an AudioSource, or Awake throws.
        audiosou = GameObject.Find("shipSound").GetComponent<AudioSource>();
    }
	// Use this for initialization
	void Start () {
        isPlayShipSound = false;
    }
    float timer;
    bool isPlayShipSound;
	// Update is called once per frame
	void Update () {

        ForAllShip();//所有处理
        PlaySoundxunluo();
        PlaySoundHema();
        PlaySoundshayu();
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Mathf.Clamp(transform.rotation.z, -25, 25), transform.rotation.w);
    }


    /// <summary>
    /// Subtracting 20 rather than zeroing keeps the overshoot; for example, 20.03 leaves 0.03, so
    /// the sound stays on a 20-second rhythm. Random.Range with int bounds excludes the upper one,
    /// so it picks 1, 2 or 3.
    /// </summary>
    void PlaySoundHema()
    {
        if (shipType == ShipType.f)
        {
            timer += Time.deltaTime;
            if (timer > 20)
            {
                isPlayShipSound = true;
                timer -= 20;
            }
            if (isPlayShipSound)
            {
                switch (UnityEngine.Random.Range(1, 4))
                {
                    case 1:
                        SoundManager._instance.Play("河马1", audiosou);
                        break;
                    case 2:
                        SoundManager._instance.Play("河马2", audiosou);
                        break;
                    case 3:
                        SoundManager._instance.Play("河马3", audiosou);
                        break;
                    default:
                        break;
                }
                isPlayShipSound = false;

            }
        }
    }
    /// <summary>
    /// Same 20-second timing as PlaySoundHema, with a single clip, for type c.
    /// </summary>
    void PlaySoundxunluo()
    {
        if (shipType == ShipType.c)
        {
            timer += Time.deltaTime;
            if (timer > 20)
            {
                isPlayShipSound = true;
                timer -= 20;
            }
            if (isPlayShipSound)
            {
                SoundManager._instance.Play("警报", audiosou);
                    isPlayShipSound = false;

            }
        }
    }
    /// <summary>
    /// Same 20-second timing with a single clip, for type h.
    /// </summary>
    void PlaySoundshayu()
    {
        if (shipType == ShipType.h)
        {
            timer += Time.deltaTime;
            if (timer > 20)
            {
                isPlayShipSound = true;
                timer -= 20;
            }
            if (isPlayShipSound)
            {
                SoundManager._instance.Play("鲨鱼拍打", audiosou);
                isPlayShipSound = false;

            }
        }
    }
    void ForAllShip()
    {
        switch (shipType)
        {
            case ShipType.a:
                DieForShips();
                break;
            case ShipType.b:
                DieForShips();
                break;
            case ShipType.c:
                DieForShips();
                break;
            case ShipType.d:
                DieForShips();
                break;
            case ShipType.e:
                RestEffectForShip5();
                DieForShip5();
                break;
            case ShipType.f:
                RestEffectForShip6();
                DieForShip5();
                break;
            case ShipType.g:
                ShootForShip7();
                DieForShip5();
                break;
            case ShipType.h: DieForShip8();
                break;
            case ShipType.i:
                ShootForShip9();
                DieForShip9();
                break;
        }
    }
    void DieForShips()
    {

        if (GameManager.GetInstance().Player.GetComponent<Player>().playerHP <= 0)
        {
            GetComponent<SpriteRenderer>().sprite = SpriteForShips[1];
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = SpriteForShips[0];
        }
    }
    /// <summary>
    /// Turns off both this object's Animator and anim before setting the sprite, so the sprite
    /// stays on entry 0 until the player has HP again.
    /// </summary>
    void DieForShip5()
    {
        if (GameManager.GetInstance().Player.GetComponent<Player>().playerHP <= 0)
        {
            
            GetComponent<Animator>().enabled = false;
            anim.enabled = false;
            GetComponent<SpriteRenderer>().sprite = SpriteForShips[0];
        }
        else
        {
            GetComponent<Animator>().enabled = true;
            
            anim.enabled = true;
        }
    }
    /// <summary>
    /// Cycles for type e: a 30-second wait, then 5 seconds during which PlayerManager.isShip5Wudi
    /// is true and effect1 is shown. During those 5 seconds, each frame clears all five isEffect
    /// bools and sets one of them at random. The first frame starts in the waiting branch.
    /// </summary>
    void RestEffectForShip5()
    {
        if (isPlayEffect)
        {
            PlayerManager._instance.isShip5Wudi = true;
            transform.Find("effect1").gameObject.SetActive(true);
            publicTimer += Time.deltaTime;
            // After 5 seconds active the next frame takes the else branch, which restarts the
            // 30-second wait; the timer starts again from 0 for the next active phase.
            if (publicTimer >= 5)
            {
                isPlayEffect = false;
                publicTimer = 0;
            }
            anim.SetBool("isEffect1", false);
            anim.SetBool("isEffect2", false);
            anim.SetBool("isEffect3", false);
            anim.SetBool("isEffect4", false);
            anim.SetBool("isEffect5", false);
            // Gives 1 to 5, one case for each bool.
            switch (Random.Range(1, 6))
            {
                case 1:
                    anim.SetBool("isEffect1", true);
                    break;
                case 2:
                    anim.SetBool("isEffect2", true);
                    break;
                case 3:
                    anim.SetBool("isEffect3", true);
                    break;
                case 4:
                    anim.SetBool("isEffect4", true);
                    break;
                case 5:
                    anim.SetBool("isEffect5", true);
                    break;
                default:
                    break;
            }
        }
        else
        {
            PlayerManager._instance.isShip5Wudi = false;
            transform.Find("effect1").gameObject.SetActive(false);
            // The else branch runs every frame while the effect is off; isWaitEffect lets one
            // 30-second wait run at a time, and isPlayEffect turns true when it finishes.
            if (!isWaitEffect)
            {
                isWaitEffect = true;
                StartCoroutine(ResterPlay());
            }
        }
    }
    IEnumerator ResterPlay()
    {
        yield return new WaitForSeconds(30);
        isPlayEffect = true;
        isWaitEffect = false;
    }

	/// <summary>
	/// For type f the effect and isUp follow whether y is above -0.5. Going below also clears
	/// isFire, which ShootFire sets.
	/// </summary>
	void RestEffectForShip6()
	{
		if (transform.position.y > -0.5) {
			effect.SetActive(true);
			GetComponent<Animator>().SetBool("isUp",true);
		}
		else{
			effect.SetActive(false);	
			GetComponent<Animator>().SetBool("isUp",false);
			anim.SetBool("isFire",false);
		}
	}
	void ShootFire()
	{
		anim.SetBool ("isFire", true);
	}

    /// <summary>
    /// Aims shootPoint at the first QianTing-tagged object while its y is -3 or higher, mirroring
    /// the angle when this ship is right of that object's parent. The target must have a parent.
    /// publicTimer runs only while a target is in range. isStopShoot is true only on the frame a
    /// shot fires, so one shot goes out each interval.
    /// </summary>
    void ShootForShip7()
    {
        GameObject qianting = GameObject.FindGameObjectWithTag("QianTing");
        if (qianting!=null)
        {
            if (qianting.transform.position.y>=-3)
            {
                if (transform.position.x <= qianting.transform.parent.transform.position.x)
                {
                   transform.Find("shootPoint").transform.eulerAngles = new Vector3(0, 0, -MySelfTools.GetInstance().GetAngle(gameObject, qianting));
                }
                else {
                    transform.Find("shootPoint").transform.eulerAngles = new Vector3(0, 0, 180 + MySelfTools.GetInstance().GetAngle(gameObject, qianting));
                }
            
                publicTimer += Time.deltaTime;
                if (publicTimer >= shootInterval)
                {
                    publicTimer -= shootInterval;
                    if (!isStopShoot)
                    {
                        ZiDanManager._instance.ShowShip7Shoot(transform.Find("shootPoint"));
                        isStopShoot = true;
                    }
                }
                else
                {
                    isStopShoot = false;
                }
            }
        }
    }
    /// <summary>
    /// Clears isEatFish, which OnTriggerEnter2D sets when type h eats a fish.
    /// </summary>
    void EatForShip8Stop()
    {
        GetComponent<Animator>().SetBool("isEatFish", false);
    }
    void DieForShip8()
    {

        if (GameManager.GetInstance().Player.GetComponent<Player>().playerHP <= 0)
        {
            GetComponent<Animator>().enabled = false;
            anim.enabled = false;
            GetComponent<SpriteRenderer>().sprite = SpriteForShips[0];
        }
        else
        {
            GetComponent<Animator>().enabled = true;
            anim.enabled = true;
        }
    }

    /// <summary>
    /// With a 10 s interval, a shot at 10 s leaves publicTimer near 0 and hides the effect. It
    /// reappears from 3.33 s until the next shot. ForAllShip calls DieForShip9 after this method,
    /// so while the player is dead the effect shown here is hidden again in the same frame.
    /// </summary>
    void ShootForShip9()
    {
        publicTimer += Time.deltaTime;
        if (publicTimer >= shootInterval)
        {
            publicTimer-=shootInterval;
            effect.SetActive(false);
            CreatZDforShip9();
        }
        if (publicTimer >= shootInterval/3)
        {
            effect.SetActive(true);
        }
        
    }
    /// <summary>
    /// Fires only while DieForShip9 leaves isStopShoot false, that is, while the player has HP.
    /// </summary>
    void CreatZDforShip9()
    {
        if (!isStopShoot)
        {
            Instantiate(ZiDanManager._instance.zidanShip[0],effect.transform.position,Quaternion.identity);
            ZiDanManager._instance.ShowShip9Shoot(effect.transform);
        }
    }
    void DieForShip9()
    {
        if (GameManager.GetInstance().Player.GetComponent<Player>().playerHP <= 0)
        {
            isStopShoot = true;

            effect.SetActive(false);
            anim.enabled = false;
            GetComponent<SpriteRenderer>().sprite = SpriteForShips[0];
        }
        else
        {
            // Shown again only on the first frame back alive, so ShootForShip9's hiding at each
            // shot holds.
            if (isStopShoot)
            {
                effect.SetActive(true);
            }
            isStopShoot = false;
            anim.enabled = true;
            GetComponent<SpriteRenderer>().sprite = SpriteForShips[1];
        }
    }
    /// <summary>
    /// Only type h reacts to particular objects: it eats a Fish only while its own BoxCollider2D is
    /// a trigger, and it counts the fish in both task counters. It needs a BoxCollider2D component.
    /// The StartRun check below applies to every type.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        switch (shipType)
        {
            case ShipType.a:
                
                break;
            case ShipType.b:
                
                break;
            case ShipType.c:
                
                break;
            case ShipType.d:
                
                break;
            case ShipType.e:
                
                break;
            case ShipType.f:
                
                break;
            case ShipType.g:
                
                break;
            case ShipType.h:
                if (other.tag == "Fish"&&GetComponent<BoxCollider2D>().isTrigger)
                {
                    GetComponent<Animator>().SetBool("isEatFish", true);
                    Destroy(other.gameObject);
                    Task.Getinstance().getFishNum++;
                    Task.Getinstance().shangjin_eatFish++;
                    
                }
                break;
            case ShipType.i:
                
                break;
            default:
                break;
        }
        if (other.tag == "StartRun")
        {
            GameManager.GetInstance().isPlay = true;
        }
        
    }
}
