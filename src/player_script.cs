/*
 * Player ship controller for a level. It moves sideways on the Horizontal axis between x -4 and 4,
 * fires a lazer prefab on the Fire axis, and spends stored boosts when the boost button is
 * touched. Once Main starts the repeating spawners, enemy ships, jets and path planes appear until
 * a 30-second countdown ends; the spawners are then cancelled and one boss is created. The boost
 * count lives in PlayerPrefs under "Boost" and is read and written back each frame.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
[Serializable]
public class player_script : MonoBehaviour
{

    public float speed;

    public GameObject collissionWith;

    public Transform lazer_Pref;

    public Transform lazer_Pref1;

    public Transform Dlazer;

    public Transform Dlazer1;

    public float fireRate;

    public float nextShot;

    public AudioClip bg;

    public float moveThreshold;

    public Transform booster;

    public GUITexture boost;

    private float movex;

    private float iPx;

    public GameObject enemyShip;

    public GameObject Jet1;

    public GameObject bossEnemy;

    public GameObject tweenPlan;

    public GameObject tweenPlan2;

    public float timer;

    public bool timeOut;

    public GUIStyle text;

    public Transform throw_boost;

    public int fire_boost;

    public GUIText fire;

    public AudioClip bonus_music;

    /// <summary>
    /// Ratios of the screen size to 1366 by 768, set in Start; a 683 by 384 screen gives 0.5 for
    /// both.
    /// </summary>
    private float x;

    private float y;

    private Vector2 resolution;

    public GameObject explossion;

    public AudioClip mission_Music;

    public player_script()
    {
        speed = .01f;
        fireRate = 0.5f;
        timer = 30;
        fire_boost = 3;
    }

    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("fire") == 0)
        {
            Debug.Log("my Firee" + PlayerPrefs.GetInt("fire"));
            PlayerPrefs.SetInt("purchased", 0);
        }
        resolution = new Vector2(Screen.width, Screen.height);
        x = Screen.width / 1366f;
        y = Screen.height / 768f;
        if (PlayerPrefs.GetInt("ON") == 0)
        {
            GetComponent<AudioSource>().Play();
        } else
        {
            if (PlayerPrefs.GetInt("ON") == 1)
            {
                GetComponent<AudioSource>().Stop();
            }
        }
        // Tops the stored boost count up to at least 2 on each start, so a player with 0 or 1
        // begins with 2; higher counts are kept.
        if (PlayerPrefs.GetInt("Boost") < 2)
        {
            PlayerPrefs.SetInt("Boost", 2);
        }
    }

    public virtual void CreatePlan()
    {
        float x = 2;
        float y = 5.2f;
        Instantiate(tweenPlan, new Vector3(x, y, 1), Quaternion.identity);
    }

    public virtual void CreatePlan1()
    {
        float x = -2.6f;
        float y = 5.2f;
        Instantiate(tweenPlan2, new Vector3(x, y, 1), Quaternion.identity);
    }

    public virtual void CreatebossEnemy()
    {
        int x = 0;
        float y = 3.9f;
        Instantiate(bossEnemy, new Vector3(x, y, 1), Quaternion.identity);
    }

    public virtual void CreateEnemyShip()
    {
        int x = 3;
        int y = 3;
        Instantiate(enemyShip, new Vector3(x, y, 1), Quaternion.identity);
    }

    public virtual void CreateJet1()
    {
        float x = UnityEngine.Random.Range(3f, -3f);
        float y = 5.2f;
        Instantiate(Jet1, new Vector3(x, y, 1), Quaternion.identity);
    }

    public virtual void Update()
    {
        fire_boost = PlayerPrefs.GetInt("Boost");
        fire.text = string.Empty + fire_boost;
        // The frame the timer reaches 0 or below sets timeOut once; timer then stays at or below
        // 0, so the boss is created only one time.
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                timeOut = true;
            }
        }
        if (timeOut)
        {
            CreatebossEnemy();
            timeOut = false;
            // Cancels the repeating spawns started in Main, leaving only the boss.
            CancelInvoke("CreateEnemyShip");
            CancelInvoke("CreateJet1");
            CancelInvoke("CreatePlan");
            CancelInvoke("CreatePlan1");
        }
        if (Input.GetAxis("Horizontal") > 0)
        {
            // Touching the "Right" object blocks moving right, and "Left" blocks moving left. The
            // early return also skips firing and the boost save for that frame.
            if (collissionWith != null && collissionWith.tag == "Right")
            {
                return;
            }
            // The bound is checked before moving, so the ship can end a frame up to one step past
            // 4.
            if (transform.position.x <= 4)
            {
                transform.Translate(new Vector3(1 * speed * Time.deltaTime, 0, 0));
            }
        }
        if (Input.GetAxis("Horizontal") < 0)
        {
            if (collissionWith != null && collissionWith.tag == "Left")
            {
                return;
            }
            if (transform.position.x >= -4)
            {
                transform.Translate(new Vector3(-1 * speed * Time.deltaTime, 0, 0));
            }
        }
        // Holding Fire shoots at most once per fireRate (0.5 seconds by default), each shot one
        // unit above the ship.
        if (Input.GetAxis("Fire") != 0 && Time.time >= nextShot)
        {
            Instantiate(lazer_Pref, new Vector3(transform.position.x, transform.position.y + 1, 1), Quaternion.identity);
            nextShot = Time.time + fireRate;
        }
        if (Input.touchCount > 0)
        {
            int i = 0;
            while (i < Input.touches.Length)
            {
                if (Input.touches[i].phase == TouchPhase.Began)
                {
                    // Each new touch on the boost button with a positive count spawns the booster
                    // at (0, -4, 1) and uses one boost; two fingers on it in one frame use two.
                    if (boost.HitTest(Input.touches[i].position) && fire_boost > 0)
                    {
                        int x = 0;
                        int y = -4;
                        Instantiate(booster, new Vector3(x, y, 1), Quaternion.identity);
                        fire_boost--;
                        fire.text = string.Empty + fire_boost;
                    }
                }
                i++;
            }
        }
        PlayerPrefs.SetInt("Boost", fire_boost);
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Kept until OnCollisionExit clears it, which lets Update block movement into the Left or
        // Right object.
        collissionWith = collision.gameObject;
        Debug.Log("enter");
        if (collision.gameObject.tag == "enemy")
        {
            Destroy(collision.gameObject);
            startexplosion();
        }
        if (collision.gameObject.tag == "tweenPlan")
        {
            Destroy(collision.gameObject);
            startexplosion();
        }
        if (collision.gameObject.tag == "coin")
        {
            // Sends addCoin to the object named Player_Heli; on an object running this script,
            // that adds 10 to Score.score.
            GameObject.Find("Player_Heli").SendMessage("addCoin");
        }
    }

    public virtual void OnCollisionExit(Collision collisionInfo)
    {
        collissionWith = null;
        Debug.Log("exit");
    }

    public virtual void addCoin()
    {
        Score.score += 10;
    }

    public virtual void startexplosion()
    {
        float x = transform.position.x;
        float y = transform.position.y;
        Instantiate(explossion, transform.position, transform.rotation);
    }

    public virtual void stopAudio()
    {
        GetComponent<AudioSource>().Stop();
        GetComponent<AudioSource>().PlayOneShot(mission_Music);
        Debug.Log("playing");
    }

    public virtual void Main()
    {
        // Jets start after 1 second and repeat every 2, and enemy ships start after 20 and repeat
        // every 4. The two path planes start after 100 and 60 seconds, each repeating every 10. If
        // Main runs at level start, the cancel at the 30-second mark stops every spawner,
        // including those not yet begun.
        InvokeRepeating("CreateEnemyShip", 20, 4);
        InvokeRepeating("CreateJet1", 1, 2);
        InvokeRepeating("CreatePlan", 100, 10);
        InvokeRepeating("CreatePlan1", 60, 10);
    }
}
