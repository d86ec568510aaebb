/*
 * Each test opens a scene with Game.Open, which resets the shared static state, saves "opl", runs
 * one frame and clears the captured console. It then drives the scene with Play commands such as
 * tap, wait and key, and checks object activity, animation clips, saved prefs and logged lines.
 * Because Open clears the output after its first frame, output checks see only what happened
 * afterwards. Tests that open several scenes rely on each Open to reset the kill, pause, shot and
 * heart-shot statics between runs.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>One test for each part of the game, played through the scenes that host/ builds.</summary>
public class PlayTests
{
    [Fact]
    public void MainMenuAsksForAdsResetsTimeAndRoutesTaps()
    {
        Open("LevelsScene");
        // Time is frozen first, so the later check for 1 shows that leaving for the menu restores
        // the time scale.
        Time.timeScale = 0;
        Play("key Escape");
        Assert.Equal("MenuScene", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        // These ad calls are expected in the output right after the menu loads, before any tap.
        Assert.Contains("HeyzapAds.Start", Output);
        Assert.Contains("HZBannerAd.ShowWithOptions top", Output);
        Assert.Contains("CBExternal.showInterstitial Default", Output);
        Play("tap more", "tap rate");
        Assert.Contains("OpenURL market://search?q=pub:Example+Studio", Output);
        Assert.Contains("OpenURL market://details?id=com.example.huntgame", Output);
        Play("tap play");
        Assert.Equal("LevelsScene", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectOpensSavedLevelsAndGoesBack()
    {
        // With opl 2 saved, level 3 is expected to be unlocked (white) and level 4 locked (gray),
        // so a tap on 4 must leave the scene unchanged.
        Open("LevelsScene", opl: 2);
        Assert.Equal(Color.white, Get<SpriteRenderer>("3").color);
        Assert.Equal(Color.gray, Get<SpriteRenderer>("4").color);
        Play("tap 4");
        Assert.Equal("LevelsScene", Application.loadedLevelName);
        // A press followed by a release frame: on the release frame the backdrop hides and the
        // loading object shows, and the level only loads on the next frame.
        Press("3");
        Input.release = true;
        Engine.Frame();
        Assert.False(Get("bg").activeSelf);
        Assert.True(Get("loading").activeSelf);
        Engine.Frame();
        Assert.Equal("Level 3", Application.loadedLevelName);
        Open("LevelsScene");
        Play("tap back");
        Assert.Equal("MenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void HudButtonsPauseResumeAndLeave()
    {
        Open("Level1");
        Play("tap pause");
        Assert.True(Get("pausepanel").activeSelf);
        Play("tap resume");
        Assert.False(Get("pausepanel").activeSelf);
        // Lines counts exact output lines and the output was cleared by Open, so a count of one
        // means restart reloaded Level1 exactly once.
        Play("tap pause", "tap restart");
        Assert.Equal(1, Lines("scene Level1"));
        // One kill is expected to complete Level1 after the short wait, which brings up the rate
        // and next buttons.
        GAMEStates.killedEnimies = 1;
        Play("wait 0.1", "tap rate");
        Assert.Contains("OpenURL market://details?id=com.example.game", Output);
        Play("tap next");
        Assert.Equal("Level 2", Application.loadedLevelName);
        // isfailed is called directly to reach the failed state, whose back button is expected to
        // lead to the menu.
        Get<GAMEStates>("HUD").isfailed();
        Play("tap back");
        Assert.Equal("MenuScene", Application.loadedLevelName);
        Open("Level1");
        Play("tap pause", "tap menu");
        Assert.Equal("MenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void GameStatePausesCompletesAndResets()
    {
        Open("Level 3");
        Play("tap pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(GAMEStates.ispauseActive);
        Play("tap resume");
        Assert.Equal(1f, Time.timeScale);
        // Two kills complete Level 3, and the unlock then saves 3 as the highest open level.
        GAMEStates.killedEnimies = 2;
        Play("wait 0.1");
        Assert.True(Get("completepanel").activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("opl"));
        // These statics are set by hand so that the menu tap can be shown to clear them together
        // with the kill count.
        FPSInputController.isShot = true;
        AS_Bullet.heartshot1 = 1;
        Play("tap menu");
        Assert.Equal(0, GAMEStates.killedEnimies);
        Assert.False(FPSInputController.isShot);
        Assert.Equal(0, AS_Bullet.heartshot1);
    }

    [Fact]
    public void CountdownShowsStopsWhilePausedAndFails()
    {
        Open("Level1");
        // Worked example: 75.555 less the 0.02 wait is 75.535 seconds, that is 1 minute, 15
        // seconds and 53 hundredths, so "01:15:53".
        Get<timerscript>("HUD").time = 75.555f;
        Play("wait 0.02");
        Assert.Equal("01:15:53", Get<TextMesh>("HUD").text);
        Play("tap pause");
        string paused = Get<TextMesh>("HUD").text;
        // While paused, a full second of waiting must leave the text unchanged.
        Play("wait 1");
        Assert.Equal(paused, Get<TextMesh>("HUD").text);
        Play("tap resume");
        // With 0.1 seconds left, a 0.2 wait runs the countdown out and the failed panel opens.
        Get<timerscript>("HUD").time = 0.1f;
        Play("wait 0.2");
        Assert.True(Get("failedpanel").activeSelf);
    }

    [Fact]
    public void FireSwitchGunAndZoom()
    {
        Open("Level1");
        // One shot makes one bullet and leaves Gun.k at 4, after which the camera field of view
        // toggles between 20 and 60 on each zoom tap.
        Play("tap fire");
        Assert.Equal(1, Count("Bullet(Clone)"));
        Assert.Equal(4, Gun.k);
        Assert.True(FPSInputController.isShot);
        Play("tap gunchange");
        Assert.False(Get("gun1").activeSelf);
        Assert.True(Get("gun2").activeSelf);
        Play("tap zoom");
        Assert.Equal(20f, Get<Camera>("camera").fieldOfView);
        Play("tap zoom");
        Assert.Equal(60f, Get<Camera>("camera").fieldOfView);
    }

    [Fact]
    public void ThermalViewShowsHeartsFromTwoToTenSecondsOnce()
    {
        Open("Level 3");
        // After one second the cammove object is scaled up; at 2.1 seconds the hearts show and
        // deer1 turns green; by 10.1 seconds both revert, and a second Thermal tap does not show
        // the hearts again.
        Play("tap Thermal", "wait 1");
        Assert.True(Get("cammove").transform.localScale.x > 1);
        Play("wait 1.1");
        Assert.True(Get("Heart2").activeSelf);
        Assert.Equal(Color.green, Get<Renderer>("deer1").materials[0].color);
        Assert.False(Get("cammove").activeSelf);
        Play("wait 8");
        Assert.False(Get("Heart2").activeSelf);
        Assert.Equal(Color.gray, Get<Renderer>("deer1").materials[0].color);
        Play("tap Thermal", "wait 2.1");
        Assert.False(Get("Heart2").activeSelf);
    }

    [Fact]
    public void EnemyAIWalksIdlesWithinMaxdistanceAndRunsOnceShot()
    {
        Open("Level1");
        // The deer walks at 16 seconds and stands idle by 18 at z near 13; once shot it plays
        // getHit, and three seconds later it runs, more than 4 units closer to ReachedPoint.
        Play("wait 16");
        Assert.Equal("walk", Clip("deer"));
        Play("wait 2");
        Assert.Equal("idle", Clip("deer"));
        Assert.Equal(13f, Get("deer").transform.position.z, 0.1f);
        Play("tap fire");
        Assert.Equal("getHit", Clip("deer"));
        float before = Vector3.Distance(Get("deer").transform.position, Get("ReachedPoint").transform.position);
        Play("wait 3");
        Assert.Equal("run", Clip("deer"));
        Assert.True(Vector3.Distance(Get("deer").transform.position, Get("ReachedPoint").transform.position) < before - 4);
    }

    [Fact]
    public void EnemyAILevel2RunsTwoSecondsBehind()
    {
        Open("Level 2");
        Vector3 start = Get("deer").transform.position;
        // Up to 1.9 seconds the deer has not moved at all; by 2.9 seconds it runs and has closed
        // more than 4 units on ReachedPoint.
        Play("wait 1.9");
        Assert.Equal(start, Get("deer").transform.position);
        Play("wait 1");
        Assert.Equal("run", Clip("deer"));
        Assert.True(Vector3.Distance(Get("deer").transform.position, Get("ReachedPoint").transform.position)
            < Vector3.Distance(start, Get("ReachedPoint").transform.position) - 4);
    }

    [Fact]
    public void BearIdlesThenChasesAttacksAndFailsTheMission()
    {
        Open("Level 5");
        Play("wait 0.1");
        Assert.Equal("idle", Clip("BEAR"));
        // The shot makes the bear roar; eight seconds later it attacks with a kinematic body, the
        // blood screen shows 2.1 seconds after that, and one second later the failed panel
        // replaces it.
        Play("tap fire");
        Assert.Equal("2LegsRoar", Clip("BEAR"));
        Play("wait 8");
        Assert.Equal("2LegsClawsAttackL", Clip("BEAR"));
        Assert.True(Get<Rigidbody>("BEAR").isKinematic);
        Play("wait 2.1");
        Assert.True(Get("bloodscreen").activeSelf);
        Play("wait 1");
        Assert.True(Get("failedpanel").activeSelf);
        Assert.False(Get("bloodscreen").activeSelf);

        Open("Level 5");
        // With Thermal on for 2.1 seconds a single shot is expected to kill the bear, leaving it
        // at the fixed position checked below.
        Play("tap Thermal", "wait 2.1", "tap fire", "wait 3");
        Assert.Equal("die", Clip("BEAR"));
        Assert.Equal(new Vector3(0, 1, 30), Get("BEAR").transform.position);
    }

    [Fact]
    public void BombReleasePausesTheAnimalAtMostTotalbambTimes()
    {
        var handlers = new[] { ("Level1", "deer"), ("Level 2", "deer"), ("Level 3", "deer1"), ("Level 8", "deer2"), ("Level 4", "deer"), ("Level 5", "BEAR") };
        foreach (var (scene, animal) in handlers)
        {
            Open(scene);
            // Whichever of the three AI components the animal carries is taken through the
            // null-coalescing chain.
            Behaviour ai = (Behaviour)Get<EnemyAI>(animal) ?? (Behaviour)Get<EnemyAILevel2>(animal) ?? Get<bearAIL5>(animal);
            // The AI stays on at 0.5 seconds, is off with the idle clip at 1.1 seconds, and is
            // back on by 5.1 seconds.
            Play("tap BombRelease", "wait 0.5");
            Assert.True(ai.enabled, scene);
            Play("wait 0.6");
            Assert.Equal("idle", Clip(animal));
            Assert.False(ai.enabled, scene);
            Play("wait 4");
            Assert.True(ai.enabled, scene);
            // Four releases in all leave exactly three "bomd" lines, so the fourth is not logged.
            Play("tap BombRelease", "tap BombRelease", "tap BombRelease");
            Assert.Equal(3, Lines("bomd"));
        }
    }

    [Fact]
    public void AnAnimalKilledInABombPauseStaysDeadAndCountsOnce()
    {
        // The lane command lines the player up with the animal: "wait 0" keeps the start position,
        // "tap Right" moves over.
        foreach (var (scene, animal, lane) in new[] { ("Level 3", "deer1", "wait 0"), ("Level 8", "deer2", "tap Right") })
        {
            Open(scene);
            // Four shots 0.7 seconds apart land during the bomb pause; the animal must end dead,
            // with its AI off after the pause ends and one kill counted.
            Play(lane, "tap BombRelease", "tap fire", "wait 0.7", "tap fire", "wait 0.7", "tap fire", "wait 0.7", "tap fire", "wait 4");
            Assert.Equal(1, GAMEStates.killedEnimies);
            Assert.Equal("die", Clip(animal));
            Assert.False(Get<EnemyAI>(animal).enabled, scene);
        }

        Open("Level 5");
        Play("tap BombRelease", "tap Thermal", "wait 2.1", "tap fire", "wait 4");
        Assert.Equal("die", Clip("BEAR"));
        Assert.False(Get<bearAIL5>("BEAR").enabled);
    }

    [Fact]
    public void HeartShotsKillAtOnceAndTheDoesHeartFails()
    {
        Open("Level1");
        // In Level1 a shot from the right lane is expected to log "heart" and kill the deer
        // outright.
        Play("tap Right", "tap fire", "wait 0.7");
        Assert.Contains("heart", Output);
        Assert.Equal("die", Clip("deer"));
        Assert.False(Get<EnemyAI>("deer").enabled);

        Open("Level 3");
        // A heart shot on deer1 sets heartshot1 to 1 and logs "success" twice, while the kill
        // count stays at 0.
        Play("tap Thermal", "wait 2.1", "tap fire", "wait 0.7");
        Assert.Equal(1, AS_Bullet.heartshot1);
        Assert.Equal("die", Clip("deer1"));
        Assert.Equal(2, Lines("success"));
        Assert.Equal(0, GAMEStates.killedEnimies);

        Open("Level 3");
        // The shot from the left lane opens the failed panel.
        Play("tap Left", "tap fire", "wait 0.7");
        Assert.True(Get("failedpanel").activeSelf);
    }

    [Fact]
    public void BombFliesWithItsSoundAndMakesOneBlastOnTerrain()
    {
        Open("Level1");
        Play("tap BombRelease");
        Assert.Contains("PlayOneShot fire", Output);
        // The projectile starts with a downward speed of 10; by 1.5 seconds it is gone and a
        // single blast has appeared.
        Assert.Equal(-10f, Get<Rigidbody>("projectile(Clone)").velocity.y, 3);
        Play("wait 1.5");
        Assert.Equal(1, Count("blast(Clone)"));
        Assert.Equal(0, Count("projectile(Clone)"));
    }

    [Fact]
    public void LeftAndRightTapsMoveThePlayer()
    {
        Open("Level1");
        // Each side tap moves the player 4 units on x: right to 4, then two lefts to -4.
        Play("tap Right");
        Assert.Equal(4f, Get("Player").transform.position.x, 3);
        Play("tap Left", "tap Left");
        Assert.Equal(-4f, Get("Player").transform.position.x, 3);
    }

    [Fact]
    public void SpawnerMakesOneEnemyEveryDelayUpToAHundred()
    {
        Open("Level 4");
        // One enemy exists right after load and the next appears between 9.9 and 10.1 seconds;
        // with no delay and num at 98, only two more appear, for four in all.
        Assert.Equal(1, Count("enemy(Clone)"));
        Play("wait 9.9");
        Assert.Equal(1, Count("enemy(Clone)"));
        Play("wait 0.2");
        Assert.Equal(2, Count("enemy(Clone)"));
        var spawner = Get<instantiate>("spawner");
        spawner.nextenemyinsdelay = 0;
        spawner.num = 98;
        Play("wait 10");
        Assert.Equal(4, Count("enemy(Clone)"));
    }

    [Fact]
    public void MoversTurnAtBondAndJumpPastTheBondWall()
    {
        Open("Level 4");
        Play("wait 2");
        Transform mover = Get("mover").transform;
        // After two seconds the mover has turned to face negative z and lies between z 40 and
        // 46.6, while mover1 is already past z 300.
        Assert.True(mover.forward.z < -0.99f);
        Assert.InRange(mover.position.z, 40f, 46.6f);
        Assert.True(Get("mover1").transform.position.z > 300);
    }

    [Fact]
    public void DieKeyScaleRestoreAndZoomingLog()
    {
        Open("Level1");
        // Holding P for one frame kills the deer; cahngescale then sets cammove back to unit
        // scale, and zooming logs its marker line.
        Input.key = KeyCode.P;
        Engine.Frame();
        Assert.Equal("die", Clip("deer"));
        Play("tap Thermal", "wait 1");
        Get<camopos>("cammove").cahngescale();
        Assert.Equal(Vector3.one, Get("cammove").transform.localScale);
        Get<switchgun>("switchgun").zooming();
        Assert.Contains("zzzzzzzzzzzzzzzzz", Output);
    }
}
