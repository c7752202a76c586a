/*
 * Spawns copies of up to three prefabs at fixed positions, first after delayTime seconds and then
 * every waitTime seconds without end, tagging each copy Weighted. Start launches the delay
 * coroutine, which chains into the endless spawn loop. ApplyBuoyancyToInstantiatedBalls is called
 * from ForceApplication on a key press. It pushes every Weighted object in the scene that has a
 * BuoyancyForce, not only this spawner's copies.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Balls : MonoBehaviour

{
    //instantiating  balls here 
    [SerializeField] GameObject prefabInstanceA;
    [SerializeField] GameObject prefabInstanceB;
    [SerializeField] GameObject prefabInstanceC;
    [SerializeField] private float ballsToInstantiate = 1f;
    //time Variables here
    [SerializeField] private float waitTime ;
    [SerializeField] private float delayTime;
    
    private void Start()
    {
        Debug.Log("this script also works bruddda");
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


        if (prefabInstanceA != null)
        {
            // The float count is compared against an int index, so 1 spawns one copy and 2.5
            // spawns three (i = 0, 1, 2). Zero or less spawns none.
            for(int i = 0; i < ballsToInstantiate; i++)
            {
                GameObject instantiatedObject = Instantiate(prefabInstanceA, new Vector3(0.06f, 3.35f, 0f), Quaternion.identity);

            // Altitudes and CheckPoints count this tag on trigger, and the buoyancy search below
            // finds objects by it.
            instantiatedObject.tag = "Weighted";
             Debug.Log("the first  big ball of Circle 1 has been instantiated");
            }
            
        }
        if (prefabInstanceB != null)
        {
              for(int i = 0; i < ballsToInstantiate; i++)
            {  
                 GameObject instantiatedObject = Instantiate(prefabInstanceB, new Vector3(5.66f, 3.29f, 0f), Quaternion.identity);
            instantiatedObject.tag = "Weighted";
            }  
            
        }
        if (prefabInstanceC != null)
        {
              for(int i = 0; i < ballsToInstantiate; i++)
            {  
                      GameObject instantiatedObject = Instantiate(prefabInstanceC, new Vector3(-6.22f, 3.27f, 0f), Quaternion.identity);
            instantiatedObject.tag = "Weighted";
            }  
            
        }
         yield return new WaitForSeconds(waitTime);
          Debug.Log("8 seconds has passed, three other balls of different weights are getting instantiated");
        }
        
    }
     /// <summary>
     /// Instantiation tags its copies the same way, and ForceApplication calls both spawners'
     /// versions on the same key press. As a result, each Weighted ball with a BuoyancyForce is
     /// pushed once by each call.
     /// </summary>
     public void ApplyBuoyancyToInstantiatedBalls()
    {
        // Find all objects with the "Weighted" tag
        GameObject[] weightedObjects = GameObject.FindGameObjectsWithTag("Weighted");

        // Apply buoyancy to each instantiated object
        foreach (var weightedObject in weightedObjects)
        {
            var buoyancyForce = weightedObject.GetComponent<BuoyancyForce>();

            if (buoyancyForce != null)
            {
                buoyancyForce.ApplyBuoyancyForce();
            }
        }
    }
}
