/*
 * Each public method loads one scene by its build-settings index, 1 through 6 in declaration
 * order, and LoadScene's default single mode replaces the current scene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class LevelSelectors : MonoBehaviour
{

    public void TutorialScene()
    {       
       
        SceneManager.LoadScene(1);
    }

    public void LevelOne()
    {
        SceneManager.LoadScene(2);
    }

    public void LevelTwo()
    {
        SceneManager.LoadScene(3);
    }

    public void LevelThree()
    {
        SceneManager.LoadScene(4);
    }

    public void LevelFour()
    {
        SceneManager.LoadScene(5);
    }

    public void LevelsSelector()
    {
        SceneManager.LoadScene(6);
    }
}
