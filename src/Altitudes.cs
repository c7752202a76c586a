/*
 * Keeps two parallel altitude and score tallies, one labelled for small balls and one for big
 * balls, and advances both on the same trigger hit from a Weighted-tagged collider. Each hit adds
 * to all four counters, refreshes the four text fields, then checks whether both altitudes have
 * reached 250. When they have, time freezes and the win panel shows. Both altitude steps are 10,
 * so from equal starting values the two altitudes stay equal, and 25 hits from zero reach the
 * target.
 */
using UnityEngine;
using UnityEngine.UI;
public class Altitudes : MonoBehaviour
{
    [Header("Increment stuff for Level 3 Big balls")]
    private const float BigBallsAltitudeIncrement = 10f;
    private const float  BigBallsScoreIncrement = 8f;
    [Header("Increment stuff for Level 3 small balls")]
    private const float SmallBallsAltitudeIncrement = 10f;
    /// <summary>
    /// Per hit the small tally gains 6 score and the big tally 8, so at the 25th hit from zero the
    /// scores read 150 and 200.
    /// </summary>
    private const float SmallBallsScoreIncrement = 6f;
    #region SmallBallsVariables
        [SerializeField] int altitudeBarsinTotalB = 20;
        [Header("AltitudeBars Stuff for Level 3 small balls")]
        [SerializeField] private float altitudeDifferenceA = 0f;
        [SerializeField] private Text altitudeTextAB;
        [Header("Scoring Stuff for Level 3 small balls")]
        [SerializeField] private float scorePointsDifferenceA = 0f;
        [SerializeField] private float ballsNumberinTotalA = 0f;
        [SerializeField] private Text smallBallsTextA;
    #endregion
    #region BigBallsVariables
        [SerializeField] int altitudeBarsinTotal = 20;
        [Header("AltitudeBars Stuff for Level 3 big balls")]
        [SerializeField] private float altitudeDifference = 0f;
        [SerializeField] private Text altitudeText;
        [Header("Scoring Stuff for Level 3 big balls")]
        [SerializeField] private float scorePointsDifference = 0f;
        [SerializeField] private float ballsNumberinTotal = 0f;
        [SerializeField] private Text BigBallsText;
    #endregion
    [SerializeField] private GameObject winPanel;
    [SerializeField] private AudioSource winSound;

    private void Start()
    {
        Debug.Log("I am working in Level 3");
        if (winSound != null)
        {
            Debug.Log("Win sound is assigned in level 3");
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any Weighted-tagged collider counts here, including every copy the Balls and
        // Instantiation spawners create, since both tag their copies Weighted.
        if(collision.CompareTag("Weighted"))
        {
            Debug.Log("Altitude bar has been found: " + collision);
            //accumulating the normal , not updated, altitudes and scores for the small balls
            altitudeDifferenceA += SmallBallsAltitudeIncrement;
            scorePointsDifferenceA += SmallBallsScoreIncrement;
            //accumulating the normal, not updated altitudes and scores for big balls
            altitudeDifference += BigBallsAltitudeIncrement;
            scorePointsDifference += BigBallsScoreIncrement;
            UpdateAltitudeandScore();
            CheckOverallWinCondition();
          
        }
    }
    /// <summary>
    /// Writes all four labels from the current counters. The /250m suffix is fixed text that
    /// matches requiredAltitude in the win check.
    /// </summary>
    private void UpdateAltitudeandScore() // updates both the small and big Balls altiitudes and scores
    {
        //updated altitudes and scores for the small balls
        altitudeTextAB.text = string.Format("Small Balls Altitude: {0}/250m", altitudeDifferenceA);
        smallBallsTextA.text = string.Format("Small Balls Score: {0}", scorePointsDifferenceA);
        //updated altitudes and scores for the big balls
        altitudeText.text = string.Format("Big Balls Altitude: {0}/250m", altitudeDifference);
        BigBallsText.text = string.Format("Big Balls Score: {0}", scorePointsDifference);
        Debug.Log("Both altitudes and scores for both balls are working");
    }
    private void CheckOverallWinCondition()
    {
        const float requiredAltitude = 250f;
        // Using >= lets the win fire even if a counter overshoots 250. Both altitudes must pass,
        // so one tally alone never ends the level.
        if(altitudeDifference>= requiredAltitude && altitudeDifferenceA>= requiredAltitude)
        {
            Time.timeScale =  0f;
            if(winSound != null)
            {
                winSound.Play();
                Debug.Log("Win sound played in level 3");
            }
            winPanel.SetActive(true);
            Debug.Log("Win condition met for level 3, yay!");
        }
    }
 }
