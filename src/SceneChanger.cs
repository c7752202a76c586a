using UnityEngine;
using UnityEngine.SceneManagement;
using System;
/// <summary>
/// Scene loads and pause control for UI buttons. Build index 0 is the home screen and 1, the
/// tutorial, is the rules page.
/// </summary>
public class SceneChanger : MonoBehaviour
{
   public int sceneId;
   //function that changes the scene to rule page 
   public void RulesScene()
   {
        SceneManager.LoadScene(1);
   }
   //backfrom help page
   public void BacktoHomeScreen()
   {
        SceneManager.LoadScene(0);
   }
   //changes the scene based on the value assigned to it in the game Object
   public void ChangeScene()
   {
            // The time scale is reset after the load is requested, so the new scene does not start
            // paused.
            SceneManager.LoadScene(sceneId);
        Time.timeScale = 1f;
   }
   //updateSceneStatus pauses the game
   public void UpdateSceneStatus()
    {
       PauseGame();
    }
   //there are 3 functions; pause , resume and restart
   //first one is pausing the game
   public void PauseGame()
   {
        Time.timeScale = 0f;
        Debug.Log("game has been paused");
   }
   
   public void ResumeGame()
   {
        Time.timeScale = 1f;
        Debug.Log("game has been unpaused");
   }
   //the current scene reloads again
   public void RestartGame()
   {
        // Reloading by name restarts the active scene. timeScale is set back to 1 because it
        // carries over between scenes.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        Debug.Log("game has been restarted");
        Time.timeScale = 1f;
   }

   public void QuitGame()
   {
       // Outside the editor the player exits, and the menu load only takes effect when the app
       // keeps running.
       Application.Quit();
       SceneManager.LoadScene(0); // load the main menu
   }
}
