/*
 * Counts trigger hits from colliders tagged SmallBalls. Each hit adds fixed altitude and score
 * steps, writes both to UI text, and ends the level once altitude reaches a target set by the bar
 * count. The update runs before the win check, so the text already shows the final value when time
 * freezes.
 */
using UnityEngine;
using UnityEngine.UI;
public class AltitudeBarsL4 : MonoBehaviour
{
    private const float AltitudeIncrement = 12f;
    private const float ScoreIncrement = 2f;
    [Header("AltitudeBars Stuff for Level 4 ")]
     [SerializeField] private float altitudeDifference = 0f;
    [SerializeField] private Text altitudeText;
    [Header("Scoring Stuff for Level 4")]
    [SerializeField] private float scorePointsDifference = 0f;
    [SerializeField] private float ballsNumberinTotal = 0f;
    [SerializeField] private Text SmallBallsScoreText;
    [SerializeField] int altitudeBarsinTotal = 15;
    [SerializeField] private GameObject winPanel;
    [SerializeField] private AudioSource winSound;
    
    public void Start()
    {
        if(winSound != null)
        {
            winSound.GetComponent<AudioSource>();
            Debug.Log("win sound is aassigneddd");
        }
        Debug.Log("i am workinggggg in Level  4 babyyyyy");
    }
  public void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("SmallBalls"))
        {
            Debug.Log("altitude bar has been found : " + collision);
            altitudeDifference += AltitudeIncrement;
            scorePointsDifference += ScoreIncrement;
            UpdateAltitudeandScore();
            CheckOverallWinCondition();
        }
        
    }
    public void UpdateAltitudeandScore()//this updates both the altitude and the score
    { 
        altitudeText.text = string.Format("Small Balls Altitude : {0}/180m", altitudeDifference);
        SmallBallsScoreText.text = string.Format("Small Balls Score : {0}", scorePointsDifference);
        Debug.Log(" the altitude distance has been added and is showing in metres: Small  Balls Altitude: " + altitudeDifference.ToString() + " /180m");
        Debug.Log(" the score has been added and is showing: Small Balls Score: " + scorePointsDifference.ToString()  + " /120");
    }
    public void CheckOverallWinCondition()
    {
        // With the default 15 bars this is 15 × 12 = 180, which matches the /180m written in the
        // altitude text. That label is fixed text and does not follow changes to either value.
        float requiredAltitude = altitudeBarsinTotal * AltitudeIncrement;
        // Exact equality means the win runs only on the hit that lands on the target. A 16th hit
        // gives 192 and does not trigger it again.
        if(altitudeDifference == requiredAltitude)
        {
            // A timeScale of 0 stops time-scaled updates and physics steps while the win panel is
            // shown.
            Time.timeScale = 0f;
            if(winSound != null)
            {
                winSound.Play();
                Debug.Log("yess it works! in level 4 and congrats");
            }
            winPanel.gameObject.SetActive(true);
            Debug.Log("win condition met for level 4 so i am workinggg yessss , yayyy!");
        }
    }
}
