/*
 * Drives the home scene's Menu and SceneChanger buttons by method name. Each level button loads
 * its scene, pausing and changing scenes reset time, and quitting sets the host's flag. Bad
 * commands each print one error line while later commands still run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    [Fact]
    public void EachLevelSelectorsButtonLoadsItsScene()
    {
        // Each pair is a button method and the scene name it must load; every pair starts again
        // from scene 0.
        var buttons = new[] { ("TutorialScene", "Tutorial"), ("LevelOne", "Level1"), ("LevelTwo", "Level2"), ("LevelThree", "Level4"), ("LevelFour", "Level5"), ("LevelsSelector", "LevelSelector") };
        foreach (var (button, scene) in buttons)
        {
            Play.Start(0);
            Play.Run("click Menu " + button);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
        }
    }

    [Fact]
    public void SceneChangerButtonsMoveBetweenScenesAndResetTime()
    {
        Play.Start(0);
        Play.Run("click Menu PauseGame");
        Assert.Equal(0f, Time.timeScale);
        Play.Run("click Menu ChangeScene");
        // ChangeScene loads build index 6 and sets the time scale back to 1 after the pause.
        Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1f, Time.timeScale);
        Play.Run("click Menu RulesScene");
        Assert.Equal("Tutorial", SceneManager.GetActiveScene().name);
        Play.Run("click SceneChanger BacktoHomeScreen");
        Assert.Equal("Home", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuitEndsTheExample()
    {
        Play.Start(0);
        Play.Run("click Menu QuitGame");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void UnknownCommandsAndObjectsAreReportedAndPlayGoesOn()
    {
        Play.Start(0);
        // Run returns the printed lines: an unknown verb, a missing object and a missing method
        // give one line each. The carriage returns are stripped so the comparison works with
        // either line ending.
        Assert.Equal("unknown command: jump\nno active object named Nobody\nno public method Fly on Menu\n",
            Play.Run("jump\nclick Nobody Start\nclick Menu Fly").Replace("\r", ""));
        Play.Run("click Menu LevelTwo");
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
    }
}
