using UnityEngine;
/// <summary>
/// If the game is paused, it will provide the gamer with three choices: Replay, Resume game and Main menu.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class pause1 : MonoBehaviour {

// buttons
public GUITexture pause;
public GUITexture replay;
public GUITexture home;
public GUITexture resume;

//colored textures
public Texture2D[] replaySelectors;
public Texture2D[] homeSelectors;
public Texture2D[] resumeSelectors;

    //popup window
public GameObject gm;

   
	void Start ()
	{
		// At y = 1 the pause window sits off screen; y = 0 shows it.
		gm.transform.position = new Vector3(0,1,1);
			
}
	
	void Update ()
	{ 
//keyboard back button to pause the game
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is the Android back key; it pauses like the pause button and also shows an
            // ad.
            gm.transform.position = new Vector3(0, 0, 1); //show pause window
            // timeScale 0 freezes Time.deltaTime movement and Time.time fire timers; Update still
            // runs, so touches keep working.
            Time.timeScale = 0; //stop time
			audio.Stop();
			AdsAPI.Instance.PauseMenuAD();

        }       
//if touch is available for needed actions
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touches.Length; i ++)
			{
                //any action on button will be processed here and expected response will be executed. 
				if (Input.touches[i].phase == TouchPhase.Began)
				{
					if (pause.HitTest(Input.touches[i].position))
					{
                        gm.transform.position = new Vector3(0, 0, 1);
						Time.timeScale = 0;
						audio.Stop();
					}
					
                    else if (resume.HitTest(Input.touches[i].position))
					{
						resume.texture = resumeSelectors[0];
					}
					
					else if (home.HitTest(Input.touches[i].position))
					{
						home.texture = homeSelectors[0];
					}
					
					
					else if (replay.HitTest(Input.touches[i].position))
					{
						replay.texture = replaySelectors[0];
					}
				}
                //After each button touch ended, the actions will be done. Either gamer will to some scene or continue the game.
				else if (Input.touches[i].phase == TouchPhase.Ended)
				{
				
					// A touch Began on pause already paused the game; Ended over it only shows the
					// ad.
					if (pause.HitTest(Input.touches[i].position))
					AdsAPI.Instance.PauseMenuAD();
					
					if (resume.HitTest(Input.touches[i].position))
					{
						resume.texture = resumeSelectors[1];
						Time.timeScale = 1;   //start time
						gm.transform.position = new Vector3(0, 1, 1);
						audio.Play();
					
					}
					
					if (home.HitTest(Input.touches[i].position))
					{
						// timeScale is global and survives scene loads, so it must return to 1
						// before leaving.
						home.texture = homeSelectors[1];
						//start time
						Time.timeScale = 1;
						//load new scene home
						AdsAPI.Instance.MainMenuAD();
						Application.LoadLevel("StartScene 1");
					}
					
					if (replay.HitTest(Input.touches[i].position))
					{
						replay.texture = replaySelectors[1];
						//start time
						Time.timeScale = 1;
						//restart the level
						AdsAPI.Instance.MainMenuAD();
						// Replay always restarts Level1; audio.Play below still runs because the
						// load happens at the end of the frame.
						Application.LoadLevel("Level1");
						//On sound
						audio.Play();  
					}
				}        
			}
		}
		
	}
}
