using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spike trigger that takes one point off the score, shows a warning text for a while and stops a
/// SmallBalls ball, leaving it to fall.
/// </summary>
public class Obstacles : MonoBehaviour
{
    [SerializeField] private float scorePointsDifference; // variable to set the score.
    [Header("Spikes and Small Balls Stuff")]
    private const float ScoreDecrement = 1.0f; // Adjust the score change as needed.

    [SerializeField] private Text SmallBallsScoreText; // Reference to the text UI for the score.

    [SerializeField] private Text ObstacleText; // Reference to the current text that appears

    private void Start()
    {
        if (SmallBallsScoreText != null)
        {
            Debug.Log("SmallBallsScoreText has been assigned.");

        }
        else
        {
            Debug.LogWarning("SmallBallsScoreText is missing!");
        }
    }

    // This method  is called when a collider enters the trigger zone of the spike prefab
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // This line checks if the entering collider has the "SmallBalls" tag
        if (collision.CompareTag("SmallBalls"))
        {
            Debug.Log("The spikes have been found and the ball has collided with the spikes in level 4 brooo: " + collision);

            // This score is kept per spike, so each spike counts down from its own inspector value
            // and no total is shared between spikes.
            scorePointsDifference--;

            // Update the score based on the score variable.
            UpdateScoreUI();

            // Activate the current text and start coroutine to deactivate it.
            if (ObstacleText != null)
            {
                ObstacleText.gameObject.SetActive(true);
                // Each hit starts its own timer, so a hit during an earlier timer can be hidden
                // early by that older timer.
                StartCoroutine(DeactivateTextAfterDelay(1f, 2f));
                Debug.Log("Obstacle text is activated.");
            }

            // Stop the ball's movement and apply gravity
            Rigidbody2D rb = collision.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                rb.velocity = Vector2.zero; // Stop ball's movement
                rb.angularVelocity = 0f; // Stop any rotational movement
                // Disable the Buoyancy force script
                BuoyancyForceL4 buoyancyScript = collision.GetComponent<BuoyancyForceL4>();
                if (buoyancyScript != null)
                {
                    buoyancyScript.enabled = false;
                    Debug.Log("Buoyancy script disabled, the ball will fall due to gravity.");
                }
                else
                {
                    Debug.LogWarning("Buoyancy script not found on the ball.");
                }

                Debug.Log("Ball's movement has been stopped and gravity applied because it collided with the spikes in level 4");
            }
            else
            {
                Debug.LogWarning("Ball does not have a Rigidbody2D component.");
            }
        }
        else
        {
            Debug.Log("Collision detected with a non-small ball: " + collision.tag);
        }
    }

    /// <summary>
    /// The delay is picked at random between minDelay and maxDelay, for example 1 to 2 seconds.
    /// </summary>
    private IEnumerator DeactivateTextAfterDelay(float minDelay, float maxDelay)
    {
        float waitTime = UnityEngine.Random.Range(minDelay, maxDelay);
        yield return new WaitForSeconds(waitTime);
        ObstacleText.gameObject.SetActive(false);
        Debug.Log("The obstacle text has been deactivated successfully in level 4.");
    }

    private void UpdateScoreUI()
    {
        // Update the UI text with the score.
        if (SmallBallsScoreText != null)
        {
            SmallBallsScoreText.text = string.Format("Small Balls Score: {0}", scorePointsDifference); // update the text with the score
            Debug.Log("The score has been updated to: " + scorePointsDifference.ToString());
        }
        else
        {
            Debug.LogWarning("SmallBallsScoreText is not assigned, cannot update score.");
        }
    }
}
