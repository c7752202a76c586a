/*
 * Plays build scene 7, which has weighted small and big balls, two altitudes that win at 250 m, a
 * checkpoint count that wins at 30, and a player ball steered by the Horizontal and Vertical axes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level3Tests
{
    [Fact]
    public void KickedWeightedBallsBringBothAltitudesToTheWin()
    {
        Play.Start(7);
        // One 0.02 s frame after the press, every Weighted ball, listed or spawned, already moves
        // upward. Five of them are clones after 1.1 s.
        Play.Run("wait 1.1\npress Space\nwait 0.02");
        Assert.All(GameObject.FindGameObjectsWithTag("Weighted"), ball => Assert.True(ball.GetComponent<Rigidbody2D>().velocity.y > 0f));
        Assert.Equal(5, GameObject.FindGameObjectsWithTag("Weighted").Count(g => g.name.EndsWith("(Clone)")));
        Play.Run("release Space");
        Assert.True(Play.Pump(() => Play.Shown("WinPanel"), 0.1f, 0.9f));
        // The text is split on space, colon and slash; the colon-space pair leaves an empty item,
        // so index 4 holds the metres.
        int metres = int.Parse(Play.Text("SmallAltitudeText").Split(' ', ':', '/')[4]);
        Assert.True(metres >= 250);
        Assert.Equal($"Big Balls Altitude: {metres}/250m", Play.Text("BigAltitudeText"));
        // Scores count whole tens by integer division: at 257 m, 257/10 = 25 gives 150 small and
        // 200 big.
        Assert.Equal($"Small Balls Score: {metres / 10 * 6}", Play.Text("SmallScoreText"));
        Assert.Equal($"Big Balls Score: {metres / 10 * 8}", Play.Text("BigScoreText"));
        Assert.True(Play.Playing("WinSound"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ThirtyCheckpointsShowTheWinTextAndPause()
    {
        Play.Start(7);
        Assert.True(Play.Pump(() =>
        {
            // When the game pauses short of the checkpoint win, the test resumes it so the pumping
            // can continue.
            if (Time.timeScale == 0f && !Play.Shown("CheckPointWinText")) Play.Run("click SceneChanger ResumeGame");
            return Play.Shown("CheckPointWinText");
        }, 0.1f, 0.9f));
        Assert.True(float.Parse(Play.Text("CheckPointText").Split(':')[1]) >= 30f);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheAxesMoveThePlayerBall()
    {
        Play.Start(7);
        Play.Run("axis Horizontal 1\naxis Vertical -1\nwait 1");
        // The move is measured from the player's start at (-5, -2). One second at axes 1 and -1
        // moves it 4 to 5.2 units along each axis.
        Vector3 moved = Play.Find("PlayerBall").transform.position - new Vector3(-5f, -2f, 0f);
        Assert.InRange(moved.x, 4f, 5.2f);
        Assert.InRange(moved.y, -5.2f, -4f);
    }
}
