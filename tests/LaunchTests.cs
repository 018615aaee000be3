using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
    [Fact]
    public void ShowsSavedScoreAndBalanceThenTheIntroEndsInFlight()
    {
        PlayerPrefs.SetInt("highScoreText", 42);
        PlayerPrefs.SetInt("myCurrentPoints", 300);
        Host.start();
        Assert.Equal("High Score 42 m", game.highScoreText.text);
        Assert.Equal("300", game.pointsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Falcon"));

        run("wait 10");
        Assert.True(game.isGameOn);
        Assert.True(PlayerFlightControl.instance.enabled);
        Assert.Equal(1, game.gamePlayButtons[1].transform.localScale.x);
    }
}
