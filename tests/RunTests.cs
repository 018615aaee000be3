/*
 * Checks a run in progress: a fresh start, distance, steering and collecting, and the speed ramp
 * with its caps.
 */
using Xunit;

public class RunTests : GameTest
{
    [Fact]
    public void PlayStartsARunFromZeroWithHurdlesPointsAndTheSpeedRamp()
    {
        startRun();
        Assert.Equal("0", game.pointsText.text);
        Assert.InRange(meters(game.gamePlayDistance.text), 0, 15);
        Assert.True(Scene.hurdles.transform.childCount > 0);
        Assert.True(Scene.points.transform.childCount > 0);
        Assert.Equal(-120, PlayerFlightControl.instance.speed);
    }

    [Fact]
    public void FlightGrowsTheDistanceSteersAndCollectsPoints()
    {
        startRun();
        var distance = meters(game.gamePlayDistance.text);
        var x = game.spaceCraftObject.transform.position.x;
        run("steer 1 0", "wait 1", "steer 0 0", "collect");
        Assert.True(meters(game.gamePlayDistance.text) > distance);
        Assert.True(game.spaceCraftObject.transform.position.x > x);
        Assert.Equal("1", game.pointsText.text);
    }

    [Fact]
    public void TheSpeedStepsEvery30SecondsToItsFloorAndCap()
    {
        startRun();
        // With the 2 s of startRun, 30 s after play the speed is still -120, and at 32 s it has
        // stepped by 30 to -150.
        run("wait 28");
        Assert.Equal(-120, game.planeSpeed);
        run("wait 2");
        Assert.Equal(-150, game.planeSpeed);
        Assert.Equal(24, PlayerFlightControl.instance.turnspeed);

        Host.start();
        // Set just under the caps, one step takes the speed from -420 to -450 and the turn speed
        // from 54 to 56, and 31 s more change neither.
        game.planeSpeed = -420;
        game.planeTurnSpeed = PlayerFlightControl.instance.turnspeed = 54;
        run("wait 10", "select", "wait 1", "play", "wait 2");
        Assert.Equal(-450, game.planeSpeed);
        Assert.Equal(56, PlayerFlightControl.instance.turnspeed);
        run("wait 31");
        Assert.Equal(-450, game.planeSpeed);
        Assert.Equal(56, PlayerFlightControl.instance.turnspeed);
    }

    [Fact]
    public void PauseEndsTheSpeedRamp()
    {
        startRun();
        run("pause", "wait 60");
        // Sixty seconds in pause would span two steps, yet the speed must stay -120.
        Assert.Equal(-120, game.planeSpeed);
    }
}
