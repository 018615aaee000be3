/*
 * Checks launch and scene reloads: saved score and balance appear at once, the intro hands over to
 * a live flight after ten seconds, and the update prompt shows once per install, only online with
 * differing versions.
 */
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
        // After the first launch the first craft counts as owned.
        Assert.Equal(1, PlayerPrefs.GetInt("Falcon"));

        run("wait 10");
        Assert.True(game.isGameOn);
        Assert.True(PlayerFlightControl.instance.enabled);
        Assert.Equal(1, game.gamePlayButtons[1].transform.localScale.x);
    }

    [Fact]
    public void LoadingTheSceneAgainKeepsTheSavedValuesAndReplaysTheIntro()
    {
        PlayerPrefs.SetInt("highScoreText", 42);
        Host.start();
        run("wait 10");
        var before = game;
        game.loadNextScene(Scene.name);
        run("wait 0.1");
        // Reloading gives a new game instance but the same saved best, and replays the intro from
        // the start.
        Assert.NotSame(before, game);
        Assert.Equal("High Score 42 m", game.highScoreText.text);
        Assert.False(game.isGameOn);
        run("wait 10");
        Assert.True(game.isGameOn);
    }

    [Fact]
    public void TheUpdatePromptShowsOncePerInstallWhenTheVersionsDiffer()
    {
        Host.start();
        run("wait 1");
        Assert.True(game.UpdatePanel.activeSelf);
        game.loadNextScene(Scene.name);
        run("wait 1");
        Assert.False(game.UpdatePanel.activeSelf);
    }

    [Fact]
    public void NoUpdatePromptWhenTheVersionsMatchOrOffline()
    {
        // With version 1.1 no prompt is expected, so the test treats that version as matching.
        Application.version = "1.1";
        Host.start();
        run("wait 1");
        Assert.False(game.UpdatePanel.activeSelf);

        Application.version = "1.0";
        run("offline");
        game.loadNextScene(Scene.name);
        run("wait 1");
        Assert.False(game.UpdatePanel.activeSelf);
        // Offline, the check is not recorded either.
        Assert.Equal(0, PlayerPrefs.GetInt("checkUpdate"));
    }

    [Fact]
    public void BackClosesTheDialog()
    {
        Host.start();
        run("wait 1", "close Update Dialog");
        Assert.False(game.UpdatePanel.activeSelf);
    }
}
