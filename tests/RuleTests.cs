/*
 * Checks the conditions that menu and level behaviour rests on: the level count that opens a
 * character, the diamond balance and ring prices, the rings' protection against traps, the skip
 * threshold, progress that only rises, one button per click, and ad caching after deaths. Each
 * test starts a fresh run, usually from the main menu so the menu's Start reads the save, and
 * drives the player by command before checking statics, saved prefs, materials and drawn labels.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on, played through the player.</summary>
public class RuleTests
{
    /// <summary>
    /// Opens the character screen and steps to its second page, with the given saved level count.
    /// </summary>
    private static Player StartWithRobot(string levels)
    {
        Player player = Game.Start(Game.NewPrefs("Levels=" + levels));
        player.Play("click ButtOptions", "click NextScreenB");
        return player;
    }

    [Fact]
    public void TenLevelsKeepTheSecondCharacterLockedAndElevenOpenIt()
    {
        Player player = StartWithRobot("10");
        Assert.Equal("DisplayRobotL", player.Find("Displayz").renderer.material.name);
        // The locked character can be on screen when play starts, yet the ball keeps the first
        // character's material; the level's first frame must run before the material is read.
        player.Play("esc", "click ButtPlay", "click Level1t", "wait 0.02");
        Assert.Equal("Ninja", player.Find("Ninja").renderer.material.name);
        player = StartWithRobot("11");
        Assert.Equal("DisplayRobot", player.Find("Displayz").renderer.material.name);
        player.Play("esc", "click ButtPlay", "click Level1t", "wait 0.02");
        Assert.Equal("Robot", player.Find("Ninja").renderer.material.name);
    }

    [Fact]
    public void BalanceCountsBoughtDiamondsAndTheRubberRingCostsForty()
    {
        Player player = Game.Start(Game.NewPrefs("Levels=5", "BoughtDiamonds=40", "UsedDiamonds=15"));
        // With 40 bought and 15 used the shown balance is 40, and one step back from the first
        // ring page wraps to the rubber ring.
        player.Play("click ButtOptions", "click RingSelectQ", "click PreviousScreenB");
        Assert.True(player.Drew(" X 40"));
        // Buying spends all 40: UsedDiamonds goes from 15 to 55 and the balance to 0.
        player.Play("click QWE", "wait 0.02");
        Assert.Equal(55, MainMenu1.UsedDiamonds);
        Assert.True(MainMenu1.BoughtDiamondsRubber);
        Assert.Equal(1, PlayerPrefs.GetInt("RingRubber"));
        Assert.True(player.Drew(" X 0"));
    }

    [Fact]
    public void BoughtRingShowsOnTheBallOnItsPage()
    {
        Player player = Game.Start(Game.NewPrefs("RingIce=1"));
        // With RingIce already saved, choosing ring page two puts an active ring with the Ice
        // material on the ball.
        player.Play("click ButtOptions", "click RingSelectQ", "click NextScreenB", "esc", "click ButtPlay", "click Level1t", "wait 0.02");
        Assert.True(player.Find("Ring").activeSelf);
        Assert.Equal("Ice", player.Find("Ring").renderer.material.name);
    }

    [Fact]
    public void SkipBelowTenDiamondsOffersOnlyBack()
    {
        Player player = Game.Start(Game.NewPrefs("UsedDiamonds=1"));
        // With too small a balance the skip screen draws only Back, which returns to the pause
        // menu without spending.
        player.Play("click ButtPlay", "click Level1t", "esc", "click skip");
        Assert.True(player.Drew("skip menu 2"));
        Assert.False(player.Drew("YES"));
        player.Play("click Back");
        Assert.True(player.Drew("ButtResume"));
        Assert.Equal(1, MainMenu1.UsedDiamonds);
    }

    [Fact]
    public void FireSparesRingPageTwoAndElectricitySparesPageThree()
    {
        Player player = Game.Start(Game.NewPrefs());
        player.Play("click ButtOptions", "click RingSelectQ", "click NextScreenB", "esc", "click ButtPlay", "click Level1t");
        // Ring page two is chosen with nothing bought; a live fire trap then leaves the coin in
        // place, while electricity still resets.
        player.Play("touch Coin1", "wait 2.5", "touch FireTrap");
        Assert.Equal(1, Coins.Coin);
        player.Play("touch ElectricTrap");
        Assert.Equal(1, Pause.ChartTime);
        // The ring choice survives the trip to the menu, so one NextScreenB reaches page three,
        // which spares electricity but not fire.
        player.Play("esc", "click ButtMainMenu", "click Back", "click ButtOptions", "click RingSelectQ", "click NextScreenB", "esc", "click ButtPlay", "click Level1t");
        Assert.Equal(3, MainMenu1.RingTypes);
        player.Play("wait 2.5", "touch ElectricTrap");
        Assert.Equal(1, Pause.ChartTime);
        player.Play("touch FireTrap");
        Assert.Equal(2, Pause.ChartTime);
    }

    [Fact]
    public void ProgressIsNeverLowered()
    {
        Player player = Game.Start(Game.NewPrefs("Levels=5"));
        // With five levels open, finishing or skipping level 1 leaves unlocklevel at 5, though the
        // skip still loads Scene2.
        player.Play("click ButtPlay", "click Level1t", "touch End");
        Assert.Equal(5, MainMenu1.unlocklevel);
        player.Play("click ReloadLevel", "esc", "click skip", "click YES");
        Assert.Equal(5, MainMenu1.unlocklevel);
        Assert.Equal("Scene2", player.engine.loadedLevelName);
    }

    [Fact]
    public void AClickFiresOnlyTheFirstButtonUnderIt()
    {
        Player player = Game.Start(Game.NewPrefs());
        // A second click on the same toggle closes the sound panel again.
        player.Play("click AawazSettings");
        Assert.True(player.Drew("SoundOn"));
        player.Play("click AawazSettings");
        Assert.False(player.Drew("SoundOn"));
    }

    [Fact]
    public void FifthDeathCachesAnAdInItsLastFrameAndTheReloadedLevelRuns()
    {
        // Starting straight in Scene1, five thorn deaths cache an interstitial in the frame of the
        // fifth, reset the counter and leave time running, while nothing is shown.
        Player player = Game.Start(Game.NewPrefs(), "Scene1");
        player.Play("touch Thorn", "touch Thorn", "touch Thorn", "touch Thorn", "touch Thorn");
        Assert.True(CBExternal.hasInterstitial(CBLocation.Default));
        Assert.Equal(0, Pause.ChartTime);
        Assert.False(Pause.Paused);
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain("Chartboost", Game.Printed.ToString());
    }
}
