/*
 * Plays build scene 3, where big balls must reach 150 m before a counter of 30 runs out. The tests
 * cover a win with the counter left over, the retry panel and fail sound when it empties without
 * Space, and a pause that holds the spawner.
 */
using UnityEngine;
using Xunit;

public class Level2Tests
{
    [Fact]
    public void BigBallsReachTheHundredAndFiftyMetreWinBeforeTheCounterRunsOut()
    {
        Play.Start(3);
        Assert.Equal("Big Balls Counter : 30", Play.Text("CounterText"));
        Play.Run("wait 1.1");
        // Three spawns in 1.1 s take the counter from 30 to 27, the same rate as in scene 2.
        Assert.Equal("Big Balls Counter : 27", Play.Text("CounterText"));
        new GameObject("Pebble").tag = "BigBalls"; // tagged, with no buoyancy: the key press passes it over
        Assert.True(Play.Pump(() => Play.Shown("WinPanel")));
        // The two spaces after "Big" are part of the shown text and are matched exactly.
        Assert.Equal("Big  Balls Altitude : 150/150m", Play.Text("AltitudeText"));
        Assert.Equal("Big Balls Score : 30", Play.Text("ScoreText"));
        Assert.True(Play.Playing("WinSound"));
        Assert.False(Play.Shown("RetryPanel"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void WithoutSpaceTheCounterRunsOutIntoTheRetryPanel()
    {
        Play.Start(3);
        // With no lift, 25 s is enough for the counter to run from 30 down to 0.
        Play.Run("wait 25");
        Assert.Equal("Big Balls Counter : 0", Play.Text("CounterText"));
        Assert.True(Play.Shown("RetryPanel"));
        Assert.True(Play.Playing("FailSound"));
        Assert.Equal(0f, Time.timeScale);
        Play.Run("click RetryPanel RestartGame");
        Assert.Equal("Big Balls Counter : 30", Play.Text("CounterText"));
        Assert.False(Play.Shown("RetryPanel"));
    }

    [Fact]
    public void PauseHoldsTheSpawnerUntilResume()
    {
        Play.Start(3);
        // No spawns happen during the paused 5 s. After the resume, 1.1 s gives the usual three.
        Play.Run("click SceneChanger PauseGame\nwait 5");
        Assert.Equal("Big Balls Counter : 30", Play.Text("CounterText"));
        Play.Run("click SceneChanger ResumeGame\nwait 1.1");
        Assert.Equal("Big Balls Counter : 27", Play.Text("CounterText"));
    }
}
