/*
 * Runs a touch-driven start menu built from GUITexture buttons. On start it restores the music
 * state from the "ON" preference, where 0 means on and 1 means off, and shows the matching sound
 * icon. Each frame, a touch that begins over a button plays a click and shows the pressed texture.
 * A touch that ends over a button performs its action: it loads a scene, opens a store page or
 * refreshes the sound icon. Escape leaves for the quit scene before any touch is read.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Start_Scene : MonoBehaviour
{
    public GUITexture play;
    public GUITexture share;
    public GUITexture more;
    public GUITexture credit;
    public GUITexture audiob;

    public Texture2D[] playSelectors;
    public Texture2D[] audiobSelectors;
    public Texture2D[] shareSelectors;
    public Texture2D[] moreSelectors;
    public Texture2D[] creditSelectors;

    public AudioClip button_click;

    public virtual void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first launch stores 1 here.
        // main_script's swipe and gyro buttons later set this key to 1 and 2.
        if (PlayerPrefs.GetInt("Control") == 0)
        {
            PlayerPrefs.SetInt("Control", 1);

            print("alex");
        }
        // "first" reads 0 only until this is stored. That first run then behaves like sound on:
        // music starts and icon index 1 is shown.
        if (PlayerPrefs.GetInt("first") == 0)
        {
            PlayerPrefs.SetInt("first", 1);
            audio.Play();
            audiob.texture = audiobSelectors[1];
        }
        else if (PlayerPrefs.GetInt("first") == 1)
        {
            // A stored "ON" of 0 plays the music and 1 stops it. Any other value leaves both the
            // audio and the icon as they are.
            if (PlayerPrefs.GetInt("ON") == 0)
            {
                audio.Play();
                audiob.texture = audiobSelectors[1];
            }
            else if (PlayerPrefs.GetInt("ON") == 1)
            {
                audio.Stop();
                audiob.texture = audiobSelectors[0];
            }
        }
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Quit");
        }

        int selected = selection.i;

        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    // The began checks form an else-if chain, so at most one button reacts per
                    // touch. Each check also needs GetMouseButtonDown(0) in this frame. Play and
                    // audiob test mousePosition, while the others test touch.position.
                    if (Input.GetMouseButtonDown(0) && play.GetScreenRect().Contains(Input.mousePosition))
                    {
                        // The click plays only while sound is on; with sound off the source is
                        // stopped instead. Every button below repeats this pattern.
                        if (PlayerPrefs.GetInt("ON") == 0)
                            audio.PlayOneShot(button_click);
                        else if (PlayerPrefs.GetInt("ON") == 1)
                            audio.Stop();
                    }
                    else if (Input.GetMouseButtonDown(0) && audiob.GetScreenRect().Contains(Input.mousePosition))
                    {
                        // The click is played before "ON" is read. The toggle then flips the
                        // stored state, the music and the icon at touch start: 0 becomes 1 with
                        // index 0, and 1 becomes 0 with index 1.
                        audio.PlayOneShot(button_click);
                        if (PlayerPrefs.GetInt("ON") == 0)
                        {
                            PlayerPrefs.SetInt("ON", 1);
                            audio.Stop();
                            audiob.texture = audiobSelectors[0];
                        }
                        else if (PlayerPrefs.GetInt("ON") == 1)
                        {
                            PlayerPrefs.SetInt("ON", 0);
                            audio.Play();
                            audiob.texture = audiobSelectors[1];
                        }
                    }
                    else if (Input.GetMouseButtonDown(0) && more.GetScreenRect().Contains(touch.position))
                    {
                        Debug.Log("more Button Presssed");
                        if (PlayerPrefs.GetInt("ON") == 0)
                            audio.PlayOneShot(button_click);
                        else if (PlayerPrefs.GetInt("ON") == 1)
                            audio.Stop();
                        // Index 0 of each selector array is the pressed look. Index 1 is put back
                        // when the touch ends over the same button.
                        more.texture = moreSelectors[0];
                    }
                    else if (Input.GetMouseButtonDown(0) && credit.GetScreenRect().Contains(touch.position))
                    {
                        Debug.Log("Credit Button Presssed");
                        if (PlayerPrefs.GetInt("ON") == 0)
                            audio.PlayOneShot(button_click);
                        else if (PlayerPrefs.GetInt("ON") == 1)
                            audio.Stop();
                        credit.texture = creditSelectors[0];
                    }
                    else if (Input.GetMouseButtonDown(0) && share.GetScreenRect().Contains(touch.position))
                    {
                        Debug.Log("Share Button Presssed");
                        if (PlayerPrefs.GetInt("ON") == 0)
                            audio.PlayOneShot(button_click);
                        else if (PlayerPrefs.GetInt("ON") == 1)
                            audio.Stop();
                        share.texture = shareSelectors[0];
                    }
                }
                else if (touch.phase == TouchPhase.Ended)
                {
                    // Ended touches are matched with HitTest alone, with no mouse check, and the
                    // first button hit runs its action.
                    if (play.HitTest(touch.position))
                    {
                        Application.LoadLevel("select mode");
                    }
                    else if (audiob.HitTest(touch.position))
                    {
                        // Shows the icon for the state already toggled at touch start. ON=0 picks
                        // index 1 and ON=1 picks index 0.
                        audiob.texture = audiobSelectors[1 - PlayerPrefs.GetInt("ON")];
                    }
                    else if (share.HitTest(touch.position))
                    {
                        share.texture = shareSelectors[1];
                        Application.OpenURL("itms-apps://itunes.com/apps/exampledeveloper/APP_ID");
                    }
                    else if (more.HitTest(touch.position))
                    {
                        Debug.Log("More2 Button Presssed");
                        more.texture = moreSelectors[1];
                        Application.OpenURL("itms-apps://itunes.com/apps/exampledeveloper/APP_ID");
                    }
                    else if (credit.HitTest(touch.position))
                    {
                        Debug.Log("Credit2 Button Presssed");
                        credit.texture = creditSelectors[1];
                        // The credit button leads to the Setting scene.
                        Application.LoadLevel("Setting");
                    }
                }
            }
        }
    }
}
