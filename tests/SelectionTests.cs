/*
 * Checks the craft selection screen: paging through the crafts and its two ends, the lock icon and
 * button sprite of a locked craft, buying with enough or too few points, and turning a craft by
 * swipe.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : GameTest
{
    /// <summary>
    /// The sprite of the first gameplay button, which shows either the play or the unlock look.
    /// </summary>
    Sprite playSprite => game.gamePlayButtons[0].GetComponent<Image>().sprite;

    [Fact]
    public void NextShowsALockedCraftAndBackTheOwnedOne()
    {
        Host.start();
        run("wait 10", "select", "wait 1", "next", "wait 1");
        Assert.Equal("Viper", PlayerFlightControl.instance.spaceShip.name);
        Assert.True(game.spaceCraftlockIcons[1].activeSelf);
        Assert.Same(game.unlockBtnSprite, playSprite);

        run("back", "wait 1");
        Assert.Equal("Falcon", PlayerFlightControl.instance.spaceShip.name);
        Assert.False(game.spaceCraftlockIcons[0].activeSelf);
        Assert.Same(game.playBtnSprite, playSprite);
    }

    [Fact]
    public void NextStopsAtTheLastCraftAndBackAtTheFirst()
    {
        Host.start();
        // Three steps forward reach the fourth craft, where next is disabled; three back return to
        // the first, where back is.
        run("wait 10", "select", "wait 1", "next", "wait 1", "next", "wait 1", "next", "wait 1");
        Assert.Equal("Phantom", PlayerFlightControl.instance.spaceShip.name);
        Assert.False(game.nextBtn.interactable);
        run("back", "wait 1", "back", "wait 1", "back", "wait 1");
        Assert.Equal("Falcon", PlayerFlightControl.instance.spaceShip.name);
        Assert.False(game.backBtn.interactable);
    }

    [Fact]
    public void BuyingPaysThePriceAndOwnsTheCraft()
    {
        PlayerPrefs.SetInt("myCurrentPoints", 600);
        Host.start();
        run("wait 10", "select", "wait 1", "next", "wait 1", "play", "buy");
        // 600 minus the price of 500 leaves 100, both shown and saved, and the craft is marked
        // owned.
        Assert.Equal(100, PlayerPrefs.GetInt("myCurrentPoints"));
        Assert.Equal("100", game.pointsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Viper"));
        Assert.False(game.warningDialog.activeSelf);
        Assert.Same(game.playBtnSprite, playSprite);
    }

    [Fact]
    public void ALockedCraftWarnsAndBuyingShortOfThePriceRefuses()
    {
        PlayerPrefs.SetInt("myCurrentPoints", 100);
        Host.start();
        run("wait 10", "select", "wait 1", "next", "wait 1", "play");
        Assert.True(game.warningDialog.activeSelf);
        // While the warning is up the run does not begin: the platform generator object stays
        // inactive.
        Assert.False(game.platformGeneratorPoint.activeSelf);

        Assert.Contains("Handheld: vibrate", output("buy"));
        Assert.True(game.pointsExcuseDialog.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("myCurrentPoints"));
        Assert.Equal(0, PlayerPrefs.GetInt("Viper"));
    }

    [Fact]
    public void ASwipeLeftTurnsTheSelectedCraft()
    {
        Host.start();
        run("wait 10");
        var turn = game.spaceCrafts[0].transform.localEulerAngles.y;
        run("swipe left");
        // A left swipe adds 6 degrees about y, compared to one decimal place.
        Assert.Equal(turn + 6, game.spaceCrafts[0].transform.localEulerAngles.y, 1);
    }
}
