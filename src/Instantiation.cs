/*
 * Runs the same delayed, repeating spawn cycle as Balls for three other prefabs, placing copies
 * one unit lower on the same x positions and tagging them Weighted. Start begins a delayTime wait.
 * An endless loop then spawns each assigned prefab ballsToInstantiate times and waits waitTime
 * seconds. The buoyancy method searches the whole scene by tag, so it also reaches the copies from
 * Balls and any other Weighted object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Instantiation : MonoBehaviour
{
    //instantiating  balls here 
    [SerializeField] GameObject prefabInstance;
    [SerializeField] GameObject prefabInstance1;
    [SerializeField] GameObject prafabInstance2;
    [SerializeField] private float ballsToInstantiate = 1f;
    //time Variables here
    [SerializeField] private float waitTime ;
    [SerializeField] private float delayTime;
    
    private void Start()
    {
        Debug.Log("this script is executing");
         StartCoroutine(DelayInstantiation());
    }
    private IEnumerator DelayInstantiation()
    {
        yield return new WaitForSeconds(delayTime);
        Debug.Log("the delay instantion has finished , the other co routine will start");
        StartCoroutine(InstantiatedBallIntervals());
    }
    private IEnumerator InstantiatedBallIntervals()
    {
        while (true)
        {


        // An unassigned prefab is skipped, so the other two still spawn each cycle.
        if (prefabInstance != null)
        {
            for(int i = 0; i < ballsToInstantiate; i++)
            {
                // No reference to the copy is kept. The buoyancy search below finds it again by
                // its tag.
                GameObject instantiatedObject = Instantiate(prefabInstance, new Vector3(0.06f, 2.35f, 0f), Quaternion.identity);
            instantiatedObject.tag = "Weighted";
             Debug.Log("the first small ball  of Circle 1 has been instantiated");
            }
            
        }
        if (prefabInstance1 != null)
        {
              for(int i = 0; i < ballsToInstantiate; i++)
            {  
                 GameObject instantiatedObject = Instantiate(prefabInstance1, new Vector3(5.66f, 2.29f, 0f), Quaternion.identity);
            instantiatedObject.tag = "Weighted";
                 Debug.Log("the second  small ball of Circle 2 has been instantiated");
            }  
            
        }
        if (prafabInstance2 != null)
        {
              for(int i = 0; i < ballsToInstantiate; i++)
            {  
                      GameObject instantiatedObject = Instantiate(prafabInstance2, new Vector3(-6.22f, 2.27f, 0f), Quaternion.identity);
            instantiatedObject.tag = "Weighted";
                 Debug.Log("the third small  ball of Circle 3 has been instantiated");
            }  
            
        }
         // The wait comes after spawning, so the first batch appears right after delayTime and
         // each later batch waitTime after the previous one.
         yield return new WaitForSeconds(waitTime);
          Debug.Log("6 seconds has passed, three other balls of different weights are getting instantiated");
        }
        
    }

public void ApplyBuoyancyToInstantiatedBalls()
    {
        // Find all objects with the "Weighted" tag
        GameObject[] weightedObjects = GameObject.FindGameObjectsWithTag("Weighted");

        // Apply buoyancy to each instantiated object
        foreach (var weightedObject in weightedObjects)
        {
            // Objects without a BuoyancyForce, such as those carrying only BuoyancyForceL4, get
            // null here and are passed over by the check below.
            var buoyancyForce = weightedObject.GetComponent<BuoyancyForce>();

            if (buoyancyForce != null)
            {
                buoyancyForce.ApplyBuoyancyForce();
            }
        }
    }
}
