/*
 * Checks the rules the game rests on: hit counters per enemy class, the saved unlock bound, the
 * five-shot magazine and button tinting. Each test starts from Game.Open, so shared statics such
 * as the hit counters and kill count begin cleared.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>The rules that the game rests on.</summary>
public class RuleTests
{
    [Fact]
    public void TwoHitsAreSharedWithinAClassAndNotAcrossClasses()
    {
        // In Level 3 the two animals use different classes, so one hit each leaves both counters
        // at 1 and nothing dies.
        Open("Level 3");
        Play("tap fire", "wait 0.7", "tap Right", "tap fire", "wait 0.7");
        Assert.Equal(1, oncllisn1.num);
        Assert.Equal(1, oncllisn2.num);
        Assert.Equal(0, GAMEStates.killedEnimies);

        Open("Level 4");
        // In Level 4 two hits of one class kill deer and count one kill, deer1 survives, and
        // oncllisn1.num ends at 0.
        Play("tap fire", "wait 0.7", "tap Right", "tap fire", "wait 0.7");
        Assert.Equal("die", Clip("deer"));
        Assert.NotEqual("die", Clip("deer1"));
        Assert.Equal(1, GAMEStates.killedEnimies);
        Assert.Equal(0, oncllisn1.num);
    }

    [Fact]
    public void UnlockNeverLowersNorPassesTheLastLevel()
    {
        // Finishing the last level with 9 saved keeps 9, and finishing Level 2 with 5 saved does
        // not lower it.
        Open("Level 10", opl: 9);
        GAMEStates.killedEnimies = 1;
        Play("wait 0.1");
        Assert.True(Get("completepanel").activeSelf);
        Assert.Equal(9, PlayerPrefs.GetInt("opl"));

        Open("Level 2", opl: 5);
        GAMEStates.killedEnimies = 1;
        Play("wait 0.1");
        Assert.Equal(5, PlayerPrefs.GetInt("opl"));
    }

    [Fact]
    public void FiveShotsDisableTheGunUntilReload()
    {
        Open("Level1");
        // Six taps make only five bullets and disable gun1; after Reload, Gun.k is 5 and one more
        // shot gives a sixth bullet with Gun.j at 1.
        Play("tap fire", "tap fire", "tap fire", "tap fire", "tap fire", "tap fire");
        Assert.Equal(5, Count("Bullet(Clone)"));
        Assert.False(Get<Gun>("gun1").enabled);
        Play("tap Reload");
        Assert.Equal(5, Gun.k);
        Play("tap fire");
        Assert.Equal(6, Count("Bullet(Clone)"));
        Assert.Equal(1, Gun.j);
    }

    [Fact]
    public void PressTintsGrayAndReleaseRestoresWhite()
    {
        foreach (var (scene, button) in new[] { ("MenuScene", "more"), ("LevelsScene", "back"), ("Level1", "pause") })
        {
            Open(scene);
            // In each scene the pressed button turns gray and the release frame turns it white
            // again.
            Press(button);
            Assert.Equal(Color.gray, Get<SpriteRenderer>(button).color);
            Input.release = true;
            Engine.Frame();
            Assert.Equal(Color.white, Get<SpriteRenderer>(button).color);
        }
    }
}
