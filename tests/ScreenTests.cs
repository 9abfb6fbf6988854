/*
 * Pause menus, mission-complete screens and game-over screens are checked here, mostly through a
 * shared pause, resume, pause and replay sequence run for each pause script. The checks look at
 * Time.timeScale, the window's y position, which ad request is printed and the order of the last
 * printed lines. Engine.Printed is cleared between steps so that Said sees only output from the
 * step just run.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ScreenTests
{
    // Pause, resume, pause again, then replay: what each step leaves.
    void PauseResumeReplay(string level, string script, string menu, string pauseAd, string replayAd)
    {
        Start(level, script);
        var window = Host.Field<GameObject>(menu).transform;
        // The pause window sits at y 1 when hidden and at y 0 when shown.
        Assert.Equal(1, window.position.y);
        Run("tap pause");
        Assert.Equal(0, window.position.y);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Said("Player_Heli audio Stop") && Said(pauseAd));
        Run("tap resume");
        // Resume flips its texture to selector 0 and then back to selector 1, restores timeScale
        // to 1, lowers the window and restarts the music.
        Assert.True(Said("resume texture resumeSelectors[0]") && Said("resume texture resumeSelectors[1]"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, window.position.y);
        Assert.True(Script<AudioSource>().isPlaying);
        Engine.Printed.Clear();
        // Escape pauses as the pause button does, but it always prints PauseMenuAD, even for
        // pause2, whose button prints MainMenuAD.
        Run("key Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Said("Ad: PauseMenuAD"));
        Engine.Printed.Clear();
        Run("tap replay");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Said(replayAd));
        // The reload must be the very last printed line, after timeScale is restored and the ad is
        // requested.
        Assert.Equal("LoadLevel " + level, Engine.Printed[^1]);
    }

    [Fact]
    public void Pause1ReplaysLevel1() => PauseResumeReplay("Level1", "pause1", "gm", "Ad: PauseMenuAD", "Ad: MainMenuAD");

    [Fact]
    public void Pause2ReplaysLevel2() => PauseResumeReplay("Level2", "pause2", "gm", "Ad: MainMenuAD", "Ad: MainMenuAD");

    [Fact]
    public void Pause5ReplaysLevel5() => PauseResumeReplay("Level5", "pause5", "gm", "Ad: PauseMenuAD", "Ad: PauseMenuAD");

    /// <summary>
    /// The practice pause script keeps its window in gameMarker instead of gm.
    /// </summary>
    [Fact]
    public void Pause6ReplaysPractice() => PauseResumeReplay("Practice", "pause6", "gameMarker", "Ad: PauseMenuAD", "Ad: PauseMenuAD");

    [Fact]
    public void PauseHomeRestoresTimeAndGoesToTheStart()
    {
        Start("Level1", "pause1");
        // Going home from the pause menu sets timeScale back to 1 before leaving, so the start
        // scene does not open frozen.
        Run("key Escape", "tap home");
        Assert.True(Said("home texture homeSelectors[0]") && Said("Ad: MainMenuAD"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("StartScene 1", Application.loadedLevelName);
    }

    [Fact]
    public void PausedTimeStopsTheScheduleWhileTouchesStillWork()
    {
        Start("Level2", "player_script", "pause2");
        // At timeScale 0, 120 frames spawn no Jet1, yet the resume tap is still handled, and 60
        // frames later the jets appear.
        Run("key Escape", "frames 120");
        Assert.DoesNotContain(Engine.Printed, l => l.StartsWith("Instantiate Jet1"));
        Run("tap resume", "frames 60");
        Assert.Contains(Engine.Printed, l => l.StartsWith("Instantiate Jet1"));
    }

    [Fact]
    public void MissionCompleteHomeAsksForTheAdBeforeTheLoadTakesEffect()
    {
        Start("Level1", "missionComplte");
        Assert.True(Script<AudioSource>().isPlaying);
        Run("tap home");
        Assert.True(Said("home texture homeSelectors[0]") && Said("Player_Heli audio PlayOneShot button_click"));
        // The last three printed lines must come in this order: texture swap, then ad request,
        // then the load.
        Assert.Equal(new[] { "home texture homeSelectors[1]", "Ad: MainMenuAD", "LoadLevel StartScene 1" }, Engine.Printed.GetRange(Engine.Printed.Count - 3, 3));
    }

    [Fact]
    public void MissionCompleteNextLoadsLevel2()
    {
        Start("Level1", "missionComplte");
        Run("tap next");
        Assert.True(Said("Ad: GameOverAD"));
        Assert.Equal("Level2", Application.loadedLevelName);
    }

    [Fact]
    public void MissionComplete1NextLoadsLevel3()
    {
        PlayerPrefs.DeleteAll();
        // With ON stored as 1, this screen starts with its music off.
        PlayerPrefs.SetInt("ON", 1);
        Host.Load("Level2", "missionComplte1");
        Assert.False(Script<AudioSource>().isPlaying);
        Run("tap next");
        Assert.True(Said("next texture nextSelectors[0]") && Said("Ad: MainMenuAD"));
        Assert.Equal("Level3", Application.loadedLevelName);
    }

    [Fact]
    public void MissionComplete4NextOnlyHighlightsAndHomeShowsTheGameOverAd()
    {
        Start("Level4", "missionComplte4");
        // On the fourth mission screen, next only changes its texture and loads nothing, while
        // home shows the game-over ad before going to the start scene.
        Run("tap next");
        Assert.Equal("Level4", Application.loadedLevelName);
        Assert.Equal("nextSelectors[0]", Host.Field<GUITexture>("next").texture.name);
        Run("tap home");
        Assert.True(Said("Ad: GameOverAD"));
        Assert.Equal("StartScene 1", Application.loadedLevelName);
    }

    [Fact]
    public void GameOverReplayLoadsLevel2()
    {
        Start("Level2", "GameoverGUI1");
        // Replay first swaps to selector 0 and plays the click, then swaps to selector 1 and
        // requests the ad before reloading Level2.
        Run("tap replay");
        Assert.True(Said("replay texture replaySelectors[0]") && Said("Player_Heli audio PlayOneShot button_click"));
        Assert.True(Said("replay texture replaySelectors[1]") && Said("Ad: MainMenuAD"));
        Assert.Equal("Level2", Application.loadedLevelName);
        Host.Load("Level2", "GameoverGUI1");
        Run("tap home");
        Assert.Equal("StartScene 1", Application.loadedLevelName);
    }
}
