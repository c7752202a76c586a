using UnityEngine;
using System.Collections;

//level 5

public class BoostManager : MonoBehaviour
{
    /// <summary>
    /// The manager of the loaded scene; it goes with its scene, and the next scene's manager is stored.
    /// </summary>
    public static BoostManager Instance { get; private set; }

    [SerializeField] private GameObject boostInstanceA;
    [SerializeField] private GameObject boostInstanceB;
    [SerializeField] private float delayTime = 5f;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    // Method to trigger instantiation with delay
    public void StartBoostInstantiation()
    {
        // Every call starts its own coroutine, so each boost collected spawns another pair of
        // boosts.
        StartCoroutine(InstantiateBoostsWithDelay(delayTime));
    }

    private IEnumerator InstantiateBoostsWithDelay(float delay)
    {
        yield return new WaitForSeconds(delay);

        if (boostInstanceA != null)
        {
            // For boostInstanceA
            boostInstanceA.gameObject.SetActive(true);
            Instantiate(boostInstanceA, new Vector3(-6.073f, 1.9321f, 0), Quaternion.identity);
            Debug.Log("Boost instance A has been instantiated w no probllemms");
        }

        if (boostInstanceB != null)
        {
            // For boostInstanceB
            boostInstanceB.gameObject.SetActive(true);
            Instantiate(boostInstanceB, new Vector3(4.295f, -0.926f, 0), Quaternion.identity);
            Debug.Log("Boost instance B has been instantiated w no ");
        }
    }
}
