/*
 * Spawns level-one balls without end. After delayTime, each cycle creates ballsToInstantiate
 * copies of each of up to three prefabs at three fixed points. It tags each copy "SmallBalls" and
 * adds BuoyancyForceL1, then waits waitTime. Prefab slots left empty are skipped. The loop has no
 * exit condition and runs for as long as the coroutine lives. ForceApplicationL1 calls
 * ApplyBuoyancyToInstantiatedBalls on each press.
 */
using System.Collections;
using UnityEngine;

public class InstantiateSmallBalls : MonoBehaviour
{

    [SerializeField] private GameObject prefabInstance;
    [SerializeField] private GameObject prefabInstance1;
    [SerializeField] private GameObject prefabInstance2;
    [SerializeField] private float waitTime;
    [SerializeField] private float delayTime;

    [SerializeField] private float ballsToInstantiate = 1f;


    private void Start()
    {
        Debug.Log("This script is executing");
        StartCoroutine(DelayInstantiation());
    }

    private IEnumerator DelayInstantiation()
    {
        // This delay and every cycle wait use scaled time, so a frozen game stops spawning.
        yield return new WaitForSeconds(delayTime);
        Debug.Log("The delay instantiation has finished, the other coroutine will start");

        StartCoroutine(InstantiatedBallIntervals());
    }

    private IEnumerator InstantiatedBallIntervals()
    {
        // Nothing breaks this loop, so the balls keep piling up in the scene.
        while (true)
        {

            if (prefabInstance != null)
            {
                // The float count is compared with an int counter, so 1 gives one copy and 2.5
                // gives three (i of 0, 1 and 2).
                for (int i = 0; i < ballsToInstantiate; i++)
                {
                    GameObject instantiatedObject = Instantiate(prefabInstance, new Vector3(0.06f, 2.35f, 0f), Quaternion.identity);
                    instantiatedObject.tag = "SmallBalls";
                    // A new ball's buoyancy flag starts off; it is switched on only by a later
                    // press through the tag scan.
                    instantiatedObject.AddComponent<BuoyancyForceL1>();

                    Debug.Log("The first ball of Circle A has been instantiated");

                }
            }


            if (prefabInstance1 != null)
            {
                for (int i = 0; i < ballsToInstantiate; i++)
                {
                    GameObject instantiatedObject = Instantiate(prefabInstance1, new Vector3(5.66f, 2.29f, 0f), Quaternion.identity);
                    instantiatedObject.tag = "SmallBalls";
                    instantiatedObject.AddComponent<BuoyancyForceL1>();

                    Debug.Log("The second ball of Circle B has been instantiated");
                }
            }

            if (prefabInstance2 != null)
            {
                for (int i = 0; i < ballsToInstantiate; i++)
                {
                    GameObject instantiatedObject = Instantiate(prefabInstance2, new Vector3(-6.22f, 2.27f, 0f), Quaternion.identity);
                    instantiatedObject.tag = "SmallBalls";
                    instantiatedObject.AddComponent<BuoyancyForceL1>();
                    Debug.Log("The third ball of Circle C has been instantiated");
                }
            }

            // With waitTime 6, all three prefabs set and one copy each, three balls appear every 6
            // seconds of game time.
            yield return new WaitForSeconds(waitTime);

            Debug.Log("6 seconds have passed, three other balls of different weights are getting instantiated");




        }
        
    }


        public void ApplyBuoyancyToInstantiatedBalls()
    {
        // Balls spawned after this scan stay without buoyancy until the next key press scans
        // again.
        GameObject[] instantiatedBalls = GameObject.FindGameObjectsWithTag("SmallBalls");

        foreach (GameObject ball in instantiatedBalls)
        {
            BuoyancyForceL1 buoyancyScript = ball.GetComponent<BuoyancyForceL1>();

            if (buoyancyScript != null)
            {
                buoyancyScript.StartApplyingBuoyancy();

                Debug.Log("The instantiated  small balls are also getting force applied to them");
            }
            else
            {
                // A ball without the script has no buoyancy to stop, and the other balls go on.
                buoyancyScript?.StopApplyingBuoyancy();
            }


               
        }
    }






}
