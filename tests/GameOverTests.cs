/*
 * Checks how a run ends: a crash online opens the second-chance dialog with a countdown, while
 * offline or after one second chance it opens the results. Each test begins with startRun, drives
 * the game through Host command strings in a player's order, then reads dialogs, labels, the speed
 * and saved PlayerPrefs values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests : GameTest
{
    /// <summary>
    /// Looks one level down only, at each direct child's own active flag; a pool with no children
    /// passes.
    /// </summary>
    static void assertAllHidden(GameObject clones)
    {
        for (int i = 0; i < clones.transform.childCount; i++)
            Assert.False(clones.transform.GetChild(i).gameObject.activeSelf);
    }

    [Fact]
    public void ACrashOnlineOffersTheSecondChanceWithADrainingCountdown()
    {
        startRun();
        run("crash", "wait 3");
        Assert.False(game.isGameOn);
        Assert.Equal(0, PlayerFlightControl.instance.speed);
        Assert.True(game.secondChanceDialog.activeSelf);
        // The countdown is the fill of the dialog's second child image: three seconds after the
        // crash it must have drained, yet stay above 0.7.
        Assert.InRange(game.secondChanceDialog.transform.GetChild(1).GetComponent<Image>().fillAmount, 0.7f, 0.95f);
        Assert.False(game.gameOverDialog.activeSelf);
    }

    [Fact]
    public void OfflineACrashShowsTheResultsAndOnlyAMatchedOrBeatenBestIsSaved()
    {
        // The test expects this best of 1000 to survive the short run's crash, so the result
        // label's Animator stays off.
        PlayerPrefs.SetInt("highScoreText", 1000);
        startRun();
        run("offline", "wait 3", "crash", "wait 2");
        Assert.False(game.secondChanceDialog.activeSelf);
        Assert.True(game.gameOverDialog.activeSelf);
        Assert.Equal(game.gamePlayDistance.text, game.distanceCalculated.text);
        Assert.Equal(1000, PlayerPrefs.GetInt("highScoreText"));
        Assert.False(game.distanceCalculated.GetComponent<Animator>().enabled);

        // Half a second into this crash, before the results appear, the current distance is saved
        // as the best, so the run ties it and the Animator is expected on: a match counts like a
        // record.
        run("restart", "wait 6", "crash", "wait 0.5");
        PlayerPrefs.SetInt("highScoreText", meters(game.gamePlayDistance.text));
        run("wait 1");
        Assert.Equal(game.gamePlayDistance.text, game.distanceCalculated.text);
        Assert.True(game.distanceCalculated.GetComponent<Animator>().enabled);
    }

    [Fact]
    public void TheVideoContinuesTheRunKeepingDistancePointsAndSpeed()
    {
        startRun();
        // Eleven seconds after the crash the video is still on offer, while the countdown test
        // below finds the results up by fourteen.
        run("collect", "wait 3", "crash", "wait 11");
        var distance = meters(game.gamePlayDistance.text);
        run("watch");
        Assert.Equal(-120, game.planeSpeed);
        run("wait 4");
        Assert.True(game.isGameOn);
        Assert.False(game.gameOverDialog.activeSelf);
        Assert.Equal("1", game.pointsText.text);
        Assert.InRange(meters(game.gamePlayDistance.text), distance, distance + 10);
    }

    [Theory]
    [InlineData("online")]
    [InlineData("offline")]
    public void AfterTheSecondChanceTheNextCrashShowsTheResultsWithTheCarriedDistance(string network)
    {
        startRun();
        // The video is used once; the next crash then goes to the results whichever network state
        // the theory sets.
        run("wait 3", "crash", "wait 2", "watch", "wait 6", network);
        var distance = meters(game.gamePlayDistance.text);
        run("crash", "wait 2");
        Assert.False(game.secondChanceDialog.activeSelf);
        Assert.True(game.gameOverDialog.activeSelf);
        Assert.InRange(meters(game.distanceCalculated.text), distance, distance + 1);
        Assert.Equal(meters(game.distanceCalculated.text), PlayerPrefs.GetInt("highScoreText"));
    }

    [Fact]
    public void TheCountdownRunningOutShowsTheResults()
    {
        startRun();
        run("crash", "wait 14");
        Assert.False(game.secondChanceDialog.activeSelf);
        Assert.True(game.gameOverDialog.activeSelf);
    }

    [Fact]
    public void SkipShowsTheInterstitialEverySecondGameOverAndTheRatingPromptEveryThird()
    {
        startRun();
        (bool, bool) gameOver(params string[] beforeSkip)
        {
            run("crash", "wait 2");
            run(beforeSkip);
            var interstitial = output("skip").Contains("video shown");
            var rating = UI_Manager.instance.rateUsDialog.activeSelf;
            game.backBtnFun(UI_Manager.instance.rateUsDialog);
            run("restart", "online", "wait 6");
            return (interstitial, rating);
        }
        // Counting game overs, the 2nd shows the interstitial and the 3rd the rating; the 4th,
        // offline, shows neither; the 6th gives the rating but no interstitial, since BuyAds is
        // set to 1 first.
        Assert.Equal((false, false), gameOver());
        Assert.Equal((true, false), gameOver());
        Assert.Equal((false, true), gameOver());
        Assert.Equal((false, false), gameOver("offline"));
        Assert.Equal((false, false), gameOver());
        PlayerPrefs.SetInt("BuyAds", 1);
        Assert.Equal((false, true), gameOver());
    }

    [Fact]
    public void AfterSkipAndARestartTheOldCountdownDoesNotShowTheResultsAgain()
    {
        startRun();
        // Fifteen seconds pass after the crash in all, past the fourteen at which the countdown
        // would end, so the skipped countdown must not reopen the results.
        run("crash", "wait 10", "skip", "restart", "wait 5");
        Assert.True(game.isGameOn);
        Assert.False(game.gameOverDialog.activeSelf);
    }

    [Fact]
    public void RestartBeginsAFreshRun()
    {
        startRun();
        run("collect", "wait 3", "crash", "wait 2", "skip", "restart");
        Assert.Equal(-90, game.planeSpeed);
        Assert.Contains(RenderSettings.skybox, game.skyBoxes);
        assertAllHidden(Scene.hurdles);
        assertAllHidden(Scene.points);
        run("wait 4");
        Assert.True(game.isGameOn);
        Assert.Equal("0", game.pointsText.text);
        Assert.False(game.gameOverDialog.activeSelf);
    }

    [Fact]
    public void AfterACrashAndAQuickRestartTheSpeedStepsOncePer30Seconds()
    {
        startRun();
        run("wait 2", "crash", "wait 2", "skip", "restart", "wait 5");
        // The speed is checked 5, 30 and 35 s after the restart: only one 30 s step may fall in
        // that span.
        Assert.Equal(-120, game.planeSpeed);
        run("wait 25");
        Assert.Equal(-120, game.planeSpeed);
        run("wait 5");
        Assert.Equal(-150, game.planeSpeed);
    }

    [Fact]
    public void RestartFromThePauseDialogAddsTheRunPointsToTheBalance()
    {
        PlayerPrefs.SetInt("myCurrentPoints", 50);
        startRun();
        run("collect", "collect", "pause", "restart", "wait 1");
        // The starting balance of 50 plus the 2 collected points gives 52.
        Assert.Equal(52, PlayerPrefs.GetInt("myCurrentPoints"));
        Assert.False(UI_Manager.instance.pauseDialog.activeSelf);
    }
}
