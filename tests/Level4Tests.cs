/*
 * Plays build scene 4, where small balls from a stock of 36 must reach 180 m. Spikes cost 3 and
 * send the ball back, but not twice within half a second. An obstacle costs 1 and switches off the
 * ball's lift. A wind zone rises to a cap with its canvas above it.
 */
using UnityEngine;
using Xunit;

public class Level4Tests
{
    /// <summary>
    /// SmallBall1's starting place, and where a spike hit returns it.
    /// </summary>
    static readonly Vector3 BallStart = new Vector3(3f, -2f, 0f);

    [Fact]
    public void SmallBallsReachTheHundredAndEightyMetreWin()
    {
        Play.Start(4);
        Assert.Equal("Small Balls Left : 36", Play.Text("CounterText"));
        Assert.True(Play.Pump(() => Play.Shown("WinPanel"), 1f, 1f));
        Assert.Equal("Small Balls Altitude : 180/180m", Play.Text("AltitudeText"));
        Assert.Equal("Small Balls Score : 30", Play.Text("ScoreText"));
        Assert.True(Play.Playing("WinSound"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void RunningOutOfBallsShowsTheRetryPanel()
    {
        Play.Start(4);
        // With no Space, 30 s is enough for the stock of 36 to reach 0.
        Play.Run("wait 30");
        Assert.Equal("Small Balls Left : 0", Play.Text("CounterText"));
        Assert.True(Play.Shown("RetryPanel"));
        Assert.True(Play.Playing("FailSound"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void SpikesChargeThreeAndSendTheBallBackButNotTwiceWithinHalfASecond()
    {
        Play.Start(4);
        var ball = Play.Find("SmallBall1").transform;
        // Placing the ball on the spikes lets the next frame register the hit.
        ball.position = Play.Find("Spikes").transform.position;
        Play.Run("wait 0.02");
        Assert.Equal("Small Balls Score: -3", Play.Text("SpikeScoreText"));
        Assert.True(Play.Shown("SpikeWarningText"));
        Assert.Equal(BallStart, ball.position);
        // A second hit inside the cooldown neither charges nor returns the ball: the score stays
        // at -3.
        ball.position = Play.Find("Spikes").transform.position;
        Play.Run("wait 0.02");
        Assert.Equal("Small Balls Score: -3", Play.Text("SpikeScoreText"));
        Assert.NotEqual(BallStart, ball.position);
        ball.position = BallStart;
        // Half a second later the cooldown has passed, so the next hit charges 3 more: -6.
        Play.Run("wait 0.5");
        ball.position = Play.Find("Spikes").transform.position;
        Play.Run("wait 0.02");
        Assert.Equal("Small Balls Score: -6", Play.Text("SpikeScoreText"));
        // The spike warning hides within about 2 s of the last hit.
        Play.Run("wait 2.02");
        Assert.False(Play.Shown("SpikeWarningText"));
    }

    [Fact]
    public void AnObstacleChargesOneAndStopsTheBallSoThatItFalls()
    {
        Play.Start(4);
        Play.Run("press Space\nwait 0.5");
        var ball = Play.Find("SmallBall1");
        Assert.True(ball.GetComponent<Rigidbody2D>().velocity.y > 0f);
        // The ball is checked to be rising under the lift before it is put on the obstacle.
        ball.transform.position = Play.Find("Obstacle").transform.position;
        Play.Run("wait 0.02");
        Assert.Equal("Small Balls Score: -1", Play.Text("ObstacleScoreText"));
        Assert.True(Play.Shown("ObstacleText"));
        // The hit disables BuoyancyForceL4, so within 0.5 s gravity has turned the ball downward.
        Assert.False(ball.GetComponent<BuoyancyForceL4>().enabled);
        Play.Run("wait 0.5");
        Assert.True(ball.GetComponent<Rigidbody2D>().velocity.y < 0f);
        Play.Run("wait 1.5");
        // The obstacle text is gone 2 s after the hit (0.5 + 1.5).
        Assert.False(Play.Shown("ObstacleText"));
    }

    [Fact]
    public void TheWindZoneRisesWithItsCanvasAndStaysWithinTheLevelBounds()
    {
        Play.Start(4);
        Play.Run("wait 12");
        // After 12 s the zone has stopped at y = 7, while its canvas stays above it at more than
        // 7.5.
        Assert.Equal(7f, Play.Find("WindZone").transform.position.y);
        Assert.True(Play.Find("WindCanvas").transform.position.y > 7.5f);
    }
}
