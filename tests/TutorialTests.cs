/*
 * Plays build scene 1, which starts paused. A Space press unpauses it, starts the sound and
 * particles and fills the charge bar. Holding Space lifts Ball1 to the 10 m win, and releasing it
 * empties the bar and stops the sound.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void HoldingSpaceLiftsTheFirstBallIntoTheBarAndWins()
    {
        Play.Start(1);
        Assert.Equal(0f, Time.timeScale);
        Play.Run("press Space\nwait 0.3");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Play.Playing("ForceSound"));
        Assert.True(Play.Find("ForceParticles").GetComponent<ParticleSystem>().isPlaying);
        // With a bar that fills over 1 s, a 0.3 s hold leaves it near 0.3.
        Assert.InRange(Play.Fill, 0.2f, 0.4f);
        Play.Run("wait 2");
        Assert.Equal("Balls Altitude : 10/10m", Play.Text("AltitudeText"));
        Assert.Equal("Balls Score : 2", Play.Text("ScoreText"));
        Assert.True(Play.Shown("WinPanel"));
        Assert.True(Play.Playing("WinSound"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ReleasingSpaceStopsTheLiftAndEmptiesTheBar()
    {
        Play.Start(1);
        Play.Run("press Space\nwait 0.5\nrelease Space");
        float rising = Play.Body("Ball1").velocity.y;
        Assert.True(rising > 0f);
        // Release empties the bar to exactly 0 and stops the force sound.
        Assert.Equal(0f, Play.Fill);
        Assert.False(Play.Playing("ForceSound"));
        Play.Run("wait 0.5");
        // Half a second after release the ball rises more slowly than at release, and there is
        // still no win.
        Assert.True(Play.Body("Ball1").velocity.y < rising);
        Assert.False(Play.Shown("WinPanel"));
    }
}
