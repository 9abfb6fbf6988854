/*
 * Mission-complete screen with home and next buttons. Start plays or stops its audio source
 * according to the "ON" PlayerPrefs switch, and Update walks every touch each frame. A touch that
 * begins on a button shows its first selector texture and plays the click when sound is on. A
 * touch that ends on a button requests the main-menu ad through AdsAPI and loads StartScene 1 for
 * home or Level3 for next.
 */
using System;
using UnityEngine;
[Serializable]
public class missionComplte1 : MonoBehaviour
{

    public GUITexture home;

    public GUITexture next;

    public Texture2D[] homeSelectors;

    public Texture2D[] nextSelectors;

    public AudioClip button_click;

    public virtual void Start()
    {
        // 0 means sound on and 1 means sound off; any other value leaves the source untouched.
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
                    // The else branch tests next only when home missed, so home wins where the two
                    // buttons overlap.
                    if (home.HitTest(Input.touches[i].position))
                    {
                        home.texture = homeSelectors[0];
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
                    } else
                    {
                        if (next.HitTest(Input.touches[i].position))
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
                            next.texture = nextSelectors[0];
                        }
                    }
                } else
                {
                    // No began state is kept, so a touch acts on ending over a button even if it
                    // began elsewhere.
                    if (Input.touches[i].phase == TouchPhase.Ended)
                    {
                        if (home.HitTest(Input.touches[i].position))
                        {
                            home.texture = homeSelectors[1];
                            AdsAPI.Instance.MainMenuAD();
                            Application.LoadLevel("StartScene 1");
                        }
                        if (next.HitTest(Input.touches[i].position))
                        {
                            next.texture = nextSelectors[0];
                            AdsAPI.Instance.MainMenuAD();
                            Application.LoadLevel("Level3");
                        }
                    }
                }
                // Moves on to the next touch; the loop covers every touch of the frame, so two
                // fingers can trigger both buttons.
                i++;
            }
        }
    }

    public virtual void Main()
    {
    }
}
