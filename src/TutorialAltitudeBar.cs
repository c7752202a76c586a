/*
 * Tracks tutorial progress from trigger hits. Each collider tagged Test that enters this trigger
 * adds 5 to a shown altitude and 2 to a shown score, and then runs the win check. A win pauses
 * time, shows winPanel and plays winSound if one is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialAltitudeBar : MonoBehaviour
{

    [Header("AltitudeBars Stuff for Tutrial level")]
    [SerializeField] private float altitudeDifference = 5f;
    [SerializeField] private int altitudeBarsinTotal = 2;
    private const float AltitudeIncrement = 5f;
    [SerializeField] private Text altitudeText;
    [Header("Scoring Stuff for Tutorial level")]
    [SerializeField] private float scorePointsDifference;
    private const float ScoreIncrement = 2f;
    [SerializeField] private float ballsNumberinTotal;
    [SerializeField] private Text BallsText;
    [SerializeField] private GameObject winPanel;
    [SerializeField] private AudioSource winSound;

    public void Start()
    {
        Debug.Log("i am workinggggg in the Tut level");
        if (winSound != null)
        {
            winSound.GetComponent<AudioSource>();
            Debug.Log("win sound is correclty assigned ,ayy ayy");
        }
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
       

        if (collision.CompareTag("Test"))
        {
            

            Debug.Log("altitude bar has been found : " + collision);

            // With the default of 5, the first hit gives 10 and the label reads "Balls Altitude :
            // 10/10m".
            altitudeDifference += AltitudeIncrement;
            scorePointsDifference += ScoreIncrement;

            UpdateAltitudeandScore();
            CheckOverallWinCondition();

        }
    }
    public void UpdateAltitudeandScore()
    {
        altitudeText.text = string.Format("Balls Altitude : {0}/10m", altitudeDifference);
        BallsText.text = string.Format("Balls Score : {0}", scorePointsDifference);

        Debug.Log(" the altitude distance has been added and is showing in metres: " + "Big Balls Altitude: " + altitudeDifference.ToString() + " "+ "/10m");
    }

    public void CheckOverallWinCondition()
    {
        // Only altitudeBarsinTotal enters this check. With its default of 2, 2 × 5 = 10, so the
        // win fires on the first Test hit whatever the altitude or score is.
        if (altitudeBarsinTotal * AltitudeIncrement == 10)
        {
            // Setting the time scale to 0 stops physics. A new press of the force key in
            // TutForceApplication sets it back to 1.
            Time.timeScale = 0;
            winPanel.gameObject.SetActive(true);
            if (winSound != null)
            {
                winSound.Play();
                Debug.Log("yeah the sounds works");
            }

            Debug.Log("win condition met for tutorial level so i am workinggg , yayyy!");
        }
    }
}
