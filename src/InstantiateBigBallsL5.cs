using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spawns a BigBalls ball after a delay and then once every waitTime until the counter runs out,
/// then shows the retry panel and pauses the game.
/// </summary>
public class InstantiateBigBallsL5 : MonoBehaviour
{
    [SerializeField] private GameObject prefabInstanceA;
    [SerializeField] private float ballsToInstantiate = 1;
    [SerializeField] private float waitTime;
    [SerializeField] private float delayTime; // Delay time before instantiation starts
    [SerializeField] private float bigBallsCounter;

    [SerializeField] private Text CounterText; // Reference to the UI Text element
    [SerializeField] private GameObject retryPanel; // Reference to the retry panel UI

    [SerializeField] private AudioSource failSound; // sound for when the player fails the game

    private void Start()
    {
        Debug.Log("this script also works for in level 555 broskie");
        StartCoroutine(DelayInstantiation());

        // Initialize the UI text with the current ball count
        UpdateCounterText();

        //fail sounds
        if (failSound != null)
        {
            failSound.GetComponent<AudioSource>();
            Debug.Log("fail sound has been assigned in level  555");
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
        // Every pass takes 3 off the counter, so a start value of 9 gives three balls (9, 6, 3,
        // then 0).
        while (bigBallsCounter > 0)
        {
            InstantiateBalls(); // This is instantiating one ball
            bigBallsCounter -= 3; // This is deducting
            UpdateCounterText(); // Update the UI counter

            // The check runs straight after the ball is spawned, so the last ball appears in the
            // same frame that time stops.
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
               
            // WaitForSeconds uses scaled time, which is why the coroutine exits before reaching
            // this line once timeScale is set to 0.
            yield return new WaitForSeconds(waitTime); // Wait before starting again after the loop completes each iteration
            Debug.Log("Wait time has passed, instantiating  one more ball at a timed interval(level 5 ).");
            Debug.Log("");
        }
    }
    private void InstantiateBalls()
    {
        if (prefabInstanceA != null)// this is basically if the instances assgned are good to go
        {
            // here i am creating a new gameobject within my script
            GameObject ballInstance = Instantiate(prefabInstanceA, new Vector3(7.8f,-3.32f, 0), Quaternion.identity);
            // Both AltitudeBarsL5 and the boost pickup react only to this tag.
            ballInstance.tag = "BigBalls"; // Assigns the "BigBalls" tag to the instantiated object

            // The component is added with its default serialized values, so objectDensity,
            // fluidDensity and gravityScale start at 0 unless the prefab already has the
            // component.
            ballInstance.AddComponent<BuoyancyForceL5>(); // Adds BuoyancyForceL5 script here
            Debug.Log("B ball has been instantiated & feeling the force");
        }
    }

    private void UpdateCounterText()
    {
        // Update the UI counter text to show remaining balls
        CounterText.text = "Big Balls Left : " + bigBallsCounter.ToString();
    }

    private void ActivateRetryPanel()
    {
        retryPanel.SetActive(true);
        Time.timeScale = 0;
        Debug.Log("The retry panel has been set active successfully in the game");
    }

    /// <summary>
    /// Starts buoyancy on every BigBalls object that has a BuoyancyForceL5; releasing the key does
    /// not stop these, since ForceApplicationL5 stops only its own array.
    /// </summary>
    public void ApplyBuoyancyToInstantiatedBalls()
    {
        // Find all BigBalls tagged objects with BuoyancyForceL5 component
        GameObject[] balls = GameObject.FindGameObjectsWithTag("BigBalls");
        foreach (GameObject ball in balls)
        {
            BuoyancyForceL5 buoyancyScript = ball.GetComponent<BuoyancyForceL5>();
            if (buoyancyScript != null)
            {
                buoyancyScript.StartApplyingBuoyancy();
                Debug.Log("the last Big  dawgss are also having the force applied to them in level 5555, finally !");
            }
            else
            {
                Debug.Log("it works man in the last level 5");
            }
        }
    }
}
