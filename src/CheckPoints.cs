using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Counts tagged balls passing this trigger and signals the SceneChanger at exactly 30.
/// </summary>
public class CheckPoints : MonoBehaviour
{
    // basic variables here
    [SerializeField] private float checkPointCounter;
    [SerializeField] private Text checkPointText;
    ////win logic variables
    [SerializeField] private Text winText;
    [SerializeField] private SceneChanger sceneUpdater;
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Weighted"))
        {
            Debug.Log("gameobject has been found : " + collision);
            checkPointCounter++;

            //calling functions that assign the checkpoint values on screen
            UpdateCheckPointText();
            UpdateCheckPointText();
            CheckWinCondition();
        }
    }
    //this function updates the checkpoint text and counter 
    public void UpdateCheckPointText()
    {
        checkPointText.text = "Big Balls score : "+  checkPointCounter.ToString();
        Debug.Log("score  has been added");
    }
    //this function updates the win logic and the win text on the screen 
    //it immediately calls update scene status from my sceneManagger Monobehavoiur which pauses the game
    public void CheckWinCondition()
    {
        // The comparison is exact equality on a float counter that is only ever incremented by 1.
        if(checkPointCounter == 30) //wincondition for level3
        {
            winText.gameObject.SetActive(true);//the winText activated
           // This only pauses play. The win text is already shown above.
           sceneUpdater.UpdateSceneStatus();
           Debug.Log("win condition met");
        }
    }
}
