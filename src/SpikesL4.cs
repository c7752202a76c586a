using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spike trigger that takes 3 off the score, shows a warning and sends the ball back to a stored
/// start position.
/// </summary>
public class SpikesL4 : MonoBehaviour
{
    // Variables for score and altitude updates
    [Header("Spikes and Small Balls Stuff in the Blast Level")]
    [SerializeField] private float scorePointsDifference; // variable to set the score.
    [SerializeField] private Text SmallBallsText; // Reference to the text UI for the score.
    [SerializeField] private Text SpikeWarningText; // Reference to the spike warning text UI

    /// <summary>
    /// Taken once in Start from the first SmallBalls object found; if none exists yet it stays at
    /// the origin (0,0,0).
    /// </summary>
    private Vector3 ballStartingPosition; // Starting position of the ball
    /// <summary>
    /// Blocks a second hit in the 0.5 s after a respawn, so a ball that touches the spike over
    /// several frames is charged only once.
    /// </summary>
    private bool isRespawning = false; // Flag to check if the ball is currently respawning

    private void Start()
    {
        if (SmallBallsText != null)
        {
            Debug.Log("SmallBallsText has been assigned.");
        }
        else
        {
            Debug.LogWarning("SmallBallsText is missing!");
        }

        // Find the GameObject with the "SmallBalls" tag and store its starting position
        GameObject ball = GameObject.FindGameObjectWithTag("SmallBalls");
        if (ball != null)
        {
            ballStartingPosition = ball.transform.position;
        }
        else
        {
            Debug.LogWarning("No GameObject tagged with 'SmallBalls' found.");
        }
    }

    // This method is called when a collider enters the trigger zone of the spike prefab.
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Check if the entering collider has the "SmallBalls" tag and is not already respawning.
        if (collision.CompareTag("SmallBalls") && !isRespawning)
        {
            Debug.Log("The spikes have been found and the ball has collided with the spikes in level 4: " + collision);

            isRespawning = true; // Set the flag to true to indicate respawning
            // Each spike keeps its own score, starting from the inspector value and dropping 3 on
            // every counted hit.
            scorePointsDifference -= 3;

            // Update the score based on the score variable.
            UpdateScoreUI();

            // Activate the spike warning text and start coroutine to deactivate it.
            if (SpikeWarningText != null)
            {
                SpikeWarningText.gameObject.SetActive(true);
                StartCoroutine(DeactivateTextAfterDelay(1f, 2f));
                Debug.Log("The warning text works in level 4");
            }

            // Stop the ball's movement
            Rigidbody2D rb = collision.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                rb.velocity = Vector2.zero; // Stop ball's movement
                rb.angularVelocity = 0f; // Stop any rotational movement

                // Respawn the ball to its starting position
                collision.transform.position = ballStartingPosition;
                Debug.Log("Ball has been respawned to its starting position because it collided with the spikes in level 4");
            }
            else
            {
                Debug.LogWarning("Ball does not have a Rigidbody2D component.");
            }

            // Start a coroutine to reset the respawning flag after a short delay
            StartCoroutine(ResetRespawningFlag());
        }
        else
        {
            Debug.Log("Collision detected with a non-SmallBalls object or ball is already respawning: " + collision.tag);
        }
    }

    /// <summary>
    /// The text is checked for null again here because it may have been cleared while the timer was
    /// running.
    /// </summary>
    private IEnumerator DeactivateTextAfterDelay(float minDelay, float maxDelay)
    {
        float waitTime = UnityEngine.Random.Range(minDelay, maxDelay);
        yield return new WaitForSeconds(waitTime);
        if (SpikeWarningText != null)
        {
            SpikeWarningText.gameObject.SetActive(false);
            Debug.Log("The spike text warning has been deactivated successfully in level 4.");
        }
    }

    // Coroutine to reset the respawning flag after a short delay
    private IEnumerator ResetRespawningFlag()
    {
        // WaitForSeconds uses scaled time, so if timeScale is 0 the flag stays set until time runs
        // again.
        yield return new WaitForSeconds(0.5f); // Delay before collisions count again
        isRespawning = false; // Reset the flag to false to allow collision again
    }

    private void UpdateScoreUI()
    {
        // Update the UI text with the score.
        if (SmallBallsText != null)
        {
            SmallBallsText.text = string.Format("Small Balls Score: {0}", scorePointsDifference); // update the text with the score
            Debug.Log("The score has been updated to: " + scorePointsDifference.ToString());
        }
        else
        {
            Debug.LogWarning("SmallBallsText is not assigned, cannot update score.");
        }
    }
}
