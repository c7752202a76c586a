/*
 * Plays build scene 5, where big balls from a stock of 36 must reach 195 m. SpikesL5 costs 4 and
 * respawns each ball only once, and only one per frame. After thirty such hits, later balls are
 * removed instead. The top spikes cost 4 on every hit, and a boost speeds the ball and comes back
 * later with a copy.
 */
using UnityEngine;
using Xunit;

public class Level5Tests
{
    /// <summary>
    /// BigBall1's starting place, and where a spike hit returns it.
    /// </summary>
    static readonly Vector3 BallStart = new Vector3(4.295f, -3f, 0f);

    [Fact]
    public void BigBallsReachTheHundredAndNinetyFiveMetreWin()
    {
        Play.Start(5);
        Assert.Equal("Big Balls Left : 36", Play.Text("CounterText"));
        Assert.True(Play.Pump(() => Play.Shown("WinPanel"), 1f, 1f));
        Assert.Equal("Big Balls Altitude : 195/195m", Play.Text("AltitudeText"));
        Assert.Equal("Big Balls Score : 30", Play.Text("ScoreText"));
        Assert.True(Play.Playing("WinSound"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void RunningOutOfBallsShowsTheRetryPanel()
    {
        Play.Start(5);
        Play.Run("wait 30");
        Assert.Equal("Big Balls Left : 0", Play.Text("CounterText"));
        Assert.True(Play.Shown("RetryPanel"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void SpikesL5RespawnEachBallOnceOneAtATimeAndThirtyInAll()
    {
        Play.Start(5);
        var ball = Play.Find("BigBall1");
        Vector3 spikes = Play.Find("SpikesL5").transform.position;
        ball.transform.position = spikes;
        // Two balls land on SpikesL5 in the same frame, but only one is charged and returned. The
        // score is -4, not -8, and the copy stays near the spikes' height.
        var second = Object.Instantiate(ball, spikes, Quaternion.identity);
        Play.Run("wait 0.02");
        Assert.Equal("Big Balls Score: -4", Play.Text("SpikesL5ScoreText"));
        Assert.Equal(BallStart, ball.transform.position);
        Assert.Equal(spikes.y, second.transform.position.y, 1);
        second.transform.position = BallStart;
        Play.Run("wait 0.6");
        // BigBall1 hits again after 0.6 s but is not charged a second time, because each ball is
        // respawned only once.
        ball.transform.position = spikes;
        Play.Run("wait 0.02");
        Assert.Equal("Big Balls Score: -4", Play.Text("SpikesL5ScoreText"));
        // A fresh copy hits every 0.6 s. BigBall1 plus copies 2 to 30 make 30 charged hits, 30 ×
        // -4 = -120, and those copies still exist. The 31st copy is destroyed, and a destroyed
        // Unity object compares equal to null.
        for (int i = 2; i <= 31; i++)
        {
            var next = Object.Instantiate(ball, spikes, Quaternion.identity);
            // The copy's velocity is zeroed so it stays on the spikes until they take it.
            next.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            Play.Run("wait 0.6");
            Assert.Equal(i <= 30, next != null);
        }
        Assert.Equal("Big Balls Score: -120", Play.Text("SpikesL5ScoreText"));
    }

    [Fact]
    public void TheTopSpikesChargeFourAndSendTheBallBackEveryTime()
    {
        Play.Start(5);
        var ball = Play.Find("BigBall1").transform;
        // The top spikes have no once-only rule: two hits in a row charge -4 and then -8, and
        // return the ball each time.
        for (int hit = 1; hit <= 2; hit++)
        {
            ball.position = Play.Find("Spikes").transform.position;
            Play.Run("wait 0.02");
            Assert.Equal("Big Balls Score: " + -4 * hit, Play.Text("SpikesScoreText"));
            Assert.Equal(BallStart, ball.position);
            Play.Run("wait 0.02");
        }
    }

    [Fact]
    public void ABoostSpeedsTheBallShowsItsTextAndComesBackWithACopy()
    {
        Play.Start(5);
        Play.Run("click SceneChanger RestartGame");
        var body = Play.Body("BigBall1");
        var speeds = new System.Collections.Generic.List<float>();
        Play.Run("press Space");
        // The ball's upward speed is recorded every 0.02 s while BoostB is still shown.
        while (Play.Shown("BoostB"))
        {
            speeds.Add(body.velocity.y);
            Play.Run("wait 0.02");
        }
        // "before" is the speed gained over the last five steps (0.1 s) before pickup. The same
        // 0.1 s after pickup must gain more than twice that.
        float before = speeds[^1] - speeds[^6];
        float atPickup = body.velocity.y;
        Play.Run("wait 0.1\nrelease Space");
        Assert.True(body.velocity.y - atPickup > 2f * before);
        Assert.True(Play.Shown("BoostText"));
        Play.Run("wait 2");
        Assert.False(Play.Shown("BoostText"));
        // The taken boost leaves no clone at once. Five seconds after pickup, both boosts and a
        // cloned pair are shown.
        Assert.DoesNotContain(Host.Objects, g => g.name == "BoostB(Clone)");
        Play.Run("wait 3");
        Assert.True(Play.Shown("BoostA") && Play.Shown("BoostB"));
        Assert.True(Play.Shown("BoostA(Clone)") && Play.Shown("BoostB(Clone)"));
    }
}
