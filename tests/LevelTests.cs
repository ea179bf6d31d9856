/*
 * Plays each level scenario through Game.Start, which resets every static and loads a fresh prefs
 * file, then drives the player with text commands and checks component state, statics such as
 * Coins.Coin, Pause.ChartTime and MainMenu1.unlocklevel, and what was drawn or printed. Most tests
 * begin in the main menu and open level one through StartLevelOne, so the menu's own Start runs
 * first and the level sees the statics and PlayerPrefs it set. Tests that need more progress pass
 * saved lines such as Levels=60, and one test starts a second run from the same prefs file to
 * check what the first wrote.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>The level scenes (jobs 11 to 19), played through the player.</summary>
public class LevelTests
{
    /// <summary>
    /// Goes through the menu rather than starting in Scene1, so the level sees whatever the menu
    /// read from the save; saved holds "key=value" lines.
    /// </summary>
    private static Player StartLevelOne(params string[] saved)
    {
        Player player = Game.Start(Game.NewPrefs(saved));
        player.Play("click ButtPlay", "click Level1t");
        return player;
    }

    [Fact]
    public void TiltPushesTheBallUnlessPaused()
    {
        Player player = StartLevelOne();
        player.Play("tilt 0.5 -0.2");
        Vector3 force = player.Find("Ninja").GetComponent<Rigidbody>().force;
        // The asserted force is eight times each tilt axis: 0.5 × 8 = 4 and -0.2 × 8 = -1.6,
        // compared to four decimal places.
        Assert.Equal(4f, force.x, 4);
        Assert.Equal(-1.6f, force.y, 4);
        Assert.Equal("Ninja", player.Find("Ninja").renderer.material.name);
        Assert.False(player.Find("Ring").activeSelf);
        // Escape pauses, and a tilt while paused must leave no sideways force.
        player.Play("esc", "tilt 0.3 0.3");
        Assert.Equal(0f, player.Find("Ninja").GetComponent<Rigidbody>().force.x);
    }

    [Fact]
    public void ThreeCoinsOpenThePortal()
    {
        Player player = StartLevelOne();
        // Each coin touched is counted and removed from the scene, and the closed portal stays up
        // until the third coin swaps it for the open one.
        player.Play("touch Coin1", "touch Coin2");
        Assert.Equal(2, Coins.Coin);
        Assert.DoesNotContain(player.engine.objects, gameObject => gameObject.name == "Coin1");
        Assert.True(player.Find("PortalClose").activeSelf);
        player.Play("touch Coin3");
        Assert.False(player.Find("PortalClose").activeSelf);
        Assert.True(player.Find("PortalOpne").activeSelf);
    }

    [Fact]
    public void LevelEndScoresUnlocksAndOffersNextReloadAndMenu()
    {
        Player player = StartLevelOne();
        // 10.04 s of play: the level's first frame and the frame of the Escape that pauses count.
        player.Play("wait 4", "esc", "wait 10", "esc", "wait 6", "touch End");
        // Reaching End stops time and shows the score, and the ten seconds spent paused must not
        // count toward it.
        Assert.Equal(0, Time.timeScale);
        Assert.True(player.Drew("YOURSCORE: 199"));
        // unlocklevel and the saved Levels value move to 2 together.
        Assert.Equal(2, MainMenu1.unlocklevel);
        Assert.Equal(2, PlayerPrefs.GetInt("Levels"));
        // Next loads the following scene and puts time back to 1.
        player.Play("click Next");
        Assert.Equal("Scene2", player.engine.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        // Finishing level 2 raises unlocklevel to 3 even though ReloadLevel stays on Scene2.
        player.Play("touch End", "click ReloadLevel");
        Assert.Equal("Scene2", player.engine.loadedLevelName);
        Assert.Equal(3, MainMenu1.unlocklevel);
        player.Play("touch End", "click MainMenu");
        Assert.Equal("MainMenu", player.engine.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void NextAfterTheLastLevelGoesToTheMainMenu()
    {
        Player player = Game.Start(Game.NewPrefs("Levels=60"));
        // Five NextScreen clicks move the grid from page 1 to page 6, where the Level60t tile is.
        player.Play("click ButtPlay", "click NextScreen", "click NextScreen", "click NextScreen", "click NextScreen", "click NextScreen");
        player.Play("click Level60t", "touch End", "click Next");
        // With no level after 60, Next falls back to the main menu, while finishing still raises
        // unlocklevel to 61.
        Assert.Equal("MainMenu", player.engine.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(61, MainMenu1.unlocklevel);
    }

    [Fact]
    public void HazardsResetTheLevelAndTrapsSwitch()
    {
        Player player = StartLevelOne();
        // Both traps start switched off, so touching them now kills nothing and the hazard count
        // stays 0.
        player.Play("touch FireTrap", "touch ElectricTrap");
        Assert.Equal(0, Pause.ChartTime);
        // After 2.5 s both traps are live and the axe swings; 3 s later the fire is off and the
        // axe at state 0, and 5 s after that it is back at 1.
        player.Play("wait 2.5");
        // One switch per trap and one swing run at a time, beside the menu music's wait.
        Assert.Equal(4, player.engine.coroutines);
        Assert.True(player.Find("Fire").activeSelf);
        Assert.True(player.Find("ElecTT").activeSelf);
        Assert.Equal(1, player.Find("Axe").GetComponent<Animator>().GetInteger("State"));
        player.Play("wait 3");
        Assert.False(player.Find("Fire").activeSelf);
        Assert.Equal(0, player.Find("Axe").GetComponent<Animator>().GetInteger("State"));
        player.Play("wait 5");
        Assert.Equal(1, player.Find("Axe").GetComponent<Animator>().GetInteger("State"));
        // A thorn resets the level: the coin taken just before is lost and Coin1 returns.
        player.Play("touch Coin1", "touch Thorn");
        Assert.Equal(0, Coins.Coin);
        Assert.Equal(1, Pause.ChartTime);
        Assert.NotNull(player.Find("Coin1"));
        player.Play("touch Axe");
        Assert.Equal(2, Pause.ChartTime);
        // Waiting 2.5 s after each reset brings the trap to a live phase before it is touched.
        player.Play("wait 2.5", "touch FireTrap");
        Assert.Equal(3, Pause.ChartTime);
        player.Play("wait 2.5", "touch ElectricTrap");
        // The count reaches 4 here; RuleTests shows a fifth death resetting it to 0 and caching an
        // ad.
        Assert.Equal(4, Pause.ChartTime);
    }

    [Fact]
    public void PauseMenuResumesRestartsAndLeaves()
    {
        Player player = StartLevelOne();
        // Pausing from the button stops time, shows an interstitial and silences the camera's
        // audio source.
        player.Play("touch Coin1", "click ButtPause");
        Assert.True(Pause.Paused);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("ad: Heyzap interstitial shown at default", Game.Printed.ToString());
        Assert.False(player.Find("Camera").GetComponent<AudioSource>().isPlaying);
        Assert.True(player.Drew("x 10"));
        player.Play("click ButtResume");
        Assert.False(Pause.Paused);
        Assert.Equal(1, Time.timeScale);
        // Escape toggles the pause both ways.
        player.Play("esc");
        Assert.True(Pause.Paused);
        player.Play("esc");
        Assert.False(Pause.Paused);
        // Restarting from the pause menu must also put time back to 1, since pausing set it to 0.
        player.Play("esc", "click ButtRestart");
        Assert.Equal(0, Coins.Coin);
        Assert.NotNull(player.Find("Coin1"));
        Assert.Equal(1, Time.timeScale);
        // Leaving for the menu clears the coin count as well.
        player.Play("touch Coin1", "esc", "click ButtMainMenu");
        Assert.Equal(0, Coins.Coin);
        Assert.Equal("MainMenu", player.engine.loadedLevelName);
    }

    [Fact]
    public void SkipSpendsElevenAndLoadsTheNextLevel()
    {
        Player player = StartLevelOne();
        // Skip opens a confirmation; YES spends 11 diamonds, unlocks the next level and loads it.
        player.Play("esc", "click skip");
        Assert.True(player.Drew("skip menu"));
        player.Play("click YES");
        Assert.Equal(11, MainMenu1.UsedDiamonds);
        Assert.Equal(2, MainMenu1.unlocklevel);
        Assert.Equal("Scene2", player.engine.loadedLevelName);
        // A second run starts straight in Scene60 with 60 levels open, and skipping the last level
        // returns to the menu with normal time.
        player = Game.Start(Game.NewPrefs("Levels=60"), "Scene60");
        player.Play("esc", "click skip", "click YES");
        Assert.Equal("MainMenu", player.engine.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FifthLevelEndShowsTheCachedInterstitialWithoutPausing()
    {
        Player player = StartLevelOne();
        // Four level ends, each followed by a reload, must not show the Chartboost ad; the fifth
        // shows the one cached at start, and a new one is cached afterwards.
        player.Play("touch End", "click ReloadLevel", "touch End", "click ReloadLevel", "touch End", "click ReloadLevel", "touch End", "click ReloadLevel");
        Assert.DoesNotContain("Chartboost interstitial", Game.Printed.ToString());
        player.Play("touch End");
        Assert.Contains("ad: Chartboost interstitial shown at Default", Game.Printed.ToString());
        Assert.True(CBExternal.hasInterstitial(CBLocation.Default));
        // Showing that ad resets the end counter, and unlike the pause ad it leaves the game
        // unpaused with the end panel's Next still drawn.
        Assert.Equal(0, Pause.ChartTime);
        Assert.False(Pause.Paused);
        Assert.True(player.Drew("Next"));
    }

    [Fact]
    public void ProgressDiamondsAndRingsSurviveARestart()
    {
        // Both runs share this prefs file, so the second run sees only what the first saved.
        string prefs = Game.NewPrefs("Levels=20", "BoughtDiamonds=5");
        Player player = Game.Start(prefs);
        // Buys the ice ring for 30 diamonds and leaves options, then finishes level 20.
        player.Play("click ButtOptions", "click RingSelectQ", "click NextScreenB", "click QWE", "esc");
        player.Play("click ButtPlay", "click NextScreen", "click Level20t", "touch End");
        // Start resets every static, so these values can only come back from the saved file.
        player = Game.Start(prefs);
        Assert.Equal(21, MainMenu1.unlocklevel);
        Assert.Equal(30, MainMenu1.UsedDiamonds);
        Assert.Equal(5, MainMenu1.BoughtDiamonds);
        Assert.True(MainMenu1.BoughtDiamondsIce);
        // RingIce is read only after one frame has run, as in the menu's buying test.
        player.Play("wait 0.02");
        Assert.Equal(1, PlayerPrefs.GetInt("RingIce"));
    }

    [Fact]
    public void MusicStartsAfter28SecondsKeepsPlayingAndFollowsTheSetting()
    {
        Player player = Game.Start(Game.NewPrefs());
        // Music stays silent through 27.9 s, is playing by 28.1 s and keeps playing into the
        // level.
        player.Play("click AawazSettings", "click MusicOn", "wait 27.9");
        Assert.False(player.Find("Music").GetComponent<AudioSource>().isPlaying);
        player.Play("wait 0.2", "click ButtPlay", "click Level1t");
        Assert.True(player.Find("Music").GetComponent<AudioSource>().isPlaying);
        // After MusicOn, this source and the level's music and camera sources all read a volume of
        // 0.
        Assert.Equal(0, player.Find("Music").GetComponent<AudioSource>().volume);
        Assert.Equal(0, player.Find("LevelMusic").GetComponent<AudioSource>().volume);
        Assert.Equal(0, player.Find("Camera").GetComponent<AudioSource>().volume);
    }
}
