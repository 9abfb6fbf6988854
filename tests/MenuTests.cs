/*
 * Menu scenes are driven through scripted taps, calls and key presses, and each step is checked
 * against saved PlayerPrefs, which objects are active, the loaded level name and the lines the
 * engine printed. The scenes covered are the start scene, the mode select, the quit screen and the
 * settings.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void StartSceneFirstLaunchPlaysMusicAndPlayLoadsSelectMode()
    {
        // On a first launch the start scene writes first and Control as 1 and starts the music,
        // with the sound button on selector 1 while sound is on.
        Start("StartScene 1", "Start_Scene");
        Assert.Equal(1, PlayerPrefs.GetInt("first"));
        Assert.Equal(1, PlayerPrefs.GetInt("Control"));
        Assert.True(Script<AudioSource>().isPlaying);
        Assert.Equal("audiobSelectors[1]", Host.Field<GUITexture>("audiob").texture.name);
        // One tap on audiob stores ON as 1, stops the music and moves the button to selector 0, so
        // ON set to 1 means sound off.
        Run("tap audiob");
        Assert.Equal(1, PlayerPrefs.GetInt("ON"));
        Assert.False(Script<AudioSource>().isPlaying);
        Assert.Equal("audiobSelectors[0]", Host.Field<GUITexture>("audiob").texture.name);
        // Share is tapped before play because play leaves the scene, and the store link has to be
        // printed before that happens.
        Run("tap share", "tap play");
        Assert.True(Said("OpenURL itms-apps://itunes.com/apps/exampledeveloper/APP_ID"));
        Assert.Equal("select mode", Application.loadedLevelName);
    }

    [Fact]
    public void StartSceneLaterLaunchWithSoundOffKeepsItOff()
    {
        Start("StartScene 1", "Start_Scene");
        Run("tap audiob");
        // The second load has to see the ON value written by the tap, which is what keeps the
        // music off and the button on selector 0.
        Host.Load("StartScene 1", "Start_Scene");
        Assert.False(Script<AudioSource>().isPlaying);
        Assert.Equal("audiobSelectors[0]", Host.Field<GUITexture>("audiob").texture.name);
        // Escape in the start scene loads the Quit scene rather than quitting at once.
        Run("key Escape");
        Assert.Equal("Quit", Application.loadedLevelName);
    }

    [Fact]
    public void MainScriptHandlersSwitchPanelsAndSaveChoices()
    {
        Start("Menu", "main_script");
        var main = Host.Field<GameObject>("mainpanel");
        var mode = Host.Field<GameObject>("modepanel");
        // Only the main panel is active at start; the mode and quit panels begin hidden.
        Assert.True(main.active && !mode.active && !Host.Field<GameObject>("quitpanel").active);
        Run("call OnPlayClick");
        Assert.True(mode.active && !main.active);
        // Back returns from the mode panel to the main panel, and the gyro handler then stores
        // Control as 2 and swaps which hint object is shown.
        Run("call OnModeBackClick", "call OnGyroClick");
        Assert.True(main.active && !mode.active);
        Assert.Equal(2, PlayerPrefs.GetInt("Control"));
        Assert.True(Host.Field<GameObject>("hideGyroObject").active);
        Assert.False(Host.Field<GameObject>("hidebswipe").active);
        // As in the start scene, ON becomes 1 when sound is switched off, and the soundoff object
        // is hidden.
        Run("call OnSoundClick");
        Assert.Equal(1, PlayerPrefs.GetInt("ON"));
        Assert.False(Host.Field<GameObject>("soundoff").active);
        Run("call OnShareClick", "call OnmissionClick");
        Assert.True(Said("Share: Lets Fight https://play.google.com/store/apps/details?id=com.examplestudio.game"));
        Assert.Equal("SelectLevel", Application.loadedLevelName);
    }

    [Fact]
    public void MainScriptEscapeOpensQuitOnlyFromTheMainPanel()
    {
        Start("Menu", "main_script");
        // Escape is ignored while the settings panel is open; only after OnNoClick returns to the
        // main panel does Escape open the quit panel.
        Run("call OnSettingClick", "key Escape");
        Assert.False(Host.Field<GameObject>("quitpanel").active);
        Run("call OnNoClick", "key Escape");
        Assert.True(Host.Field<GameObject>("quitpanel").active);
        Run("call OnYesClick");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void MainMenuReleaseLoadsTheChosenMode()
    {
        // A tap on practice plays the click sound and then loads the Practice level.
        Start("select mode", "MainMenu");
        Run("tap practice");
        Assert.True(Said("Player_Heli audio PlayOneShot button_click"));
        Assert.Equal("Practice", Application.loadedLevelName);
    }

    [Fact]
    public void QuitYesQuitsAndNoGoesBack()
    {
        Start("Quit", "quitt");
        Run("tap no");
        Assert.Equal("StartScene 1", Application.loadedLevelName);
        // The scene is loaded again because tapping no has already left it.
        Host.Load("Quit", "quitt");
        Run("tap yes");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void SettingSceneSavesTheControlChoice()
    {
        Start("Setting", "Setting_Scene");
        // The settings scene starts with Control at 2, and wswipe and wgyro switch it between 1
        // and 2.
        Assert.Equal(2, PlayerPrefs.GetInt("Control"));
        Run("tap wswipe");
        Assert.Equal(1, PlayerPrefs.GetInt("Control"));
        Run("tap wgyro");
        Assert.Equal(2, PlayerPrefs.GetInt("Control"));
        Run("tap audiob");
        Assert.Equal(1, PlayerPrefs.GetInt("ON"));
    }
}
