/*
 * Covers the main menu scene, where every test starts from Game.Start with a fresh prefs file.
 * Commands click buttons by label, and the checks read MainMenu1's statics, the Chartboost caching
 * calls on CBExternal, the state of named objects, and the labels drawn in the last repaint or
 * printed to the console. Several screens page through views that wrap at both ends, and volumes
 * and the shown diamond balance change only after a frame has run, which is why some tests add
 * "wait 0.02".
 */
using ChartboostSDK;
using Xunit;

/// <summary>The main menu scene (jobs 1 to 10), played through the player.</summary>
public class MenuTests
{
    [Fact]
    public void StartReadsTheSaveCachesAdsAndDrawsTheMenu()
    {
        // Start loads the three saved counters into MainMenu1 and caches both an interstitial and
        // a more-games page before anything is clicked.
        Player player = Game.Start(Game.NewPrefs("Levels=3", "UsedDiamonds=1", "BoughtDiamonds=2"));
        Assert.Equal(3, MainMenu1.unlocklevel);
        Assert.Equal(1, MainMenu1.UsedDiamonds);
        Assert.Equal(2, MainMenu1.BoughtDiamonds);
        Assert.True(CBExternal.hasInterstitial(CBLocation.Default));
        Assert.True(CBExternal.hasMoreApps(CBLocation.Default));
        // Every one of these labels must appear in the first repaint; the assert message names any
        // that is missing.
        foreach (string drawn in new[] { "MainMenuBack", "ButtPlay", "ButtOptions", "ButtHelp", "StoreButt", "ExitButt", "MoreGames", "FB", "Twitter", "Google", "AawazSettings" })
        {
            Assert.True(player.Drew(drawn), drawn);
        }
    }

    [Fact]
    public void MoreGamesShowsTheCachedPageElseAsksForOne()
    {
        Player player = Game.Start(Game.NewPrefs());
        // The first click shows the more-games page cached at start, which uses it up.
        player.Play("click MoreGames");
        Assert.Contains("ad: Chartboost more-games page shown at Default", Game.Printed.ToString());
        Assert.False(CBExternal.hasMoreApps(CBLocation.Default));
        // With nothing cached, the second click caches a new page instead of showing one, so only
        // one "shown" line is printed.
        player.Play("click MoreGames");
        Assert.True(CBExternal.hasMoreApps(CBLocation.Default));
        Assert.Single(Game.Printed.ToString().Split('\n'), line => line.Contains("more-games page shown"));
    }

    [Fact]
    public void LevelGridPagesAndOpensOnlyUnlockedTiles()
    {
        Player player = Game.Start(Game.NewPrefs("Levels=12"));
        // PreviousScreeno here leads to the first grid page, which draws the balance " X 22" for
        // Levels=12.
        player.Play("click ButtPlay", "click PreviousScreeno");
        Assert.True(player.Drew("SelectionMenu1"));
        Assert.True(player.Drew(" X 22"));
        Assert.True(player.Drew("Level10t"));
        // Next twice then back once lands on page 2, where level 12 is the last tile drawn with
        // the t label.
        player.Play("click NextScreen", "click NextScreen", "click PreviousScreen");
        Assert.True(player.Drew("SelectionMenu2"));
        Assert.True(player.Drew("Level12t"));
        Assert.False(player.Drew("Level13t"));
        // Clicking a tile with the f label loads no scene.
        player.Play("click Level2f");
        Assert.Equal("MainMenu", player.engine.loadedLevelName);
        // NextScreeno on page 5 steps to page 6.
        player.Play("click NextScreen", "click NextScreen", "click NextScreen", "click NextScreen", "click NextScreeno");
        Assert.True(player.Drew("SelectionMenu6"));
        // Opening tile 12 stores 12 in LoadLevel.Level and loads Scene12.
        player.Play("click PreviousScreen", "click PreviousScreen", "click PreviousScreen", "click PreviousScreen", "click Level12t");
        Assert.Equal("Scene12", player.engine.loadedLevelName);
        Assert.Equal(12, LoadLevel.Level);
    }

    [Fact]
    public void CharacterPagesWrapAndShowBackOnlyWhenOpen()
    {
        Player player = Game.Start(Game.NewPrefs("Levels=11"));
        player.Play("click ButtOptions");
        Assert.Equal("DisplayNinja", player.Find("Displayz").renderer.material.name);
        // With Levels=11 the second character is open and the third is not.
        player.Play("click NextScreenB");
        Assert.Equal("DisplayRobot", player.Find("Displayz").renderer.material.name);
        Assert.True(player.Drew("Back"));
        // Material names ending in L go with pages that draw no Back.
        player.Play("click NextScreenB");
        Assert.Equal("DisplayZombieL", player.Find("Displayz").renderer.material.name);
        Assert.Equal("InfoZomie", player.Find("DisplayInfo").renderer.material.name);
        Assert.False(player.Drew("Back"));
        // Three steps back from page 3 wrap to the seventh page, and one step on wraps to the
        // first; Escape then returns to menu state 1.
        player.Play("click PreviousScreenB", "click PreviousScreenB", "click PreviousScreenB");
        Assert.Equal(7, MainMenu1.NinSelect);
        Assert.Equal("DisplayDiscoL", player.Find("Displayz").renderer.material.name);
        player.Play("click NextScreenB", "esc");
        Assert.Equal(1, MainMenu1.NinSelect);
        Assert.Equal(1, MainMenu1.State);
        Assert.True(player.Drew("MainMenuBack"));
    }

    [Fact]
    public void BuyingARingSpendsDiamondsAndRecordsIt()
    {
        Player player = Game.Start(Game.NewPrefs("Levels=20"));
        // With Levels=20 the balance is 30, the ice ring's price.
        player.Play("click ButtOptions", "click RingSelectQ");
        Assert.Equal("NormalRing", player.Find("Displayz").renderer.material.name);
        player.Play("click NextScreenB");
        Assert.Equal("IceRing", player.Find("Displayz").renderer.material.name);
        // Buying records the spend at once, but the drawn balance shows the old 30 until the next
        // frame draws 0.
        player.Play("click QWE");
        Assert.Equal(30, MainMenu1.UsedDiamonds);
        Assert.True(MainMenu1.BoughtDiamondsIce);
        Assert.True(player.Drew(" X 30"));
        player.Play("wait 0.02");
        Assert.True(player.Drew(" X 0"));
        // RingIce is saved as 1, so the purchase outlives the run.
        Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("RingIce"));
        Assert.True(player.Drew("Back"));
        // The rubber ring page draws no QWE while the balance is 0.
        player.Play("click NextScreenB");
        Assert.Equal("RubberRing", player.Find("Displayz").renderer.material.name);
        Assert.False(player.Drew("QWE"));
    }

    [Fact]
    public void HelpPagesWrapBothWaysAndBackReturns()
    {
        Player player = Game.Start(Game.NewPrefs());
        // Going back from the first help page wraps to the third, and two steps forward wrap to 1
        // and then 2.
        player.Play("click ButtHelp", "click PreviousScreenB");
        Assert.True(player.Drew("HelpBack3"));
        player.Play("click NextScreenB", "click NextScreenB");
        Assert.True(player.Drew("HelpBack2"));
        player.Play("click Back");
        Assert.Equal(1, MainMenu1.State);
    }

    [Fact]
    public void StorePanelOpensWithPricesAndBackClosesIt()
    {
        Player player = Game.Start(Game.NewPrefs());
        // While open, the store replaces the menu buttons.
        player.Play("click StoreButt");
        Assert.True(player.Drew("StoreBack"));
        Assert.True(player.Drew("Price3"));
        Assert.False(player.Drew("ButtPlay"));
        player.Play("click Back");
        Assert.False(player.Drew("StoreBack"));
        Assert.True(player.Drew("ButtPlay"));
    }

    [Fact]
    public void ExitDialogOpensFromButtonOrEscapeAndYesQuits()
    {
        Player player = Game.Start(Game.NewPrefs());
        // The exit button both opens the dialog and shows the more-games page.
        player.Play("click ExitButt");
        Assert.True(player.Drew("Exitt"));
        Assert.Contains("more-games page shown", Game.Printed.ToString());
        player.Play("click no");
        Assert.False(player.Drew("Exitt"));
        // Escape reopens the dialog, and by then a more-games page is cached again.
        player.Play("esc");
        Assert.True(player.Drew("Exitt"));
        Assert.True(CBExternal.hasMoreApps(CBLocation.Default));
        player.Play("esc");
        Assert.False(player.Drew("Exitt"));
        // Escape from another menu screen returns to state 1 instead of opening the dialog.
        player.Play("click ButtHelp", "esc");
        Assert.Equal(1, MainMenu1.State);
        Assert.False(player.Drew("Exitt"));
        // YES sets the engine's quit flag.
        player.Play("esc", "click yes");
        Assert.True(player.engine.quit);
    }

    [Fact]
    public void SoundAndMusicTogglesSetTheVolumes()
    {
        Player player = Game.Start(Game.NewPrefs());
        // SoundOn drives the Menu source to 0 and SoundOff to 1; volumes apply on the next frame,
        // hence the waits.
        player.Play("click AawazSettings", "click SoundOn", "wait 0.02");
        Assert.Equal(0, player.Find("Menu").GetComponent<UnityEngine.AudioSource>().volume);
        player.Play("click SoundOff", "wait 0.02");
        Assert.Equal(1, player.Find("Menu").GetComponent<UnityEngine.AudioSource>().volume);
        // MusicOn zeroes both the music slider value and the Music source.
        player.Play("click MusicOn", "wait 0.02");
        Assert.Equal(0, MainMenu1.hSliderValueM);
        Assert.Equal(0, player.Find("Music").GetComponent<UnityEngine.AudioSource>().volume);
    }

    [Fact]
    public void SocialButtonsOpenTheirAddresses()
    {
        Player player = Game.Start(Game.NewPrefs());
        // Each social button prints an "open URL" line, and the checks accept them in any order.
        player.Play("click FB", "click Twitter", "click Google");
        string printed = Game.Printed.ToString();
        Assert.Contains("open URL https://www.facebook.com/samplegamestudio", printed);
        Assert.Contains("open URL https://twitter.com/samplegamestudio", printed);
        Assert.Contains("open URL https://plus.google.com/000000000000000000000/about", printed);
    }
}
