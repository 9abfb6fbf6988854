/*
 * Runs an in-game pause overlay of GUITexture buttons. Pausing moves gameMarker to y=0, sets
 * Time.timeScale to 0 and stops the audio. Resuming sets timeScale back to 1, returns the marker
 * to y=1 and plays the audio again. A touch that begins over a button shows its pressed texture. A
 * touch that ends runs its action: resume, go home to "StartScene 1", or replay Practice. Escape,
 * the pause button, home and replay also call AdsAPI.Instance.PauseMenuAD.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class pause6 : MonoBehaviour
{
    public GUITexture pause;
    public GUITexture replay;
    public GUITexture home;
    public GUITexture resume;

    public Texture2D[] replaySelectors;
    public Texture2D[] homeSelectors;
    public Texture2D[] resumeSelectors;

    public GameObject gameMarker;

    public virtual void Start()
    {
        // The marker starts at the unpaused position each time the scene loads.
        gameMarker.transform.position = new Vector3(0, 1, 1);
    }

    public virtual void Update()
    {
        // Escape pauses exactly as the pause button does and also requests the pause-menu ad right
        // away.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            gameMarker.transform.position = new Vector3(0, 0, 1);
            Time.timeScale = 0;
            audio.Stop();
            AdsAPI.Instance.PauseMenuAD();
        }

        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    // The began checks are an else-if chain, so only the first button hit shows
                    // its pressed look.
                    if (pause.HitTest(touch.position))
                    {
                        gameMarker.transform.position = new Vector3(0, 0, 1);
                        Time.timeScale = 0;
                        audio.Stop();
                    }
                    else if (resume.HitTest(touch.position))
                    {
                        resume.texture = resumeSelectors[0];
                    }
                    else if (home.HitTest(touch.position))
                    {
                        home.texture = homeSelectors[0];
                    }
                    else if (replay.HitTest(touch.position))
                    {
                        replay.texture = replaySelectors[0];
                    }
                }
                else if (touch.phase == TouchPhase.Ended)
                {
                    // The ended checks are separate ifs, so every button whose area contains the
                    // touch runs its action.
                    if (pause.HitTest(touch.position))
                    {
                        AdsAPI.Instance.PauseMenuAD();
                    }
                    if (resume.HitTest(touch.position))
                    {
                        resume.texture = resumeSelectors[1];
                        // timeScale is global and stays in effect across scene loads. Resume, home
                        // and replay therefore all set it back to 1, so the next scene does not
                        // start frozen.
                        Time.timeScale = 1;
                        gameMarker.transform.position = new Vector3(0, 1, 1);
                        audio.Play();
                    }
                    if (home.HitTest(touch.position))
                    {
                        home.texture = homeSelectors[1];
                        Time.timeScale = 1;
                        AdsAPI.Instance.PauseMenuAD();
                        Application.LoadLevel("StartScene 1");
                    }
                    if (replay.HitTest(touch.position))
                    {
                        replay.texture = replaySelectors[1];
                        Time.timeScale = 1;
                        AdsAPI.Instance.PauseMenuAD();
                        Application.LoadLevel("Practice");
                        audio.Play();
                    }
                }
            }
        }
    }
}
