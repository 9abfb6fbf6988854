/*
 * xUnit tests that load one script at a time with Start, drive it with host commands through Run,
 * and then check the lines in Engine.Printed, the object's position and whether Host.Player is
 * gone. Statics such as Score.score and Enemy_Health5.curHealth are shared across tests, so a test
 * that depends on one sets it first or puts it back afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class EnemyTests
{
    /// <summary>
    /// Counts Instantiate lines whose clone name starts with the prefab name plus "(Clone)", so
    /// counting boss2Lazer never includes boss2Lazer1 clones.
    /// </summary>
    static int Spawned(string prefab) => Engine.Printed.Count(l => l.StartsWith("Instantiate " + prefab + "(Clone)"));

    /// <summary>
    /// Each coordinate must match to two decimal places.
    /// </summary>
    static void At(float x, float y, float z = 0)
    {
        Assert.Equal(x, Position.x, 2);
        Assert.Equal(y, Position.y, 2);
        Assert.Equal(z, Position.z, 2);
    }

    // Alive until the given second of game time, then removed.
    static void LivesFor(float seconds)
    {
        // Runs frames up to the given second, measured from the current Time.time: at Time.time
        // 1/60 and 10 seconds, the rounding gives 599 frames and ends at 10 s. The object must
        // still exist then and be gone within three more frames.
        Run("frames " + (int)System.Math.Round((seconds - Time.time) * 60));
        Assert.False(Host.Player == null);
        Run("frames 3");
        Assert.True(Host.Player == null);
    }

    [Fact]
    public void LazerScriptFliesUpAndDestroysAnEnemyForFiftyPoints()
    {
        Score.score = 0;
        Start("Level1", "LazerScript");
        Run("frames 59");
        At(0, 5);
        Run("hit enemy");
        // The hit object stays at the origin, while the explosion appears where the lazer was, at
        // (0, 5).
        Assert.True(Said("Destroy enemy at (0.00, 0.00, 0.00)") && Said("Instantiate explossion(Clone) at (0.00, 5.00, 0.00)"));
        Assert.Equal(50, Score.score);
        Assert.True(Host.Player == null);
        Start("Level1", "LazerScript");
        LivesFor(10);
    }

    [Fact]
    public void LazerScriptScoresByWhatItHits()
    {
        Score.score = 0;
        Start("Level1", "LazerScript");
        Run("hit BossEnemy");
        Assert.False(Said("Destroy BossEnemy at (0.00, 0.00, 0.00)"));
        Start("Level1", "LazerScript");
        Run("hit tweenPlan");
        Assert.Equal(1, Spawned("throw_Coins"));
        Start("Level1", "LazerScript");
        Run("hit stealth");
        Assert.Equal(230, Score.score);
        Start("Level1", "LazerScript");
        Run("hit enemyLazer");
        Assert.True(Said("Destroy enemyLazer at (0.00, 0.00, 0.00)") && Host.Player == null);
    }

    [Fact]
    public void JetFliesDownItsSlantFiringAndDropsCoinsWhenShot()
    {
        Start("Level1", "Jet");
        Run("frames 59");
        At(3.214f, -3.830f);
        Assert.Equal(2, Spawned("jet_Lazer"));
        Run("hit lazer");
        Assert.Equal(1, Spawned("throw_Coins"));
        Start("Level1", "Jet");
        LivesFor(12);
    }

    [Fact]
    public void Jet1FliesDownFiringBelowItselfAndDiesToALazer()
    {
        Score.score = 0;
        Start("Level1", "Jet1");
        Run("frames 179");
        At(0, -6);
        Assert.Equal(2, Spawned("jet1_Lazer"));
        Assert.True(Said("Instantiate jet1_Lazer(Clone) at (0.00, -1.20, 1.00)"));
        Run("hit lazer");
        Assert.Equal(50, Score.score);
        Assert.True(Said("Destroy lazer at (0.00, 0.00, 0.00)") && Host.Player == null);
    }

    [Fact]
    public void EnemyShipFiresFromItsSideAndDropsCoinsWhenShot()
    {
        Start("Level1", "enemyShip");
        Run("frames 59");
        // The same form at 30 degrees to the other side: 5·sin 30° = 2.5 and 5·cos 30° ≈ 4.330.
        At(-2.5f, -4.330f);
        Assert.Equal(2, Spawned("enemy_Lazer"));
        Assert.True(Said("Instantiate enemy_Lazer(Clone) at (-0.55, -0.23, 1.00)"));
        Run("hit lazer");
        Assert.Equal(1, Spawned("throw_Coins"));
        Start("Level1", "enemyShip");
        LivesFor(12);
    }

    [Fact]
    public void Plan1FiresDownAndDestroysEnemiesItMeets()
    {
        Start("Level1", "Plan1");
        // Run takes several commands, so the hit follows straight after the 59 frames.
        Run("frames 59", "hit enemy");
        Assert.Equal(2, Spawned("plan1_Lazer"));
        Assert.True(Said("Instantiate plan1_Lazer(Clone) at (0.00, -0.50, 1.00)"));
        Assert.True(Said("Destroy enemy at (0.00, 0.00, 0.00)") && Said("Instantiate explossion(Clone) at (0.00, 0.00, 0.00)"));
        LivesFor(15);
    }

    [Fact]
    public void DestroyNowBeatsTheTimedDestroyAndTheHitStillExplodesInPlace()
    {
        Start("Level1", "Plan1");
        // Moving the object before the hit puts the explosion at its position, (1, 2, 3), and not
        // at the contact object at the origin.
        Host.Player.transform.position = new Vector3(1, 2, 3);
        Run("hit Player");
        Assert.True(Said("Instantiate explossion(Clone) at (1.00, 2.00, 3.00)") && Host.Player == null);
        Start("Level1", "Plan1");
        Run("hit lower");
        Assert.True(Host.Player == null);
    }

    static void StealthRollsFiresAndLives(string script, float roll)
    {
        Start("Level1", script);
        // Only the z part of the rotation is checked; it is the sine of half the turn about z, so
        // −0.7071 is a 90-degree roll one way and 0.7071 the other way.
        Assert.Equal(roll, Host.Player.transform.rotation.z, 3);
        Run("frames 59", "hit enemy");
        Assert.Equal(2, Spawned("stealthLazer"));
        Assert.True(Said("Destroy enemy at (0.00, 0.00, 0.00)") && Said("Instantiate explossion(Clone) at (0.00, 0.00, 0.00)"));
        LivesFor(7.5f);
    }

    [Fact]
    public void StealthRollsLeft() => StealthRollsFiresAndLives("stealth", -0.7071f);

    [Fact]
    public void Stealth1RollsRight() => StealthRollsFiresAndLives("stealth1", 0.7071f);

    [Fact]
    public void BossFiresPairsAndShakesWhenShot()
    {
        Start("Level5", "s");
        Run("frames 59");
        Assert.True(Said("Instantiate boss2Lazer(Clone) at (0.00, -1.50, 1.00)") && Said("Instantiate boss2Lazer1(Clone) at (0.70, 0.00, 1.00)"));
        Assert.Equal(2, Spawned("boss2Lazer1"));
        Run("hit lazer");
        // The shot moves the boss up 0.25 at once; 19 frames later it sits 0.25 below the origin,
        // and 30 frames after that it is back at the origin.
        At(0, 0.25f);
        Run("frames 19");
        At(0, -0.25f);
        Run("frames 30");
        At(0, 0);
    }

    [Fact]
    public void Plan1LazerFallsAndClearsWhileAnEnemyIsDead()
    {
        Start("Level1", "Plan1Lazer");
        Run("frames 59");
        At(0, -5);
        Run("hit Player");
        Assert.True(Host.Player == null);
        Start("Level1", "Plan1Lazer");
        // The health is static, so it is set for one frame only and then put back to 100 so later
        // tests see the starting value.
        Enemy_Health5.curHealth = -1;
        Run("frames 1");
        Enemy_Health5.curHealth = 100;
        Assert.True(Host.Player == null);
        Start("Level1", "Plan1Lazer");
        LivesFor(6);
    }

    [Fact]
    public void EnemyLazerFallsStraightOutsideLevel1()
    {
        Start("Level2", "enemyLazer");
        Run("frames 59");
        At(0, -15);
        LivesFor(12);
    }

    [Fact]
    public void JetLazerFollowsTheJetsSlant()
    {
        Start("Level1", "jetLazer");
        Run("frames 58", "hit Player");
        // This is 15 units along the same 40-degree slant: 15·sin 40° ≈ 9.642 and 15·cos 40° ≈
        // 11.491.
        At(9.642f, -11.491f);
        Assert.True(Host.Player == null);
    }

    [Fact]
    public void Jet4LazerFallsOnAFifteenDegreeSlant()
    {
        Start("Level1", "jet4lazer");
        Run("frames 58", "hit lower");
        // This is 5 units on a 15-degree slant: 5·sin 15° ≈ 1.294 and 5·cos 15° ≈ 4.830.
        At(1.294f, -4.830f);
        Assert.True(Host.Player == null);
    }

    [Fact]
    public void LevelNameBranches()
    {
        Start("Level4", "LazerScript");
        Run("frames 59");
        At(0, 8);
        Start("Level4", "Jet1");
        // The same script gets a different fire rate in each level, compared to four decimals.
        Assert.Equal(1.8f, Script<Jet1>().efireRate, 4);
        Start("Level2", "Jet1");
        Assert.Equal(2.2f, Script<Jet1>().efireRate, 4);
        Assert.Equal(3, Script<Jet1>().speed);
        Assert.Equal("newTexture", Host.Player.renderer.material.mainTexture.name);
        Start("Level1", "enemyLazer");
        Run("frames 59");
        // In Level1 the same lazer moves 15 units on a 30-degree slant, 15·sin 30° = 7.5 and
        // 15·cos 30° ≈ 12.990, while Level2 gave a straight fall to (0, −15).
        At(-7.5f, -12.990f);
    }

    static void FollowsPath(string script, float x, float y, float lifetime)
    {
        Start("Level3", script);
        Run("frames 600");
        // All path nodes lie at z 1, so a script that follows a path ends at z 1.
        At(x, y, 1);
        Start("Level3", script);
        LivesFor(lifetime);
    }

    [Fact]
    public void PathSpinsAlongNewPath1()
    {
        FollowsPath("path", 0.6f, 4, 20);
        Start("Level3", "path");
        Run("frames 599");
        Assert.Equal(-0.9659f, Host.Player.transform.rotation.z, 3);
    }

    [Fact]
    public void Path1FollowsNewPath2() => FollowsPath("path1", -1.5f, 2.5f, 12);

    [Fact]
    public void Path2FollowsNewPath21() => FollowsPath("Path2", 1.5f, 2.5f, 12);

    [Fact]
    public void Movement2SweepsByTheTangent()
    {
        Start("Level1", "Movement2");
        Run("frames 59");
        // Mathf.Tan takes radians, so this is 5 times the tangent of one radian, about 5 × 1.557 ≈
        // 7.787.
        At(5 * Mathf.Tan(1), 1, 0.1f);
    }

    static void ScrollsTiles(string script, float u, float v, float x, float y, float z)
    {
        Start("Level1", script);
        Run("frames 14");
        // The offset of "_MainTex" is read back after 14 frames and compared to four decimals.
        var offset = Host.Player.renderer.material.GetTextureOffset("_MainTex");
        Assert.Equal(u, offset.x, 4);
        Assert.Equal(v, offset.y, 4);
        Run("frames 45");
        At(x, y, z);
        Run("hit lower");
        Assert.True(Host.Player == null);
    }

    [Fact]
    public void TileScrollerAnimatesAndRises() => ScrollsTiles("TileScroller", 0.4f, 0, 0, 3, 0);

    [Fact]
    public void RotatingTileScrollerTravelsAlongItsTurn() => ScrollsTiles("RotatingTileScroller", 0.4f, 0, 3, 0, 0);

    [Fact]
    public void CoinPlan3TravelsAlongItsTilt() => ScrollsTiles("coinPlan3", 0.4f, 0, 0, 0, 3);

    [Fact]
    public void ThrowLifeAnimatesDownAndFalls()
    {
        ScrollsTiles("throw_Life", 0, 0.625f, 0, -2.4f, 0);
        Start("Level1", "throw_Life");
        LivesFor(15);
    }
}
