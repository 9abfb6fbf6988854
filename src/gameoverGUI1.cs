/*
 * Game-over screen with home and replay buttons driven by touch. A touch that begins on a button
 * shows its pressed texture and plays the click sound. A touch that ends on a button shows the
 * second texture, requests the main-menu ad through AdsAPI and loads a scene. The PlayerPrefs key
 * "ON" acts as a sound switch: 0 plays the click and 1 stops the audio source. Each touch is
 * handled on its own, so two fingers can act in the same frame.
 */
using System;
using UnityEngine;
[Serializable]
public class GameoverGUI1 : MonoBehaviour
{

    public GUITexture home;

    public GUITexture replay;

    public Texture2D[] homeSelectors;

    public Texture2D[] replaySelectors;

    public AudioClip button_click;

    public Texture2D sc;

    public GUIStyle text;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            int i = 0;
            while (i < Input.touches.Length)
            {
                if (Input.touches[i].phase == TouchPhase.Began)
                {
                    // Home is tested first on touch begin, so where the two buttons overlap only
                    // home reacts.
                    if (home.HitTest(Input.touches[i].position))
                    {
                        home.texture = homeSelectors[0];
                        if (PlayerPrefs.GetInt("ON") == 0)
                        {
                            // Needs an AudioSource on this object; an "ON" value other than 0 or 1
                            // neither plays nor stops it.
                            GetComponent<AudioSource>().PlayOneShot(button_click);
                        } else
                        {
                            if (PlayerPrefs.GetInt("ON") == 1)
                            {
                                GetComponent<AudioSource>().Stop();
                            }
                        }
                    } else
                    {
                        if (replay.HitTest(Input.touches[i].position))
                        {
                            if (PlayerPrefs.GetInt("ON") == 0)
                            {
                                GetComponent<AudioSource>().PlayOneShot(button_click);
                            } else
                            {
                                if (PlayerPrefs.GetInt("ON") == 1)
                                {
                                    GetComponent<AudioSource>().Stop();
                                }
                            }
                            replay.texture = replaySelectors[0];
                        }
                    }
                } else
                {
                    if (Input.touches[i].phase == TouchPhase.Ended)
                    {
                        // Both buttons are tested independently on touch end: home goes back to
                        // StartScene 1 and replay loads Level2.
                        if (home.HitTest(Input.touches[i].position))
                        {
                            home.texture = homeSelectors[1];

                            AdsAPI.Instance.MainMenuAD();
                            Application.LoadLevel("StartScene 1");
                        }
                        if (replay.HitTest(Input.touches[i].position))
                        {
                            replay.texture = replaySelectors[1];
                            AdsAPI.Instance.MainMenuAD();
                            Application.LoadLevel("Level2");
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
