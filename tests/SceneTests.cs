/*
 * Starts the splash and ad demo scenes directly and checks what they draw and print.
 */
using Xunit;

/// <summary>The splash and ad demo scenes (jobs 20 and 21), played through the player.</summary>
public class SceneTests
{
    [Fact]
    public void SplashFillsTheScreen()
    {
        Player player = Game.Start(Game.NewPrefs(), "Splash");
        // The splash is the only thing drawn, sized 800 by 480.
        UnityEngine.Drawn splash = Assert.Single(player.engine.drawn);
        Assert.Equal("SplashScreen", splash.label);
        Assert.Equal(800, splash.rect.width);
        Assert.Equal(480, splash.rect.height);
    }

    [Fact]
    public void AdDemoButtonsShowEachNetworksAd()
    {
        Player player = Game.Start(Game.NewPrefs(), "MyDemo");
        // Four clicks print only three lines: the last button prints nothing.
        player.Play("click Chartboost", "click Heyzap", "click Adcolony", "click Tapdaq");
        Assert.Equal(new[] {
            "ad: Chartboost interstitial shown at Default",
            "ad: Heyzap interstitial shown at default",
            "ad: AdColony video shown in zone YOUR_ADCOLONY_ZONE_ID_1" },
            Game.Printed.ToString().TrimEnd().Split('\n'));
    }
}
