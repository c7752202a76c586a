/*
 * Runs the tutorial's charge-and-push input. Start freezes time, and the first press of forceKey
 * unfreezes it, tells every listed TutBuoyancyForce to start lifting and gives a push. Holding the
 * key charges currentPressDuration and fills a masked UI bar. Releasing it pushes with the charged
 * force, empties the bar, stops buoyancy on all listed scripts and stops the sound. The push goes
 * to a 3D Rigidbody on this object, while the buoyancy scripts drive their own 2D bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutForceApplication : MonoBehaviour
{
    [SerializeField] private TutBuoyancyForce[] buoyancyForceScripts;
    [SerializeField] private Rigidbody rbForce;
    [SerializeField] private float currentPressDuration;
    [SerializeField] private float minForce;
    private bool isKeyPressed;
    [SerializeField] private float forceVelocity = 100f;
    [SerializeField] private float maxPressDuration= 1f;
    [SerializeField] private float maxForce= 500f;
    [SerializeField] private KeyCode forceKey = KeyCode.Space;
    [SerializeField] private ParticleSystem forceParticles;

    [Header("Buoyancy, Momentum and Velocity Stuff")]
    [SerializeField] private int Min;
    [SerializeField] private int Max;
    [SerializeField] private int Current;
    [SerializeField] private Image Mask;
    [SerializeField] private AudioSource forceSound;

    public void Awake()
    {
        if (forceSound != null)
        {
            forceSound.GetComponent<AudioSource>();
            Debug.Log("audio source assigned");
        }
    }
    public void Start()
    {
        // This replaces any Rigidbody set in the inspector with the one on this GameObject.
        rbForce = GetComponent<Rigidbody>();
        // The scene stays frozen until the first key press, because ApplyForce sets the time scale
        // back to 1 in that same frame.
        Time.timeScale = 0;
    }

    public void Update()
    {
        if (Input.GetKeyDown(forceKey))
        {
            isKeyPressed = true;
            foreach (var buoyancyScript in buoyancyForceScripts)
            {
                buoyancyScript.StartApplyingBuoyancy();
               Debug.Log("The multiplier for the buoyant force is working because the balls aren't shooting immeditaely now");
            }
            ApplyForce();

        }

        if (isKeyPressed)
        {
            // Time.deltaTime is scaled, so charging stops while the game is paused.
            currentPressDuration += Time.deltaTime;
            UpdateBuoyancyBar();
        }
        else
        {
            // This keeps the charge at zero between presses, so a new press starts from nothing.
            currentPressDuration = 0;
        }

        if (Input.GetKeyUp(forceKey))
        {
            // The release pushes with what the hold charged, unless the game is paused (a win or the
            // pause button): a push would end the pause, as a press does.
            if (Time.timeScale > 0f)
            {
                ApplyForce();
            }
            ResetVariables();
            foreach (var buoyancyScript in buoyancyForceScripts)
            {
                buoyancyScript.StopApplyingBuoyancy();
            }
            if (forceSound != null)
            {
                forceSound.Stop();
            }
        }

    }
    public void ApplyForce()
    {
        Time.timeScale = 1;
        // On key down currentPressDuration is still 0, so the force is minForce; on key up it is
        // what the hold charged.
        float normalizedPressDuration = Mathf.Clamp01(currentPressDuration / maxPressDuration);
        // With minForce 50, maxForce 500 and a 0.5 s hold out of 1 s, the force is 50 + 0.5 × 450
        // = 275.
        float force = Mathf.Lerp(minForce, maxForce, normalizedPressDuration);
        rbForce.AddForce(transform.up * force, ForceMode.Force);
        Debug.Log("Force is being applied to the tutorial balls in the upwards direction by virtue of pressing the spacebar key");

        if (forceParticles != null)
        {
            forceParticles.Play();
        }

        // Play the sound
        if (forceSound != null)
        {
            forceSound.Play();
            Debug.Log("The sound is playing, yayyyy!");
        }
    }

    public void UpdateBuoyancyBar()
    {
        // With Min 0, Max 100 and a 0.25 s hold out of 1 s, Current is 25 and the fill is 0.25.
        // Lerp clamps its t, so holds longer than maxPressDuration keep the bar full. Max must
        // differ from Min, because their difference is the divisor.
        Current = (int)Mathf.Lerp(Min, Max, currentPressDuration /maxPressDuration);
        float currentOffset = Current - Min;
        float maximumOffset = Max - Min;
        float fillAmount = currentOffset /maximumOffset;
        Mask.fillAmount = fillAmount;
        Debug.Log("The bar is updating the tut level yayy");

    }
    public void ResetVariables()
    {
        currentPressDuration = 0;
        isKeyPressed = false;
        // UpdateBuoyancyBar recomputes Current from the zeroed duration, which gives Min again and
        // empties the bar.
        Current = Min;
        UpdateBuoyancyBar();
        Debug.Log("I'm defs working in the tutorial level");
    }
}
