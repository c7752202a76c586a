/*
 * Counts level-two progress from colliders tagged "BigBalls" that enter this trigger, adding 10
 * altitude and 2 score per hit. The texts are updated before the win test. When altitude reaches
 * the bar count times 10, the game freezes, the optional win sound plays and the win panel opens.
 */
using UnityEngine.UI;
using UnityEngine;

public class AltitudeBarsL2 : MonoBehaviour
{

    private const float AltitudeIncrement = 10;
    private const float ScoreIncrement = 2f;
    /// <summary>
    /// With the default of 15 bars the target is 150, reached on the fifteenth hit from 0, when the
    /// score stands at 30.
    /// </summary>
    [SerializeField] private int altitudeBarsinTotal = 15;


    [Header("AltitudeBars Stuff for Level 2")]
    [SerializeField] private float altitudeDifference;
    [SerializeField] private Text altitudeText;


    [Header("Scoring Stuff for Level 2")]
    [SerializeField] private float scorePointsDifference;
    [SerializeField] private float ballsNumberinTotal;
    [SerializeField] private Text BigBallsText;


    [SerializeField] private GameObject winPanel;
    [SerializeField] AudioSource winSound;

    public void Start()
    {

        if (winSound != null)
        {
            winSound.GetComponent<AudioSource>();
            Debug.Log("win sound is aassigneddd");
        }


        Debug.Log("i am workinggggg in Level 2");

    }


    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("BigBalls"))
        {
            Debug.Log("altitude bar has been found : " + collision);
            // Only the tag is checked, so the same object entering twice is counted twice.
            altitudeDifference += AltitudeIncrement;
            scorePointsDifference += ScoreIncrement;

            UpdateAltitudeandScore();
            CheckOverallWinCondition();
        }
    }

    public void UpdateAltitudeandScore()
    {

        altitudeText.text = string.Format("Big  Balls Altitude : {0}/150m", altitudeDifference);
        BigBallsText.text = string.Format("Big Balls Score : {0}", scorePointsDifference);


        Debug.Log(" the altitude distance has been added and is showing in metres: Big Balls Altitude: " + altitudeDifference.ToString() + " /150m");
        Debug.Log(" the score has been added and is showing: Big Balls Score: " + scorePointsDifference.ToString() + " /90");

    }

    public void CheckOverallWinCondition()
    {

        // Recomputed on each call, so a change to the bar count in the Inspector during play moves
        // the target.
        float altitudedistance = altitudeBarsinTotal * AltitudeIncrement;

        if (altitudeDifference == altitudedistance)
        {

            // Freezing time also pauses the spawn coroutine in InstantiateBigBalls, which waits
            // with WaitForSeconds.
            Time.timeScale = 0f;
            if (winSound != null)
            {
                winSound.Play();
                Debug.Log("yess it works!");
            }

            winPanel.gameObject.SetActive(true);
            Debug.Log("win condition met for level 2 so i am workinggg , yayyy!");
        }

    }

}
