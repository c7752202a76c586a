using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//lastlevel

public class AltitudeBarsL5 : MonoBehaviour
{
    //bars in total
    [SerializeField] private int altitudeBarsinTotal = 15; // how many altitude bars i have in the level 

    [Header("AltitudeBars Stuff for Level 5(level 4) ")]
    [SerializeField] private float altitudeDifference; // variable to set the altitude difference
    [SerializeField] private Text altitudeText; // reference to the UI text to display altitude
    /// <summary>
    /// Target altitude = altitudeBarsinTotal * 13; with 15 bars that is 195, which matches the
    /// "/195m" in the label.
    /// </summary>
    private const float AltitudeIncrement = 13.0f; // how much i am increasing or adding to altitude

    [Header("Scoring Stuff for Level 5 (levl 4)")]
    [SerializeField] private float scorePointsDifference; // variable to set the score.
    private const float ScoreIncrement = 2; //  Adjust the score to show the influence of the balls.

    [SerializeField] private float ballsNumberinTotal; // how many balls i have in the scene in total
    [SerializeField] private Text BigBallsScoreText; // Reference to the text UI for the score.
    [SerializeField] private GameObject winPanel; // Reference to the win panel UI

    [SerializeField] private AudioSource winSound; // for the win sound 
    public void Start()
    {
        //audioSounds
        if (winSound != null)
        {
            winSound.GetComponent<AudioSource>();
            Debug.Log("win sound is aassigneddd");
        }

        //light Debugging statements
        Debug.Log("i am workinggggg in Level  5 (level 4 ) babyyyyy");
    }
    public void OnTriggerEnter2D(Collider2D collision) // this code checks if i have collided with the altitude bars
    {
        // this line checks if the object that id collided with has the BigBalls tag.
        if (collision.CompareTag("BigBalls"))
        {
            Debug.Log("altitude bar has been found : " + collision); // this line helps me spot if the code has been triggered
            // Every BigBalls entry adds 13, including the same ball entering the same bar again.
            altitudeDifference += AltitudeIncrement; // here i am incrementing alt every time i collide with the bars

            scorePointsDifference += ScoreIncrement; //  Adjust the score to show the influence of the balls.

            UpdateAltitudeandScore();
            CheckOverallWinCondition();

        }
    }

    //update the text for alt & score 
    // changing my numbers to text 
    public void UpdateAltitudeandScore()
    {
        // The "/195m" total is fixed text and will not follow altitudeBarsinTotal if that value
        // changes.
        altitudeText.text = string.Format("Big Balls Altitude : {0}/195m", altitudeDifference); // record altitude difference  
        BigBallsScoreText.text = string.Format("Big Balls Score : {0}", scorePointsDifference); // update the text with the score.

        Debug.Log(" the altitude distance has been added and is showing in metres: Small  Balls Altitude: " + altitudeDifference.ToString() + " /180m"); // actual runtime check for altitude
        Debug.Log(" the score has been added and is showing: Small Balls Score: " + scorePointsDifference.ToString() + " /120"); // actual runtime check for the score
    }

    public void CheckOverallWinCondition()
    {
        float targetAltitude = altitudeBarsinTotal * AltitudeIncrement;
        // This is an exact float equality, so the level is won only if the altitude lands exactly
        // on the target; an altitude that jumps past it never wins.
        if (altitudeDifference == targetAltitude) // the win condition is reaching the altitude of all bars
        {
            // Pause the game
            // my code is logically saying that the time scale = 0 thus freezinggg time for my game

            //have a check point if the sound has been assigned
            // if not just not play it because the script will break since it is not assigned



            Time.timeScale = 0;

            if (winSound != null)
            {
                winSound.Play();
                Debug.Log("yess it works! in level 5(4) and congrats");
            }

            // Activate the win panel
            winPanel.gameObject.SetActive(true);
            Debug.Log("win condition met for level 5  so i am workinggg yessss , yayyy!");
        }
    }
}
