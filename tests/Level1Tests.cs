/*
 * Plays build scene 2, where small balls must reach 100 m. The tests check the spawner, the
 * altitude and score texts, and the win panel with its sound and pause. They also check that going
 * past the total does not pause, and that a restart rebuilds the level from zero.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level1Tests
{
    [Fact]
    public void SpawnedAndListedBallsRiseToTheHundredMetreWin()
    {
        Play.Start(2);
        Play.Run("wait 1.1");
        // Scene balls keep their own names, so counting only "(Clone)" names counts spawner
        // output: three in 1.1 s.
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("SmallBalls").Count(g => g.name.EndsWith("(Clone)")));
        new GameObject("Pebble").tag = "SmallBalls"; // tagged, with no buoyancy: the key press passes it over
        Play.Run("press Space\nwait 1.5");
        // At 30 m the score is 12, and at the win 100 m gives 40, so the score tracks 0.4 per
        // metre.
        Assert.Equal("Small Balls Altitude : 30/100m", Play.Text("AltitudeText"));
        Assert.Equal("Small Balls Score : 12", Play.Text("ScoreText"));
        Assert.True(Play.Pump(() => Play.Shown("WinPanel")));
        Assert.Equal("Small Balls Altitude : 100/100m", Play.Text("AltitudeText"));
        Assert.Equal("Small Balls Score : 40", Play.Text("ScoreText"));
        Assert.True(Play.Playing("WinSound"));
        Assert.Equal(0f, Time.timeScale);
        // Even with time stopped at the win, a Space press sets the time scale back to 1.
        Play.Run("press Space");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void OnlyTheExactTotalPausesTheGame()
    {
        Play.Start(2);
        Play.Pump(() => Play.Shown("WinPanel"));
        // Pushing on past the win moves the altitude off exactly 100, and play does not pause
        // again.
        Play.Run("press Space\nwait 3");
        Assert.NotEqual("Small Balls Altitude : 100/100m", Play.Text("AltitudeText"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void RestartBuildsTheSceneAfresh()
    {
        Play.Start(2);
        Play.Pump(() => Play.Shown("WinPanel"));
        // "click" calls the named public method on the named object, here RestartGame on WinPanel.
        Play.Run("click WinPanel RestartGame");
        Assert.Equal("Small Balls Altitude : 0/100m", Play.Text("AltitudeText"));
        Assert.False(Play.Shown("WinPanel"));
        Assert.Equal(1f, Time.timeScale);
        Play.Run("press Space\nwait 2");
        // The restarted scene climbs to 30 m again, so no altitude carries over from the first
        // run.
        Assert.Equal("Small Balls Altitude : 30/100m", Play.Text("AltitudeText"));
    }
}
