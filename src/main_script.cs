/*
 * Drives a panel-based main menu in which the main, settings, mode and quit panels are switched as
 * a set by the public On…Click handlers. The handlers also open store pages, share a link, load
 * the Practice or SelectLevel scene, or quit. The menu reads the same "ON" sound preference (0 on,
 * 1 off) and "Control" preference as the start scene. Update re-applies the control choice every
 * frame by showing one of two marker objects. The main flag is true only while the main panel is
 * showing, and Escape opens the quit panel only then.
 */
using UnityEngine;

[System.Serializable]
public class main_script : MonoBehaviour
{
    public bool main;

    public GameObject mainpanel;
    public GameObject settingpanel;
    public GameObject modepanel;
    public GameObject quitpanel;

    public GameObject hidebswipe;
    public GameObject hideGyroObject;

    public AudioClip button_click;

    public GameObject soundoff;

    public virtual void Start()
    {
        // Every handler that switches panels also sets main, and Update honours Escape only while
        // it is true.
        main = true;

        mainpanel.SetActive(true);
        settingpanel.SetActive(false);
        modepanel.SetActive(false);
        quitpanel.SetActive(false);

        // The first-run and sound restore follow the start scene. soundoff is shown while the
        // music plays (ON=0) and hidden when it is off (ON=1).
        if (PlayerPrefs.GetInt("first") == 0)
        {
            PlayerPrefs.SetInt("first", 1);
            audio.Play();
            soundoff.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("first") == 1)
        {
            if (PlayerPrefs.GetInt("ON") == 0)
            {
                audio.Play();
                soundoff.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("ON") == 1)
            {
                audio.Stop();
                soundoff.SetActive(false);
            }
        }
        // On first launch Control is stored as 1. From the next frame, Update sets these two
        // objects from the stored value.
        if (PlayerPrefs.GetInt("Control") == 0)
        {
            PlayerPrefs.SetInt("Control", 1);

            hidebswipe.SetActive(false);
            hideGyroObject.SetActive(true);
        }
    }

    public virtual void Update()
    {
        // Control 1 shows hidebswipe and hides hideGyroObject, and 2 does the reverse. Any other
        // value leaves both objects unchanged.
        if (PlayerPrefs.GetInt("Control") == 1)
        {
            hidebswipe.SetActive(true);
            hideGyroObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Control") == 2)
        {
            hidebswipe.SetActive(false);
            hideGyroObject.SetActive(true);
        }

        // main stays true after this, so pressing Escape again only re-shows the quit panel.
        // OnNoClick brings back the main panel.
        if (Input.GetKeyDown(KeyCode.Escape) && main)
        {
            mainpanel.SetActive(false);
            settingpanel.SetActive(false);
            modepanel.SetActive(false);
            quitpanel.SetActive(true);
        }
    }

    public virtual void OnPlayClick()
    {
        // The click sounds only when ON is 0. When it is 1, the source is stopped so the menu
        // stays silent. Each handler below repeats this.
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        // Clearing main makes Escape do nothing on the mode panel until OnModeBackClick sets it
        // again.
        main = false;
        mainpanel.SetActive(false);
        settingpanel.SetActive(false);
        modepanel.SetActive(true);
        quitpanel.SetActive(false);
    }

    public virtual void OnSettingClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        main = false;

        mainpanel.SetActive(false);
        settingpanel.SetActive(true);
        modepanel.SetActive(false);
        quitpanel.SetActive(false);
    }

    public virtual void OnmoreClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }

    public virtual void OnShareClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        // Passes a title and the game's store link to SocialNetworks.ShareURL.
        SocialNetworks.ShareURL("Lets Fight", "https://play.google.com/store/apps/details?id=com.examplestudio.game");
    }

    public virtual void OnPracticeClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();
        // Practice and mission both leave this scene, so the panel state is not reset here.
        Application.LoadLevel("Practice");
    }

    public virtual void OnmissionClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        Application.LoadLevel("SelectLevel");
    }

    public virtual void OnModeBackClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        main = true;

        mainpanel.SetActive(true);
        settingpanel.SetActive(false);
        modepanel.SetActive(false);
        quitpanel.SetActive(false);
    }

    public virtual void OnGyroClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        // Storing 2 makes Update keep hideGyroObject shown. The SetActive calls below apply that
        // in this frame as well.
        PlayerPrefs.SetInt("Control", 2);

        hidebswipe.SetActive(false);
        hideGyroObject.SetActive(true);
    }

    public virtual void OnSwipeClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        PlayerPrefs.SetInt("Control", 1);

        hidebswipe.SetActive(true);
        hideGyroObject.SetActive(false);
    }

    public virtual void OnSoundClick()
    {
        // Here the click plays whatever the current state. The toggle maps 0 to 1, stopping the
        // music and hiding soundoff, and 1 to 0, restarting it and showing soundoff.
        audio.PlayOneShot(button_click);

        if (PlayerPrefs.GetInt("ON") == 0)
        {
            PlayerPrefs.SetInt("ON", 1);
            audio.Stop();
            soundoff.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("ON") == 1)
        {
            PlayerPrefs.SetInt("ON", 0);
            audio.Play();
            soundoff.SetActive(true);
        }
    }

    public virtual void OnRateClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game");
    }

    public virtual void OnNoClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        // Declining the quit prompt restores the main panel and makes Escape work again.
        main = true;

        mainpanel.SetActive(true);
        settingpanel.SetActive(false);
        modepanel.SetActive(false);
        quitpanel.SetActive(false);
    }

    public virtual void OnYesClick()
    {
        if (PlayerPrefs.GetInt("ON") == 0)
            audio.PlayOneShot(button_click);
        else if (PlayerPrefs.GetInt("ON") == 1)
            audio.Stop();

        // Application.Quit closes the built player and does nothing in the editor.
        Application.Quit();
    }
}
