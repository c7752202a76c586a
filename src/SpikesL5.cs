using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sends balls tagged "BigBalls" back to the start position and takes 4 points per hit, with at
/// most one respawn per ball, at most MaxRespawns in total, and no overlapping respawns.
/// </summary>
public class SpikesL5 : MonoBehaviour
{
    [Header("Spikes and Big Balls Stuff in the Blast Level")]
    [SerializeField] private float scorePointsDifference;
    [SerializeField] private Text BigBallsScoreText;
    [SerializeField] private Text SpikeWarningText;

    private Vector3 ballStartingPosition;
    private int respawnedBallCount = 0;
    /// <summary>
    /// After 30 respawns in total, any ball reaching the spikes is destroyed instead of sent back.
    /// </summary>
    private const int MaxRespawns = 30;
    /// <summary>
    /// True for the 0.5 s a respawn coroutine runs, so a second ball hitting the spikes in that
    /// window gets no penalty and no respawn.
    /// </summary>
    private bool isRespawning = false;

    // Keep track of balls that have been respawned
    private HashSet<GameObject> respawnedBalls = new HashSet<GameObject>();

    /// <summary>
    /// Only the first object found with the tag gives the start position; every ball respawned
    /// later goes back to that one point.
    /// </summary>
    private void Start()
    {
        if (BigBallsScoreText != null)
        {
            Debug.Log("BigBallsText has been assigned.");
        }
        else
        {
            Debug.LogWarning("BigBallsText is missing!");
        }

        // Get the starting position of the ball
        GameObject ball = GameObject.FindGameObjectWithTag("BigBalls");
        if (ball != null)
        {
            ballStartingPosition = ball.transform.position;
        }
        else
        {
            Debug.LogWarning("No GameObject tagged with 'BigBalls' found.");
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("BigBalls"))
        {
            // Check if the ball has already been respawned once
            if (respawnedBalls.Contains(collision.gameObject))
            {
                Debug.Log("This ball has already been respawned once. No further respawn will occur.");
                return;
            }

            // Check if the max number of respawns has been reached
            if (respawnedBallCount >= MaxRespawns)
            {
                Debug.Log("Maximum number of respawns reached. Destroying the ball.");
                Destroy(collision.gameObject); // Remove the ball completely
                return;
            }

            // Check if another ball is already being respawned
            if (isRespawning)
            {
                Debug.Log("Another ball)");
                Debug.Log("Another ball is already being respawned. No further respawn will occur.");
                return;
            }

            Debug.Log("The spikes have been found and the ball has collided with the spikes in level 5: " + collision);
            // The score drops by 4 per hit, starting from the Inspector value, and can go below
            // zero.
            scorePointsDifference -= 4;
            UpdateScoreUI();

            // Activate the warning text for a random duration
            if (SpikeWarningText != null)
            {
                SpikeWarningText.gameObject.SetActive(true);
                // The warning stays on for a random 1 to 2 seconds; a new hit in that time starts
                // a second timer, and the first timer to end hides it.
                StartCoroutine(DeactivateTextAfterDelay(1f, 2f));
                Debug.Log("The warning text works in level 5");
            }

            // Respawn the ball
            StartCoroutine(RespawnBall(collision));
        }
        else
        {
            Debug.Log("Collision detected with a non-BigBalls object: " + collision.tag);
        }
    }

    /// <summary>
    /// The position is copied when the ball enters the trigger, so the ball is moved out before the
    /// next physics step.
    /// </summary>
    private IEnumerator RespawnBall(Collider2D collision)
    {
        isRespawning = true;

        // Respawn the ball by stopping its velocity and moving it back to the starting position
        Rigidbody2D rb = collision.GetComponent<Rigidbody2D>();
        if (rb != null)
        {
            rb.velocity = Vector2.zero;
            rb.angularVelocity = 0; // Optional: stop rotation

            // Set the position to the starting position
            collision.transform.position = ballStartingPosition;

            Debug.Log("Ball has been respawned to its starting position because it collided with the spikes in level 5");

            // Mark this ball as having been respawned
            respawnedBalls.Add(collision.gameObject);
            respawnedBallCount++;
        }
        else
        {
            Debug.LogWarning("Ball does not have a Rigidbody2D component.");
        }

        // Use a small delay before stopping respawning
       
            yield return new WaitForSeconds(0.5f);  // Add delay to simulate the respawn process
        // The flag clears only after the delay, even when no ball was moved.
        isRespawning = false;   
    }

    private IEnumerator DeactivateTextAfterDelay(float minDelay, float maxDelay)
    {
        float randomDelay = Random.Range(minDelay, maxDelay);
        yield return new WaitForSeconds(randomDelay);
        SpikeWarningText.gameObject.SetActive(false);
        Debug.Log("The spike text warning has been deactivated successfully in level 5.");
    }

    private void UpdateScoreUI()
    {
        if (BigBallsScoreText != null)
        {
            BigBallsScoreText.text = string.Format("Big Balls Score: {0}", scorePointsDifference);
            Debug.Log("The score has been updated to: " + scorePointsDifference.ToString());
        }
        else
        {
            Debug.LogWarning("BigBallsText is not assigned, cannot update score.");
        }
    }
}
