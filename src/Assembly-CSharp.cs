/*
 * Two Unity menu behaviours keep their settings in integer PlayerPrefs keys, and two enums follow
 * them. quitt drives a quit-confirmation screen. When a touch ends over yes the application quits,
 * and when it ends over no or rate "StartScene 1" loads. Setting_Scene flips the "ON" key, where 1
 * silences the required AudioSource. It stores "Control" as 1 when wswipe is touched and 2 when
 * wgyro is touched. Both Start methods use "first" to detect the first launch and otherwise follow
 * "ON" to start or stop background audio.
 */
using System;
using System.Timers;
using UnityEngine;
using Random = UnityEngine.Random;
[Serializable]
[RequireComponent(typeof (AudioSource))]
public class quitt : MonoBehaviour
{
    /// <summary>
    /// Screen-space buttons that Update hit-tests against touch and mouse positions. yes quits,
    /// while no and rate both return to "StartScene 1".
    /// </summary>
    public GUITexture yes;
    public GUITexture no;
    public GUITexture rate;
    public AudioClip button_click;
    public virtual void Start()
    {
        // GetInt returns 0 for a key that was never set, so the first launch stores 1 and plays.
        // Later launches play when "ON" is 0 and stop when it is 1, and any other value leaves the
        // source untouched.
        if (PlayerPrefs.GetInt("first") == 0)
        {
            PlayerPrefs.SetInt("first", 1);
            audio.Play();
        }
        else if (PlayerPrefs.GetInt("first") == 1)
        {
            if (PlayerPrefs.GetInt("ON") == 0)
            {
                audio.Play();
            }
            else if (PlayerPrefs.GetInt("ON") == 1)
            {
                audio.Stop();
            }
        }
    }

    public virtual void Update()
    {
        int qm = selection.i;
        // Every active touch is examined each frame, so two fingers can trigger two actions in the
        // same frame.
        if (Input.touchCount > 0)
        {
            {
                int i = 0;
                Touch[] touches = Input.touches;
                for (; i < touches.Length; ++i)
                {
                    Touch touch = touches[i];
                    switch (touch.phase)
                    {
                        case TouchPhase.Began:
                        {
                            // The click sound needs both a touch in its Began phase and mouse
                            // button 0 going down this frame. The yes rectangle is tested against
                            // the mouse position, not the touch position.
                            if (Input.GetMouseButtonDown(0))
                            {
                                if (yes.GetScreenRect().Contains(Input.mousePosition))
                                {
                                    if (PlayerPrefs.GetInt("ON") == 0)
                                    {
                                        audio.PlayOneShot(button_click);
                                    }
                                    else if (PlayerPrefs.GetInt("ON") == 1)
                                    {
                                        audio.Stop();
                                    }
                                }
                            }
                            break;
                        }

                        // This branch covers every phase except Began. The two click-sound tests
                        // come first, so the release actions below run only when neither of them
                        // matched.
                        default:
                        {
                            if (Input.GetMouseButtonDown(0) && no.GetScreenRect().Contains(touch.position))
                            {
                                Debug.Log("more Button Presssed");
                                if (PlayerPrefs.GetInt("ON") == 0)
                                {
                                    audio.PlayOneShot(button_click);
                                }
                                else if (PlayerPrefs.GetInt("ON") == 1)
                                {
                                    audio.Stop();
                                }
                            }
                            else if (Input.GetMouseButtonDown(0) && rate.GetScreenRect().Contains(touch.position))
                            {
                                Debug.Log("Credit Button Presssed");
                                if (PlayerPrefs.GetInt("ON") == 0)
                                {
                                    audio.PlayOneShot(button_click);
                                }
                                else if (PlayerPrefs.GetInt("ON") == 1)
                                {
                                    audio.Stop();
                                }
                            }
                            else if (touch.phase == TouchPhase.Ended)
                            {
                                // The tests run in order yes, no, rate on the released touch, so
                                // the first texture containing the point wins. no and rate lead to
                                // the same scene.
                                if (yes.HitTest(touch.position))
                                    Application.Quit();
                                else if (no.HitTest(touch.position))
                                    Application.LoadLevel("StartScene 1");
                                else if (rate.HitTest(touch.position))
                                {
                                    Debug.Log("More2 Button Presssed");
                                    Application.LoadLevel("StartScene 1");
                                }
                            }
                            break;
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
[Serializable]
[RequireComponent(typeof (AudioSource))]
public class Setting_Scene : MonoBehaviour
{
    /// <summary>
    /// wswipe and wgyro select the control scheme and audiob toggles sound. These are the only
    /// textures Update tests.
    /// </summary>
    public GUITexture wswipe;
    public GUITexture bswipe;
    public GUITexture wgyro;
    public GUITexture bgyro;
    public GUITexture audiob;
    public AudioClip button_click;
    public virtual void Start()
    {
        print(PlayerPrefs.GetInt("Control"));
        // A stored 0 means no control scheme was ever chosen, so it defaults to 2, the value also
        // written by wgyro. The audio start-up logic runs only on that pass, and later visits
        // leave playback as the AudioSource already has it.
        if (PlayerPrefs.GetInt("Control") == 0)
        {
            PlayerPrefs.SetInt("Control", 2);
            print("devuser");
            if (PlayerPrefs.GetInt("first") == 0)
            {
                PlayerPrefs.SetInt("first", 1);
                audio.Play();
            }
            else if (PlayerPrefs.GetInt("first") == 1)
            {
                if (PlayerPrefs.GetInt("ON") == 0)
                {
                    audio.Play();
                }
                else if (PlayerPrefs.GetInt("ON") == 1)
                {
                    audio.Stop();
                }
            }
        }
    }

    public virtual void Update()
    {
        // Both recognised control values print the same text, and neither changes behaviour here.
        if (PlayerPrefs.GetInt("Control") == 1)
        {
            print("devuser");
        }
        else if (PlayerPrefs.GetInt("Control") == 2)
        {
            print("devuser");
        }
        int ft = selection.i;
        if (Input.touchCount > 0)
        {
            {
                int i = 0;
                Touch[] touches = Input.touches;
                for (; i < touches.Length; ++i)
                {
                    Touch touch = touches[i];
                    switch (touch.phase)
                    {
                        case TouchPhase.Began:
                        {
                            // The click plays first, then "ON" flips. For example, 0 becomes 1 and
                            // stops the source, and 1 becomes 0 and restarts it. Because the key
                            // is stored, quitt and later Start calls see the new setting.
                            if (Input.GetMouseButtonDown(0) && audiob.GetScreenRect().Contains(Input.mousePosition))
                            {
                                audio.PlayOneShot(button_click);
                                if (PlayerPrefs.GetInt("ON") == 0)
                                {
                                    PlayerPrefs.SetInt("ON", 1);
                                    audio.Stop();
                                }
                                else if (PlayerPrefs.GetInt("ON") == 1)
                                {
                                    PlayerPrefs.SetInt("ON", 0);
                                    audio.Play();
                                }
                            }
                            else if (Input.GetMouseButtonDown(0) && wswipe.GetScreenRect().Contains(touch.position))
                            {
                                Debug.Log("more Button Presssed");
                                if (PlayerPrefs.GetInt("ON") == 0)
                                {
                                    audio.PlayOneShot(button_click);
                                }
                                else if (PlayerPrefs.GetInt("ON") == 1)
                                {
                                    audio.Stop();
                                }
                            }
                            else if (Input.GetMouseButtonDown(0) && wgyro.GetScreenRect().Contains(touch.position))
                            {
                                Debug.Log("Credit Button Presssed");
                                if (PlayerPrefs.GetInt("ON") == 0)
                                {
                                    audio.PlayOneShot(button_click);
                                }
                                else if (PlayerPrefs.GetInt("ON") == 1)
                                {
                                    audio.Stop();
                                }
                            }
                            // This check stands outside the else-if chain above, so it runs on
                            // every Began touch whether or not the mouse button went down. wgyro
                            // is tested before wswipe, so a point inside both stores 2.
                            if (wgyro.HitTest(touch.position))
                            {
                                PlayerPrefs.SetInt("Control", 2);
                            }
                            else if (wswipe.HitTest(touch.position))
                            {
                                PlayerPrefs.SetInt("Control", 1);
                            }
                            break;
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
/// <summary>
/// Values are numbered 0 to 6 in declaration order, starting with WaitingForFirstTouch = 0.
/// </summary>
[Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers,
}
/// <summary>
/// Axis selector with X = 0, Y = 1 and Z = 2.
/// </summary>
[Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z,
}
