/*
 * In-game pause menu driven by the Escape key and touch buttons. Pausing moves gm to (0, 0, 1),
 * sets Time.timeScale to 0 and stops this object's audio, and resume reverses all three. Home and
 * replay reset the time scale, request the main-menu ad through AdsAPI and load StartScene 1 or
 * Level2. For resume, home and replay, a touch that begins on the button swaps in its first
 * selector texture, and the action fires when a touch ends on it.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
[Serializable]
public class pause2 : MonoBehaviour
{

    public GUITexture pause;

    public GUITexture replay;

    public GUITexture home;

    public GUITexture resume;

    public Texture2D[] replaySelectors;

    public Texture2D[] homeSelectors;

    public Texture2D[] resumeSelectors;

    public GameObject gm;

    public virtual void Start()
    {
        // gm starts at y 1, the unpaused position that resume also restores.
        gm.transform.position = new Vector3(0, 1, 1);
    }

    public virtual void Update()
    {
        // Escape pauses in the same way as the pause button and also requests the pause-menu ad.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            gm.transform.position = new Vector3(0, 0, 1);
            Time.timeScale = 0;
            GetComponent<AudioSource>().Stop();
            AdsAPI.Instance.PauseMenuAD();
        }
        // Update keeps running while Time.timeScale is 0, so touches still reach the menu buttons
        // during pause.
        if (Input.touchCount > 0)
        {
            int i = 0;
            while (i < Input.touches.Length)
            {
                if (Input.touches[i].phase == TouchPhase.Began)
                {
                    // Pause acts on touch begin, and the else chain means only the first matching
                    // button reacts, in the order pause, resume, home, replay.
                    if (pause.HitTest(Input.touches[i].position))
                    {
                        gm.transform.position = new Vector3(0, 0, 1);
                        Time.timeScale = 0;
                        GetComponent<AudioSource>().Stop();
                    } else
                    {
                        if (resume.HitTest(Input.touches[i].position))
                        {
                            resume.texture = resumeSelectors[0];
                        } else
                        {
                            if (home.HitTest(Input.touches[i].position))
                            {
                                home.texture = homeSelectors[0];
                            } else
                            {
                                if (replay.HitTest(Input.touches[i].position))
                                {
                                    replay.texture = replaySelectors[0];
                                }
                            }
                        }
                    }
                } else
                {
                    if (Input.touches[i].phase == TouchPhase.Ended)
                    {
                        if (pause.HitTest(Input.touches[i].position))
                        {
                            AdsAPI.Instance.MainMenuAD();
                        }
                        if (resume.HitTest(Input.touches[i].position))
                        {
                            resume.texture = resumeSelectors[1];
                            Time.timeScale = 1;
                            gm.transform.position = new Vector3(0, 1, 1);
                            GetComponent<AudioSource>().Play();
                        }
                        if (home.HitTest(Input.touches[i].position))
                        {
                            home.texture = homeSelectors[1];
                            // Time.timeScale carries over between scenes, so it is set back to 1
                            // before loading; otherwise the next scene would start frozen.
                            Time.timeScale = 1;
                            AdsAPI.Instance.MainMenuAD();
                            Application.LoadLevel("StartScene 1");
                        }
                        if (replay.HitTest(Input.touches[i].position))
                        {
                            replay.texture = replaySelectors[1];
                            Time.timeScale = 1;
                            AdsAPI.Instance.MainMenuAD();
                            Application.LoadLevel("Level2");
                            GetComponent<AudioSource>().Play();
                        }
                    }
                }
                i++;
            }
        }
    }

    public virtual void Main()
    {
    }
}
