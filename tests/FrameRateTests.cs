/*
 * Checks that the buoyancy lift does not depend on frame rate. For each level, Rise restarts the
 * scene, presses Space, then steps about 0.4 s of frames and measures how far the ball climbed.
 * The 0.02 s result must exceed 0.1 and match the 0.01 s and 0.04 s results to three decimals.
 */
using UnityEngine;
using Xunit;

public class FrameRateTests
{
    // Each level's buoyancy script lifts its ball as far at 100 or 25 frames a second as at 50.
    [Theory]
    [InlineData(1, "Ball1")]
    [InlineData(2, "SmallBall1")]
    [InlineData(3, "BigBall1")]
    [InlineData(4, "SmallBall1")]
    [InlineData(5, "BigBall1")]
    public void TheLiftDoesNotDependOnTheFrameRate(int scene, string ball)
    {
        float Rise(float frameLength)
        {
            Play.Start(scene);
            Play.Run("press Space");
            float start = Play.Find(ball).transform.position.y;
            // The frame count is rounded so the frames add up to 0.4 s: 20 frames of 0.02, 40 of
            // 0.01, 10 of 0.04.
            for (int i = 0; i < System.Math.Round(0.4f / frameLength); i++) Host.Frame(frameLength);
            return Play.Find(ball).transform.position.y - start;
        }
        float rise = Rise(0.02f);
        Assert.True(rise > 0.1f);
        Assert.Equal(rise, Rise(0.01f), 3);
        Assert.Equal(rise, Rise(0.04f), 3);
    }
}
