/*
 * Runs the level-two spawn loop and its failure timer. After delayTime, each cycle spawns one ball
 * at a fixed point, tags it "BigBalls" and adds BuoyancyForceL2, then lowers bigBallsCounter by 3
 * and refreshes its text. When the counter reaches 0 or below, time is frozen, the retry panel
 * opens, the optional fail sound plays and the loop ends. Otherwise the loop waits waitTime and
 * repeats. ForceApplicationL2 calls ApplyBuoyancyToInstantiatedBalls on each press to switch on
 * every tagged ball present then.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class InstantiateBigBalls : MonoBehaviour
{

    [SerializeField] private GameObject prefabInstanceB;

    [SerializeField] private float waitTime;
    [SerializeField] private float delayTime;
    [SerializeField] private float ballsToInstantiate = 1f;
    [SerializeField] private float bigBallsCounter;

    [SerializeField] private Text CounterText;

    [SerializeField] private GameObject retryPanel;

    [SerializeField] private AudioSource failSound;

    private void Start()
    {


        Debug.Log("this script also works for level 2 man");


        StartCoroutine(DelayInstantiation());
        // The counter text shows the Inspector value at once, before the first spawn happens.
        UpdateCounterText();

        if (failSound != null)
        {
            failSound.GetComponent<AudioSource>();
            Debug.Log("fail spund has been assigned in level 2");
        }

    }

    private IEnumerator DelayInstantiation()
    {
        yield return new WaitForSeconds(delayTime);
        Debug.Log("the delay instantiation has finished, the other coroutine will start");

        StartCoroutine(InstantiatedBallIntervals());
    }

    private IEnumerator InstantiatedBallIntervals()
    {

        // A counter that starts at 0 or below skips the loop, so nothing spawns and no retry panel
        // appears. Starting at 9, three balls spawn (9 to 6, 6 to 3, 3 to 0), and the fail comes
        // right after the third, with no wait.
        while (bigBallsCounter > 0)
        {
            InstantiateBalls();
            bigBallsCounter -= 3;
            UpdateCounterText();

            if (bigBallsCounter <= 0)
            {
                Time.timeScale = 0f;
                ActivateRetryPanel();

                if (failSound != null)
                {
                    failSound.Play();
                    Debug.Log("fail sounds worksssss");
                }

                // Ending the coroutine here ensures no ball spawns after the retry panel opens.
                yield break;
            }

            // WaitForSeconds uses scaled time, so a frozen game also holds the next spawn.
            yield return new WaitForSeconds(waitTime);

            Debug.Log("Wait time has passed, instantiating three more balls(level 2).");

            Debug.Log(" ");

        }
    }

    private void InstantiateBalls()
     {

         if (prefabInstanceB != null)
         {
             // Every ball spawns at the same fixed point.
             GameObject instantiatedObject = Instantiate(prefabInstanceB, new Vector3(-3f, 2.311f, 0f), Quaternion.identity);
             instantiatedObject.tag = "BigBalls";
             instantiatedObject.AddComponent<BuoyancyForceL2>();
             Debug.Log("B ball has been instantiated & feeling the force");
         }
     }

    private void UpdateCounterText()
    {
        CounterText.text = "Big Balls Counter : " + bigBallsCounter.ToString();
    }

   






    private  void ActivateRetryPanel()
    {
        retryPanel.SetActive(true);
        Time.timeScale = 0f;
        Debug.Log("The retry panel has been set active successfully in the game");

    }

    public void ApplyBuoyancyToInstantiatedBalls()
    {
        // The tag search returns active objects only, and includes any other object carrying this
        // tag besides the spawned balls.
        GameObject[] instantiatedBalls = GameObject.FindGameObjectsWithTag("BigBalls");

        foreach (GameObject ball in instantiatedBalls)
        {
            BuoyancyForceL2 buoyancyScript = ball.GetComponent<BuoyancyForceL2>();

            if (buoyancyScript != null)
            {
                buoyancyScript.StartApplyingBuoyancy();

                Debug.Log("the big dawgss are also having the force applied to them, finally !");
            }
            else
            {
                // A ball without the script has no buoyancy to stop, and the other balls go on.
                buoyancyScript?.StopApplyingBuoyancy();
            }



        }


    }




}
