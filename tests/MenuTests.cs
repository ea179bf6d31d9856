using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayOpensTheGridAndTheFirstTileLoadsLevelOne()
    {
        Player player = Game.Start(Game.NewPrefs());
        string shown = player.Run("click ButtPlay", "click Level1t");
        Assert.StartsWith("scene Scene1", shown);
        Assert.Equal(1, LoadLevel.Level);
    }
}
