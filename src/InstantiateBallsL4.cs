using System.Collections;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Spawns a ball after an initial delay and then once every waitTime until the counter runs out,
/// then shows the retry panel and pauses the game.
/// </summary>
public class InstantiateBallsL4 : MonoBehaviour
{
    [SerializeField] private GameObject prefabInstanceB;
    [SerializeField] private float ballsToInstantiate = 1;
    [SerializeField] private float waitTime;
    [SerializeField] private float delayTime; // Delay time before instantiation starts
    [SerializeField] private float bigBallsCounter;

    [SerializeField] private Text CounterText; // Reference to the UI Text element
    [SerializeField] private GameObject retryPanel; // Reference to the retry panel UI

    [SerializeField] private AudioSource failSound; // sound for when the player fails the game

    private void Start()
    {
        Debug.Log("this script also works for in level 4 broskie");
        StartCoroutine(DelayInstantiation());

        // Initialize the UI text with the current ball count
        UpdateCounterText();

        //fail sounds
        if (failSound != null)
        {
            failSound.GetComponent<AudioSource>();
            Debug.Log("fail spund has been assigned in level  4444");
        }
    }

    // Coroutine to handle the initial delay
    private IEnumerator DelayInstantiation()
    {
        yield return new WaitForSeconds(delayTime); // Wait for the specified delay time  
        Debug.Log("the delay instantiation has finished, the other coroutine will start");
        StartCoroutine(InstantiatedBallIntervals()); // Now start instantiating balls
    }
    //this method and this other method below are coroutines 
    // i wanna instantiate bigballs until my counter reaches zero and then i wanna bring up the panel 
    // Coroutine to instantiate balls with a wait time and break condition
    private IEnumerator InstantiatedBallIntervals()
    {
        // Every pass takes 3 off the counter, so a start value of 10 gives four balls (10, 7, 4,
        // 1, then -2) and the counter text shows a negative number at the end.
        while (bigBallsCounter > 0)
        {
            InstantiateBalls(); // This is instantiating one ball
            bigBallsCounter -= 3; // This is deducting
            UpdateCounterText(); // Update the UI counter

            // The check runs straight after the ball is spawned, so the last ball appears in the
            // same frame that the retry panel opens and time stops.
            if (bigBallsCounter <= 0)
            {
                // This pauses the game/unity from playing
                Time.timeScale = 0;

                // Activate the retry panel
                ActivateRetryPanel();

                // Play the fail sound
                if (failSound != null)
                {
                    failSound.Play();
                    Debug.Log("fail sounds worksssss");
                }

                yield break; // Stop the coroutine if we break the loop
            }

            // WaitForSeconds uses scaled time, so it would stall if timeScale were 0, which is why
            // the coroutine exits before reaching this line once the counter runs out.
            yield return new WaitForSeconds(waitTime); // Wait before starting again after the loop completes each iteration
            Debug.Log("Wait time has passed, instantiating  one more ball at a timed interval(level 4).");
            Debug.Log("");
        }
    }
    private void InstantiateBalls()
    {
        if (prefabInstanceB != null)// this is basically if the instances assgned are good to go
        {
            // here i am creating a new gameobject within my script
            GameObject ballInstance = Instantiate(prefabInstanceB, new Vector3(-0.01f, -2.22f, 0), Quaternion.identity);
            // ApplyBuoyancyToInstantiatedBalls finds the spawned balls only by this tag, so it has
            // to match the string searched for there.
            ballInstance.tag = "SmallBalls"; // Assigns the "SmallBalls" tag to the instantiated object

            ballInstance.AddComponent<BuoyancyForceL4>(); // Adds BuoyancyForceL4 script here
            Debug.Log("B ball has been instantiated & feeling the force");
        }
    }

    private void UpdateCounterText()
    {
        // Update the UI counter text to show remaining balls
        CounterText.text = "Small Balls Left : " + bigBallsCounter.ToString();
    }

    private void ActivateRetryPanel()
    {
        retryPanel.SetActive(true);
        Time.timeScale = 0;
        Debug.Log("The retry panel has been set active successfully in the game");
    }

    /// <summary>
    /// Starts buoyancy on every object tagged SmallBalls that has a BuoyancyForceL4, skipping any
    /// tagged object without one.
    /// </summary>
    public void ApplyBuoyancyToInstantiatedBalls()
    {
        // Find all SmallBalls tagged objects with BuoyancyForceL4 component
        GameObject[] balls = GameObject.FindGameObjectsWithTag("SmallBalls");
        foreach (GameObject ball in balls)
        {
            BuoyancyForceL4 buoyancyScript = ball.GetComponent<BuoyancyForceL4>();
            if (buoyancyScript != null)
            {
                buoyancyScript.StartApplyingBuoyancy();
                Debug.Log("the small dawgss are also having the force applied to them in lebvel 4 , finally !");
            }
        }
    }
}
