using UnityEngine;
/// <summary>
/// Mission Complte for EndScene and nextscene choise.
/// </summary>
public class missionComplte : MonoBehaviour {
	
	// buttons for home and nextScene
	public GUITexture home;
	public GUITexture next;
	
	// button changes upon click
	public Texture2D[] homeSelectors;
	public Texture2D[] nextSelectors;

	//sounde for buttons
	public AudioClip button_click;

	
	void Start ()
	{
		// "ON" 0 means music on and 1 means off. PlayerPrefs returns 0 for a missing key, so music
		// plays by default; any other value leaves audio as it is.
		if(PlayerPrefs.GetInt("ON") == 0)  //if on (music on)
		{
			audio.Play ();
			
		}	else if(PlayerPrefs.GetInt("ON") == 1) //if off (music off)
		{
			audio.Stop();
			
		}
		
	}
	
	void Update ()
	{

		//if, touch is available
		if (Input.touchCount > 0)
		{
			//for touch available
			for (int i = 0; i < Input.touches.Length; i ++)
			{
				//if, touch on both touches (home,next)
				if (Input.touches[i].phase == TouchPhase.Began)
				{
					// Began only highlights a button; the scene change waits for a touch Ended
					// over the same button.
					if (home.HitTest(Input.touches[i].position))
					{
						home.texture = homeSelectors[0]; //change color
						//if customer giving access on music later
						if(PlayerPrefs.GetInt("ON") == 0) //if on (music on) change color with sound
						{
							audio.PlayOneShot(button_click);
							
						}	else if(PlayerPrefs.GetInt("ON") == 1) //if off (music off)
						{
							audio.Stop();
							
						}}//if next hitTest
					
					else if (next.HitTest(Input.touches[i].position))
					{
						//if customer giving access on music later
						if(PlayerPrefs.GetInt("ON") == 0) //if on (music on) change color with sound
						{
							audio.PlayOneShot(button_click);
							
						}	else if(PlayerPrefs.GetInt("ON") == 1) //if off (music off)
						{
							audio.Stop();
							
						}
						next.texture = nextSelectors[0]; //change color
					}
				}
				else if (Input.touches[i].phase == TouchPhase.Ended) //time of returning touches
				{
					if (home.HitTest(Input.touches[i].position))
					{
						home.texture = homeSelectors[1]; //reset color 
						// LoadLevel switches scenes at the end of the frame, so the ad call below
						// still runs.
						Application.LoadLevel("StartScene 1"); //load new scene home
						AdsAPI.Instance.MainMenuAD();  // adding ads

					}
					
					// These are not else-if: overlapping buttons would both act on one touch.
					if (next.HitTest(Input.touches[i].position))
					{
						
						next.texture = nextSelectors[0]; //reset color 
						// Always loads Level2, whatever level was just completed.
						Application.LoadLevel("Level2");  // next Scene
						AdsAPI.Instance.GameOverAD();  // adding ads

					}
				}        
			}
		}




	}
}
