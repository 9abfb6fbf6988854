/*
 * Pauses and resumes play by moving the gm object between two positions and setting
 * Time.timeScale. It also handles the resume, home and replay buttons of the pause overlay. The
 * Escape key, or a touch beginning on pause, freezes time and stops the attached audio. Buttons
 * show their first selector texture when pressed and their second when released. Update still runs
 * while timeScale is 0, so touches keep being read while paused.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(AudioSource))]
public class pause5 : MonoBehaviour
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
        // (0, 1, 1) is the running position. Pausing moves gm to (0, 0, 1), and resume moves it
        // back.
        gm.transform.position = new Vector3(0, 1, 1);
    }

    public virtual void Update()
    {
        // Escape requests the pause-menu ad at once, while a tap on pause requests it only on
        // release.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            gm.transform.position = new Vector3(0, 0, 1);
            Time.timeScale = 0;
            audio.Stop();
            AdsAPI.Instance.PauseMenuAD();
        }
        if (Input.touchCount > 0)
        {
            Touch[] touches = Input.touches;
            for (int i = 0; i < touches.Length; i++)
            {
                if (touches[i].phase == TouchPhase.Began)
                {
                    if (pause.HitTest(touches[i].position))
                    {
                        gm.transform.position = new Vector3(0, 0, 1);
                        Time.timeScale = 0;
                        audio.Stop();
                    }
                    else
                    {
                        // Pressed textures use index 0 and released ones index 1, so each selector
                        // array needs both entries.
                        if (resume.HitTest(touches[i].position))
                        {
                            resume.texture = resumeSelectors[0];
                        }
                        else
                        {
                            if (home.HitTest(touches[i].position))
                            {
                                home.texture = homeSelectors[0];
                            }
                            else
                            {
                                if (replay.HitTest(touches[i].position))
                                {
                                    replay.texture = replaySelectors[0];
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (touches[i].phase == TouchPhase.Ended)
                    {
                        // Releases are tested against every button in turn rather than as an else
                        // chain.
                        if (pause.HitTest(touches[i].position))
                        {
                            AdsAPI.Instance.PauseMenuAD();
                        }
                        if (resume.HitTest(touches[i].position))
                        {
                            resume.texture = resumeSelectors[1];
                            Time.timeScale = 1;
                            gm.transform.position = new Vector3(0, 1, 1);
                            audio.Play();
                        }
                        if (home.HitTest(touches[i].position))
                        {
                            home.texture = homeSelectors[1];
                            // timeScale is global and is kept across scene loads, so it is reset
                            // here before leaving. Otherwise "StartScene 1" or "Level5" would open
                            // frozen.
                            Time.timeScale = 1;
                            AdsAPI.Instance.PauseMenuAD();
                            Application.LoadLevel("StartScene 1");
                        }
                        if (replay.HitTest(touches[i].position))
                        {
                            replay.texture = replaySelectors[1];
                            Time.timeScale = 1;
                            AdsAPI.Instance.PauseMenuAD();
                            Application.LoadLevel("Level5");
                            audio.Play();
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
