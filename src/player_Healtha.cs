/*
 * Tracks the player's health in a static field and the lives count loaded from PlayerPrefs.
 * Collisions are handled by tag: hazards lower health, are destroyed and briefly show a blood
 * overlay, while a "life_Up" pickup adds health and plays a sound. Update turns health at or below
 * zero into a lost life. When the last life goes, it stops further deaths and records Score.score
 * under "BEST31" if it is higher. Main schedules the life pickup spawner.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
    public class player_Healtha : MonoBehaviour
    {
        public bool showGameOverScreen = true;
        public bool isNotDead = true;
        /// <summary>
        /// Static, so it is shared by every instance and by any other script. Start sets it back to
        /// 100 on each scene load.
        /// </summary>
        public static float curHealth = 100;
        public float maxHealth = 100;
        public GameObject player;
        public GUIStyle bgImage;
        public GUIStyle fgImage;
        public Vector3 myTransform ;
        public int lives = 3;
        public GUIStyle text;
        public Transform life_Up; 
        public GUITexture blood;
        public GUIText life;
        public GUITexture heart;
        public Texture2D[] heart_array;
        public AudioClip bonus_music;
     
	private float x,y;
	private Vector2 resolution;
	
 	public virtual void Start()
	{
	
		resolution= new Vector2(Screen.width,Screen.height);
		 // x and y scale a 1366×768 layout to the screen. For example, 1920×1080 gives about 1.406
		 // and 1.406.
		 x= Screen.width/1366.0f;
		 y= Screen.height/768.0f;
         // If "lives" was never stored this reads 0. The first death then takes lives to -1 and
         // ends the game at once.
         lives = PlayerPrefs.GetInt("lives");
         curHealth = 100;
	}
    public virtual void Update()
	{
        // A death spends one life and refills health to 100 in the same frame, until the last life
        // is gone. The heart texture uses index 0 at two lives, 1 at one life and 2 when none are
        // left.
        if (curHealth <= 0 && isNotDead)
        {
            lives--;
            curHealth = 100;
            life.text = string.Empty + curHealth;
            // The camera is looked up by the name "Camera" on each death. If no object has that
            // name, Find returns null and the animation call throws.
            GameObject CamObject = GameObject.Find("Camera");
            CamObject.animation.Play("Cam");
            
            if (lives == 2)
                heart.texture = heart_array[0];
            if (lives == 1)
                heart.texture = heart_array[1];
            if (lives < 1)
            {
                isNotDead = false;
                curHealth = 0;
                life.text = string.Empty + curHealth;
                heart.texture = heart_array[2];
                bestScore();
            }
        }
		// The scale factors are recomputed only when the screen size changes, for example after
		// rotation.
		if((Screen.width != resolution.x) || (Screen.height != resolution.y))
		{
			resolution= new Vector2(Screen.width,Screen.height);
		 	x= resolution.x/1366.0f;
		 	y= resolution.y/768.0f;
		}
	}
    public virtual void OnGUI()
    {
    }
    /// <summary>
    /// The result is capped at maxHealth but has no lower bound. At 5 health, a -8 hit leaves -3,
    /// which Update then counts as a death.
    /// </summary>
    public virtual void AddjustCurrentHealth(float adj)
    {
        curHealth += adj;       
        if (curHealth > maxHealth)
            curHealth = maxHealth;
    }
   
    /// <summary>
    /// Unity runs this as a coroutine because it returns IEnumerator. The blood overlay therefore
    /// stays visible for the wait: 0.7 s for most hits and 0.1 s for a bossLazer.
    /// </summary>
    public System.Collections.IEnumerator OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "enemyLazer")
        {
            AddjustCurrentHealth(-3);
            life.text =string.Empty + curHealth;
            Destroy(collision.gameObject);
            blood.gameObject.SetActive(true);
            
            yield return new WaitForSeconds(0.7f);
            blood.gameObject.SetActive(false);
        }
        if (collision.gameObject.tag == "bossLazer")
        {
            AddjustCurrentHealth(-8);
            life.text = string.Empty + curHealth;
            Destroy(collision.gameObject);            
            blood.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            blood.gameObject.SetActive(false); 
        }
        if (collision.gameObject.tag == "enemy")
        {
            AddjustCurrentHealth(-8);
            life.text = string.Empty + curHealth;
            Destroy(collision.gameObject);
            blood.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            blood.gameObject.SetActive(false);
        }
        if (collision.gameObject.tag == "tweenPlan")
        {
            AddjustCurrentHealth(-10);
            life.text = string.Empty + curHealth;
            Destroy(collision.gameObject);

            blood.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            blood.gameObject.SetActive(false);

           
        }
        if (collision.gameObject.tag == "life_Up")
        {
            // This adds 20 directly rather than through AddjustCurrentHealth, so it is not capped.
            // At 90 health the pickup gives 110.
            curHealth += 20;
            life.text = string.Empty + curHealth;
            audio.PlayOneShot(bonus_music);

        }
    }
    
    public virtual void killPlayer()
    {
        Destroy(GetComponent<player_script>()); 
    }
    public virtual void startExplossion()
    {
        float playerXPosition = transform.position.x;
        float playerYPosition = transform.position.y;
    }

  //  ===================================power up=========================================     
    public virtual void Createlife_Up()
    {
        int xPos = 0;
        int yPos = 4;
        // Every pickup appears at the same fixed point (0, 4, 1.1).
        Instantiate(life_Up, new Vector3(xPos, yPos, 1.1f), Quaternion.identity);
    }
   
    public virtual void bestScore()
    {
        // Only a strictly higher score replaces the stored best, and this runs once, when the last
        // life is lost.
        int currentHigh = Score.score;
        if ((currentHigh) > PlayerPrefs.GetInt("BEST31"))
            PlayerPrefs.SetInt("BEST31", currentHigh);
    }

    public virtual void Main()
    {
        // Invoked by name: the first pickup spawns after 70 seconds and another every 70 seconds
        // after that.
        InvokeRepeating("Createlife_Up", 70.0F, 70);
    }
}
