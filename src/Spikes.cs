/*
 * A spike trigger for objects tagged BigBalls: on each such entry it takes 4 from a score shown in
 * a label, shows a warning text for a random 1 to 2 seconds, and sends the ball back to a spawn
 * point with its motion cleared. Start records that spawn point once from the first BigBalls
 * object it finds, and the trigger handler uses it on every hit. Colliders with any other tag are
 * only logged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spikes : MonoBehaviour
{
    [Header("Spikes and Big Balls Stuff in the Blast Level")]
    [SerializeField] private float scorePointsDifference;
    [SerializeField] private Text BigBallsScoreText;
    [SerializeField] private Text SpikeWarningText;

    /// <summary>
    /// If Start finds no BigBalls object, this stays Vector3.zero and respawned balls go to the
    /// world origin.
    /// </summary>
    private Vector3 ballStartingPosition;

    private void Start()
    {
        if (BigBallsScoreText != null)
            Debug.Log("BigBallsText has been assigned.");
        else
            Debug.LogWarning("BigBallsText is missing!");

        // Get the starting position of the ball
        GameObject ball = GameObject.FindGameObjectWithTag("BigBalls");
        // FindGameObjectWithTag returns a single object, so when there are several BigBalls they
        // all respawn at that one's position.
        if (ball != null)
            ballStartingPosition = ball.transform.position;
        else
            Debug.LogWarning("No GameObject tagged with 'BigBalls' found.");
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("BigBalls"))
        {
            Debug.Log("The spikes have been found and the ball has collided with the spikes in level 5: " + collision);
            scorePointsDifference -= 4;
            UpdateScoreUI();

            // Activate the warning text for a random duration
            if (SpikeWarningText != null)
            {
                SpikeWarningText.gameObject.SetActive(true);
                // Each hit starts its own coroutine, so overlapping hits each schedule a hide at
                // their own random time.
                StartCoroutine(DeactivateTextAfterDelay(1f, 2f));
                Debug.Log("The warning text works in level 5");
            }

            // Respawn the ball by stopping its velocity and moving it back to the starting position
            Rigidbody2D rb = collision.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                // Velocity is cleared before the move so the ball does not carry its fall speed
                // from the spawn point back into the spikes.
                rb.velocity = Vector2.zero;
                rb.angularVelocity = 0; // Optional: stop rotation

                // Set the position to the starting position
                collision.transform.position = ballStartingPosition;

                Debug.Log("Ball has been respawned to its starting position because it collided with the spikes in level 5");
            }
            else
            {
                Debug.LogWarning("Ball does not have a Rigidbody2D component.");
            }
        }
        else
        {
            Debug.Log("Collision detected with a non-BigBalls object: " + collision.tag);
        }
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
            // With a score of 6, the label reads "Big Balls Score: 6".
            BigBallsScoreText.text = string.Format("Big Balls Score: {0}", scorePointsDifference);
            Debug.Log("The score has been updated to: " + scorePointsDifference.ToString());
        }
        else
        {
            Debug.LogWarning("BigBallsText is not assigned, cannot update score.");
        }
    }
}
