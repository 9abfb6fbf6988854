/*
 * Gameplay scripts are checked here: player movement and firing, the boost count, enemy schedules,
 * touch and tilt steering, the two health variants and the score display. Some tests clear
 * PlayerPrefs and set lives, fire or best-score keys first, then call Host.Load, so that those
 * saved values decide how a death is handled. Health and score are read from the static fields
 * curHealth and score.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class PlayerTests
{
    [Fact]
    public void PlayerScriptMovesFiresBoostsAndSpawnsJets()
    {
        Start("Level2", "player_script");
        // Boost starts at 2, and the fire label shows the same count.
        Assert.Equal(2, PlayerPrefs.GetInt("Boost"));
        Assert.Equal("2", Host.Field<GUIText>("fire").text);
        Run("axis Horizontal 1", "axis Fire 1", "frames 60");
        // Sixty frames at full right axis move x by only 0.01, while holding Fire spawns two or
        // more lazers and at least one Jet1 in the same span.
        Assert.Equal(0.01f, Position.x, 4);
        Assert.True(Engine.Printed.Count(l => l.StartsWith("Instantiate lazer_Pref(Clone)")) >= 2);
        Assert.Contains(Engine.Printed, l => l.StartsWith("Instantiate Jet1(Clone)"));
        // Each boost spawns a booster at a fixed point and lowers both Boost and the label by one,
        // here from 2 to 1.
        Run("tap boost");
        Assert.True(Said("Instantiate booster(Clone) at (0.00, -4.00, 1.00)"));
        Assert.Equal("1", Host.Field<GUIText>("fire").text);
        Assert.Equal(1, PlayerPrefs.GetInt("Boost"));
        // Hitting an enemy destroys it and spawns an explosion; stopAudio then plays
        // mission_Music.
        Run("hit enemy", "call stopAudio");
        Assert.True(Said("Destroy enemy at (0.00, 0.00, 0.00)"));
        Assert.Contains(Engine.Printed, l => l.StartsWith("Instantiate explossion(Clone)"));
        Assert.True(Said("Player_Heli audio PlayOneShot mission_Music"));
    }

    [Fact]
    public void PlayerScriptRefusesABoostAtZero()
    {
        Start("Level2", "player_script");
        // Three taps starting from 2 give only two boosters, and Boost stops at 0 instead of going
        // negative.
        Run("tap boost", "tap boost", "tap boost");
        Assert.Equal(2, Count("Instantiate booster(Clone) at (0.00, -4.00, 1.00)"));
        Assert.Equal(0, PlayerPrefs.GetInt("Boost"));
    }

    [Fact]
    public void PlayerScriptLeftContactBlocksMovingLeftUntilItLeaves()
    {
        Start("Level2", "player_script");
        // While the player touches Left, a left axis leaves x at 0, but a right axis still moves
        // it. After leave, moving left works again and x goes below 0.
        Run("hit Left", "axis Horizontal -1", "frames 30");
        Assert.Equal(0, Position.x);
        Run("axis Horizontal 1", "frames 30");
        Assert.True(Position.x > 0);
        Run("axis Horizontal -1", "leave", "frames 60");
        Assert.True(Position.x < 0);
    }

    [Fact]
    public void PlayerScriptCoinReachesTheScore()
    {
        Start("Level2", "Score", "player_script");
        // A coin is worth 10, and the Score script shows the new total in its label.
        Run("hit coin");
        Assert.Equal(10, Score.score);
        Assert.Equal("10", Host.Field<GUIText>("scoring").text);
    }

    [Fact]
    public void PlayerScriptBossStopsEverySchedule()
    {
        Start("Level2", "player_script");
        // Over 1810 frames the schedule spawns one boss, three enemyShips and fifteen Jet1s. Once
        // the boss is out, 1200 more frames add no Instantiate line at all, so every spawn
        // schedule has stopped.
        Run("frames 1810");
        Assert.Equal(1, Count("Instantiate bossEnemy(Clone) at (0.00, 3.90, 1.00)"));
        Assert.Equal(3, Count("Instantiate enemyShip(Clone) at (3.00, 3.00, 1.00)"));
        Assert.Equal(15, Engine.Printed.Count(l => l.StartsWith("Instantiate Jet1")));
        int spawned = Engine.Printed.Count(l => l.StartsWith("Instantiate "));
        Run("frames 1200");
        Assert.Equal(spawned, Engine.Printed.Count(l => l.StartsWith("Instantiate ")));
    }

    [Fact]
    public void TouchMoveFollowsTheFingerOrTheTiltWithinItsBox()
    {
        Start("Level1", "touch_move");
        PlayerPrefs.SetInt("Control", 1);
        // Control 1 follows the finger. A drag of 10 by 5 moves the player to x 0.6 and z 0.3,
        // which is 0.06 world units per unit of drag.
        Run("drag 10 5", "frames 5");
        Assert.Equal(0.6f, Position.x, 4);
        Assert.Equal(0.3f, Position.z, 4);
        Engine.Touches.Add(new Touch(TouchPhase.Moved, Vector2.zero, new Vector2(10, 0)));
        Run("frames 1");
        // A Stationary touch adds no motion, so one Moved frame of 10 gives another 0.6, and x
        // ends at 1.2.
        Engine.Touches.Add(new Touch(TouchPhase.Stationary, Vector2.zero, Vector2.zero));
        Run("frames 5");
        Assert.Equal(1.2f, Position.x, 4);
        PlayerPrefs.SetInt("Control", 2);
        // Control 2 steers by tilt. A tilt of 0.5 over 120 frames reaches x 2.85, but a tilt of 10
        // leaves x at 2.8, so the position stays inside a bounded range.
        Run("tilt 0.5 0", "frames 120");
        Assert.Equal(2.85f, Position.x, 4);
        Run("tilt 10 0", "frames 5");
        Assert.Equal(2.8f, Position.x, 4);
    }

    [Fact]
    public void HealthaHitsCostHealthAndADeathSpendsALife()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("lives", 3);
        Host.Load("Level3", "player_script", "player_Healtha");
        var blood = Host.Field<GUITexture>("blood").gameObject;
        blood.SetActive(false);
        // An enemyLazer costs 3 health, taking it from 100 to 97, updates the life label, shows
        // the blood overlay and destroys the lazer.
        Run("hit enemyLazer");
        Assert.Equal(97, player_Healtha.curHealth);
        Assert.Equal("97", Host.Field<GUIText>("life").text);
        Assert.True(blood.active);
        Assert.True(Said("Destroy enemyLazer at (0.00, 0.00, 0.00)"));
        Run("frames 40");
        Assert.True(blood.active);
        // The blood overlay is still up after 40 frames but gone after 45. A life_Up adds 20,
        // taking health from 97 to 117, and plays the bonus sound.
        Run("frames 5", "hit life_Up");
        Assert.False(blood.active);
        Assert.Equal(117, player_Healtha.curHealth);
        Assert.True(Said("Player_Heli audio PlayOneShot bonus_music"));
        player_Healtha.curHealth = 0;
        // With lives stored as 3, a death puts health back to 100, plays the camera animation,
        // sets the heart to heart_array[0] and removes player_script. A life_Up is spawned again
        // after 4200 frames.
        Run("frames 1", "call killPlayer");
        Assert.Equal(100, player_Healtha.curHealth);
        Assert.True(Said("Camera animation Cam"));
        Assert.Equal("heart_array[0]", Host.Field<GUITexture>("heart").texture.name);
        Assert.Null(Script<player_script>());
        Run("frames 4200");
        Assert.True(Said("Instantiate life_Up(Clone) at (0.00, 4.00, 1.10)"));
    }

    [Fact]
    public void HealthaKeepsTheBestScoreOnlyWhenHigher()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("BEST31", 500);
        Host.Load("Level3", "player_Healtha");
        Score.score = 300;
        // With no lives stored, health at 0 stays 0 and the heart shows heart_array[2].
        player_Healtha.curHealth = 0;
        Run("frames 1");
        Assert.Equal(0, player_Healtha.curHealth);
        Assert.Equal("heart_array[2]", Host.Field<GUITexture>("heart").texture.name);
        // A score of 300 below the stored 500 leaves BEST31 at 500; a later score of 900 replaces
        // it.
        Assert.Equal(500, PlayerPrefs.GetInt("BEST31"));
        Run("frames 5");
        // Five more frames still give a single camera animation, so the death is handled only
        // once.
        Assert.Equal(1, Count("Camera animation Cam"));
        Host.Load("Level3", "player_Healtha");
        Score.score = 900;
        player_Healtha.curHealth = 0;
        Run("frames 1");
        Assert.Equal(900, PlayerPrefs.GetInt("BEST31"));
    }

    [Fact]
    public void Health5LastLifeEndsTheGame()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("lives", 1);
        PlayerPrefs.SetInt("fire", 1);
        Host.Load("Level5", "player_script", "player_Health5");
        var gameover = Host.Field<GameObject>("gameover1");
        gameover.SetActive(false);
        Score.score = 40;
        // A tweenPlan hit costs 8 health, from 100 to 92.
        Run("hit tweenPlan");
        Assert.Equal(92, player_Health5.curHealth);
        player_Health5.curHealth = 0;
        // With the last life gone, the game-over object is shown, the explosion and mission music
        // play, fire is reset to 0, the score of 40 is saved as BEST5 and the player object is
        // removed.
        Run("frames 1");
        Assert.True(gameover.active);
        Assert.True(Said("Instantiate explossion(Clone) at (0.00, 0.00, 0.00)"));
        Assert.True(Said("Player_Heli audio PlayOneShot mission_Music"));
        Assert.Equal("heart_array[2]", Host.Field<GUITexture>("heart").texture.name);
        Assert.Equal(0, PlayerPrefs.GetInt("fire"));
        Assert.Equal(40, PlayerPrefs.GetInt("BEST5"));
        Assert.True(Host.Player == null);
    }

    [Fact]
    public void ScoreShowsWhatHitsAdd()
    {
        Score.score = 99;
        Start("Level1", "Score", "LazerScript");
        // The label shows 0 even though score was set to 99 before loading, so loading the scene
        // starts the score from zero.
        Assert.Equal("0", Host.Field<GUIText>("scoring").text);
        Run("hit enemy");
        // A lazer hitting an enemy adds 50, and that value is also written to SCORE12.
        Assert.Equal("50", Host.Field<GUIText>("scoring").text);
        Assert.Equal(50, PlayerPrefs.GetInt("SCORE12"));
    }
}
