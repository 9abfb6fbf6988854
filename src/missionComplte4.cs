/*
 * Handles a two-button end screen. Start plays or stops the attached audio according to the "ON"
 * preference, and Update swaps button textures on touch and acts on release. Pressing home or next
 * shows a pressed texture and, when "ON" is 0, plays a click. Releasing on home shows the released
 * texture, calls AdsAPI's game-over ad and loads "StartScene 1".
 */
using System;
using UnityEngine;
[Serializable]
public class missionComplte4 : MonoBehaviour
{
    public GUITexture home;

    public GUITexture next;

    public Texture2D[] homeSelectors;

    public Texture2D[] nextSelectors;

    public AudioClip button_click;

    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
        {
            audio.Play();
        }
        else
        {
            if (PlayerPrefs.GetInt("ON") == 1)
            {
                audio.Stop();
            }
        }
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch[] touches = Input.touches;
            for (int i = 0; i < touches.Length; i++)
            {
                // On Began only one button reacts, and home wins when both HitTests would pass.
                // homeSelectors needs at least two entries and nextSelectors at least one.
                if (touches[i].phase == TouchPhase.Began)
                {
                    if (home.HitTest(touches[i].position))
                    {
                        home.texture = homeSelectors[0];
                        if (PlayerPrefs.GetInt("ON") == 0)
                        {
                            audio.PlayOneShot(button_click);
                        }
                        else
                        {
                            if (PlayerPrefs.GetInt("ON") == 1)
                            {
                                audio.Stop();
                            }
                        }
                    }
                    else
                    {
                        if (next.HitTest(touches[i].position))
                        {
                            if (PlayerPrefs.GetInt("ON") == 0)
                            {
                                audio.PlayOneShot(button_click);
                            }
                            else
                            {
                                if (PlayerPrefs.GetInt("ON") == 1)
                                {
                                    audio.Stop();
                                }
                            }
                            next.texture = nextSelectors[0];
                        }
                    }
                }
                else
                {
                    // Releases over home and over next are checked separately, so each release is
                    // tested against both. Releasing over next only sets nextSelectors[0] again
                    // and loads nothing.
                    if (touches[i].phase == TouchPhase.Ended)
                    {
                        if (home.HitTest(touches[i].position))
                        {
                            home.texture = homeSelectors[1];
                            AdsAPI.Instance.GameOverAD();
                            // The ad call is made before LoadLevel, in the same frame.
                            Application.LoadLevel("StartScene 1");
                        }
                        if (next.HitTest(touches[i].position))
                        {
                            next.texture = nextSelectors[0];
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
