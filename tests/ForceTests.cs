using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ForceTests
{
    // Each level's key handler pushes its body up once at the press, by minForce (100), and at the
    // release by what the hold charged, as the bar shows it: 100 to 500 over 1 s, for 0.5 s and the
    // release frame (the tutorial starts paused, so its press frame counts no time).
    [Theory]
    [InlineData(1, 0.52f)]
    [InlineData(2, 0.54f)]
    [InlineData(3, 0.54f)]
    [InlineData(7, 0.54f)]
    [InlineData(4, 0.54f)]
    [InlineData(5, 0.54f)]
    public void TheReleasePushesAsHardAsTheHoldChargedAndUpward(int scene, float held)
    {
        Play.Start(scene);
        Play.Run("press Space\nwait 0.5\nrelease Space");
        Vector3 velocity = Play.Find("ForceField").GetComponent<Rigidbody>().velocity;
        Assert.Equal(0f, velocity.z);
        Assert.Equal((100f + 100f + 400f * held) * 0.02f, velocity.y, 2);
    }

    // A level whose balls all come from the spawner lists none: the press still sounds and lifts them.
    [Theory]
    [InlineData(4, "SmallBall(Clone)")]
    [InlineData(5, "BigBall(Clone)")]
    public void WithNoListedBallThePressStillLiftsTheSpawnedOnes(int scene, string spawned)
    {
        Play.Start(scene);
        var handler = Play.Find("ForceField").GetComponent<MonoBehaviour>();
        var listed = handler.GetType().GetField("buoyancyForceScripts", BindingFlags.Instance | BindingFlags.NonPublic);
        listed.SetValue(handler, Array.CreateInstance(listed.FieldType.GetElementType(), 0));
        Play.Run("wait 1.1");
        float start = Play.Find(spawned).transform.position.y;
        Play.Run("press Space\nwait 0.5");
        Assert.True(Play.Playing("ForceSound"));
        Assert.True(Play.Find(spawned).transform.position.y > start + 0.1f);
    }
}
