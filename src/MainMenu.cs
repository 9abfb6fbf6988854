/*
 * Drives a touch menu with three GUITexture buttons. Start decides whether the attached
 * AudioSource plays, and Update turns touches into click sounds and scene loads. Sound follows the
 * PlayerPrefs key "ON": 0 means sound plays and 1 means it is stopped. The key "first" records
 * whether the menu has run before. A touch that is beginning or moving only gives sound feedback,
 * and a touch that ends over a button loads that button's scene.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(AudioSource))]
public class MainMenu : MonoBehaviour
{
    public GUITexture practice;

    public GUITexture mission;

    public GUITexture back;

    public AudioClip button_click;

    public virtual void Start()
    {
        // On the first run "first" is 0, which GetInt returns for a missing key, so music starts
        // whatever "ON" says and the flag becomes 1. Later runs follow "ON". A "first" value other
        // than 0 or 1 leaves the audio untouched.
        if (PlayerPrefs.GetInt("first") == 0)
        {
            PlayerPrefs.SetInt("first", 1);
            audio.Play();
        }
        else
        {
            if (PlayerPrefs.GetInt("first") == 1)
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
        }
    }

    public virtual void Update()
    {
        int no = selection.i;

        // Touches are read once per frame, and each entry in Input.touches is handled on its own.
        if (Input.touchCount > 0)
        {
            Touch[] touches = Input.touches;
            for (int i = 0; i < touches.Length; i++)
            {
                if (touches[i].phase == TouchPhase.Began)
                {
                    // Feedback on Began also needs the left mouse button to have gone down this
                    // frame. The practice test uses the mouse position rather than the touch
                    // position.
                    if (Input.GetMouseButtonDown(0))
                    {
                        if (practice.GetScreenRect().Contains(Input.mousePosition))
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
                        }
                    }
                }
                else
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        if (mission.GetScreenRect().Contains(touches[i].position))
                        {
                            Debug.Log("more Button Presssed");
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
                            // continue skips the Ended check below for this touch, so a touch that
                            // reaches here loads no scene in the same frame.
                            continue;
                        }
                        if (Input.GetMouseButtonDown(0))
                        {
                            if (back.GetScreenRect().Contains(touches[i].position))
                            {
                                Debug.Log("Credit Button Presssed");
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
                                continue;
                            }
                        }
                    }
                    // Scenes load on release, checked in the order practice, mission, back, and
                    // only the first button whose HitTest passes loads. For example, ending a
                    // touch on mission loads "SelectLevel".
                    if (touches[i].phase == TouchPhase.Ended)
                    {
                        if (practice.HitTest(touches[i].position))
                        {
                            Application.LoadLevel("Practice");
                        }
                        else
                        {
                            if (mission.HitTest(touches[i].position))
                            {
                                Application.LoadLevel("SelectLevel");
                            }
                            else
                            {
                                if (back.HitTest(touches[i].position))
                                {
                                    Debug.Log("More2 Button Presssed");
                                    Application.LoadLevel("StartScene 1");
                                }
                            }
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
