/*
 * Tracks level-one progress from colliders tagged "SmallBalls" that enter this object's 2D
 * trigger. Each such hit adds a fixed altitude step and a fixed score step, refreshes both UI
 * texts and then tests for the win. The win comes when the altitude total equals the bar count
 * times the altitude step. At that point time is frozen, the optional win sound plays and the win
 * panel is shown. Both running totals are serialized, so any value set in the Inspector is where
 * counting begins.
 */
using UnityEngine.UI;
using UnityEngine;

public class AltitudeBars : MonoBehaviour
{

    /// <summary>
    /// From a start of 0, each hit adds 10 altitude and 4 score, so with altitudeBarsinTotal at 10
    /// the win comes on the tenth hit, at 100 altitude and 40 score.
    /// </summary>
    private const float AltitudeIncrement = 10;
    private const float ScoreIncrement = 4f;


    [Header("AltitudeBars Stuff for Level 1")]
    [SerializeField] private float altitudeDifference;
    [SerializeField] private int altitudeBarsinTotal;
    [SerializeField] private Text altitudeText;


    [Header("Scoring Stuff for Level 1")]
    [SerializeField] private float scorePointsDifference;
    [SerializeField] private float ballsNumberinTotal;
    [SerializeField] private Text smallBallsText;


    [SerializeField] private GameObject winPanel;

    [SerializeField] AudioSource winSound;

    public void Start()
    {
      
      Debug.Log("i am workinggggg in Level 1 ");

      if (winSound != null)
        {
            winSound.GetComponent<AudioSource>();
            Debug.Log("win sound is assigned in level 1");
        }

    }


  public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("SmallBalls"))
        {
            Debug.Log("altitude bar has been found : " + collision);
            altitudeDifference += AltitudeIncrement;
            scorePointsDifference += ScoreIncrement;

            // The texts are refreshed before the win test, so the final totals are on screen when
            // the panel appears and time stops.
            UpdateAltitudeandScore();
            CheckOverallWinCondition();
        }
    }

    public void UpdateAltitudeandScore() 
    {


        altitudeText.text = string.Format("Small Balls Altitude : {0}/100m", altitudeDifference);
        smallBallsText.text = string.Format("Small Balls Score : {0}", scorePointsDifference);


        Debug.Log(" the altitude distance has been added and is showing in metres: Small Balls Altitude: " + altitudeDifference.ToString() + " /100m");
        Debug.Log(" the score has been added and is showing: Small Balls Score: " + scorePointsDifference.ToString() + " /60");
        
    }

    public void CheckOverallWinCondition()
    {

        // The target is derived on every check: 10 bars times 10 gives 100.
        float altitudedistance = altitudeBarsinTotal * AltitudeIncrement;

            if (altitudeDifference == altitudedistance)
            {

                // A time scale of 0 stops physics steps and every WaitForSeconds wait, which also
                // holds any spawning coroutine.
                Time.timeScale = 0f;

                if (winSound != null)
                {
                    winSound.Play();
                    Debug.Log("okay its finne it spanas");

                }


                winPanel.gameObject.SetActive(true);
                Debug.Log("win condition met for level 1 , yayyy!");
            }

    }

}
