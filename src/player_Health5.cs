/*
 * Tracks the player's health and lives. OnCollisionEnter lowers or raises the static curHealth,
 * and Update spends a life whenever health reaches zero or below. Each lost life refills health to
 * 100, plays the camera's "Cam" animation and changes the heart texture. Losing the last life
 * removes this object, spawns an explosion, shows gameover1, stops the helicopter audio and saves
 * a best score.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class player_Health5 : MonoBehaviour
{
    public bool showGameOverScreen;

    public bool isNotDead;

    public float maxHealth;

    public GameObject explossion;

    public GameObject player;

    public GUIStyle bgImage;

    public GUIStyle fgImage;

    public Vector3 myTransform;

    public int lives;

    public GUIStyle text;

    public Transform life_Up;

    public GUITexture blood;

    public GUIText life;

    public GUITexture heart;

    public Texture2D[] heart_array;

    public AudioClip bonus_music;

    public GameObject gameover1;

    private float x;

    private float y;

    private Vector2 resolution;

    public GameObject gm;

    [NonSerialized]
    public static float curHealth = 100;

    public player_Health5()
    {
        showGameOverScreen = true;
        isNotDead = true;
        maxHealth = 100;
        lives = 3;
    }

    public virtual void Start()
    {
        resolution = new Vector2(Screen.width, Screen.height);
        x = Screen.width / 1366f;
        y = Screen.height / 768f;
        // The stored "lives" preference replaces the constructor's default of 3, and a missing key
        // gives 0.
        lives = PlayerPrefs.GetInt("lives");

        curHealth = 100;
    }

    public virtual void Update()
    {
        // !(curHealth > 0) catches any value at or below zero. Starting with 3 lives, the first
        // depletion leaves 2 (heart_array[0]), the second leaves 1 (heart_array[1]), and the third
        // leaves 0, which triggers game over.
        if (!(curHealth > 0))
        {
            lives--;
            curHealth = 100;
            life.text = (string.Empty + curHealth);
            gm = GameObject.Find("Camera");
            gm.animation.Play("Cam");
            if (lives == 2)
            {
                heart.texture = heart_array[0];
            }
            if (lives == 1)
            {
                heart.texture = heart_array[1];
            }
            if (lives < 1)
            {
                curHealth = 0;
                life.text = (string.Empty + curHealth);
                heart.texture = heart_array[2];
                player = GameObject.Find("Player");
                // Destroy takes effect after this frame, so the statements below still run on this
                // object.
                UnityEngine.Object.Destroy(gameObject);
                startExplossion();
                gm = GameObject.Find("Camera");
                gm.animation.Play("Cam");
                gameover1.active = true;
                GameObject.Find("Player_Heli").SendMessage("stopAudio");
                Debug.Log("audiostop");
                PlayerPrefs.SetInt("fire", 0);
                PlayerPrefs.SetInt("2nd", 0);
                bestScore();
            }
        }
        // The 1366×768 scale factors are recomputed only when the screen size changes. At
        // 1920×1080, both x and y become about 1.406.
        if (Screen.width != resolution.x || Screen.height != resolution.y)
        {
            resolution = new Vector2(Screen.width, Screen.height);
            x = resolution.x / 1366;
            y = resolution.y / 768;
        }
    }

    public virtual void OnGUI()
    {
    }

    public virtual void AddjustCurrentHealth(float adj)
    {
        // Adds adj and caps the result at maxHealth but sets no lower bound. For example, 95 + 10
        // gives 100, while 1 − 2 gives −1, which Update then counts as a lost life.
        curHealth += adj;
        if (!(curHealth <= maxHealth))
        {
            curHealth = maxHealth;
        }
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run this as a coroutine, so the blood overlay can be shown
    /// and then hidden after a wait. Damage per tag is enemyLazer 2, bossLazer 6 with a 0.1 s
    /// flash, enemy 6 and tweenPlan 8, and each hitting object is destroyed.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "enemyLazer")
        {
            AddjustCurrentHealth(-2);
            life.text = (string.Empty + curHealth);
            UnityEngine.Object.Destroy(collision.gameObject);
            blood.active = true;
            yield return new WaitForSeconds(0.7F);
            blood.active = false;
        }
        if (collision.gameObject.tag == "bossLazer")
        {
            AddjustCurrentHealth(-6);
            life.text = (string.Empty + curHealth);
            UnityEngine.Object.Destroy(collision.gameObject);
            blood.active = true;
            yield return new WaitForSeconds(0.1F);
            blood.active = false;
        }
        if (collision.gameObject.tag == "enemy")
        {
            AddjustCurrentHealth(-6);
            life.text = (string.Empty + curHealth);
            UnityEngine.Object.Destroy(collision.gameObject);
            blood.active = true;
            yield return new WaitForSeconds(0.7F);
            blood.active = false;
        }
        if (collision.gameObject.tag == "tweenPlan")
        {
            AddjustCurrentHealth(-8);
            life.text = (string.Empty + curHealth);
            UnityEngine.Object.Destroy(collision.gameObject);
            blood.active = true;
            yield return new WaitForSeconds(0.7F);
            blood.active = false;
        }
        if (collision.gameObject.tag == "life_Up")
        {
            curHealth += 25;
            life.text = (string.Empty + curHealth);
            audio.PlayOneShot(bonus_music);
        }
    }

    public virtual void killPlayer()
    {
        UnityEngine.Object.Destroy(GetComponent(typeof(player_script)));
    }

    public virtual void startExplossion()
    {
        float posX = transform.position.x;
        float posY = transform.position.y;
        UnityEngine.Object.Instantiate(explossion, transform.position, transform.rotation);
    }

    public virtual void Createlife_Up()
    {
        int xPos = 0;
        int yPos = 4;
        UnityEngine.Object.Instantiate(life_Up, new Vector3(xPos, yPos, 1.1F), Quaternion.identity);
    }

    public virtual void bestScore()
    {
        int thescore = Score.score;
        // GetInt returns 0 for a missing "BEST5", so the first positive score is stored.
        if (thescore > PlayerPrefs.GetInt("BEST5"))
        {

            PlayerPrefs.SetInt("BEST5", thescore);
        }
    }

    public virtual void Main()
    {
        // Spawns a life_Up at (0, 4, 1.1) 80 s after this call, then every 50 s.
        InvokeRepeating("Createlife_Up", 80, 50);
    }
}
