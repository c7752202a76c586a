using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Boost pickup that sets a BigBalls ball's buoyancy multiplier, shows a text and asks BoostManager
/// for new boosts.
/// </summary>
public class FreezePoweupL5 : MonoBehaviour
{
    [SerializeField] private float buoyancyBoostMultiplier = 2f; // setting the buoyancy boost multiplier
    [SerializeField] private float textWaitTime = 5f; // for the boost text to go away once its collected
    //this is to show a message that tesll the players the power up is activated from the power up
    [SerializeField] private Text BoostText;

    private void Start()
    {
        // Initially, we want the boost text to be deactivated
        BoostText.gameObject.SetActive(false);
        Debug.Log("Script for the power up boost is working");
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {   // Check if the boost prefab is triggered by the BigBalls tagged object
        if (collision.gameObject.CompareTag("BigBalls") && collision.gameObject.GetComponent<Rigidbody2D>() != null)
        {
            // Apply buoyancy boost to the big ball
            BoostBuoyancy(collision.gameObject);
            BoostManager.Instance.StartCoroutine(ShowBoostText(1f, 2f));
            Debug.Log("Boost collected by BigBalls");

            //hide the boost when the big balls have collided w it
            gameObject.SetActive(false); // Deactivates the boost GameObject when it detects BigBalls 

            //attempt to update the next power up by calling the boost manager script
            BoostManager.Instance.StartBoostInstantiation();
        }
    }
    private void BoostBuoyancy(GameObject bigBall)
    {
        // Assuming the BigBalls tagged object has a script for buoyancy calculation
        BuoyancyForceL5 buoyancyScript = bigBall.GetComponent<BuoyancyForceL5>();
        if (buoyancyScript != null)
        {
            // Apply buoyancy boost by the specified multiplier
            buoyancyScript.SetBuoyancyMultiplier(buoyancyBoostMultiplier);
            Debug.Log("Buoyancy boost  has been applied to the  BigBalls in level 5");
        }
    }
    private IEnumerator ShowBoostText(float minDelay, float maxDelay)
    {
        float waitTime = Random.Range(minDelay, maxDelay);
        BoostText.gameObject.SetActive(true);
        yield return new WaitForSeconds(waitTime);
        BoostText.gameObject.SetActive(false);
    }
}
