/*
 * Runs the charge-and-push key for level two using BuoyancyForceL2 scripts and
 * InstantiateBigBalls. A press switches buoyancy on and pushes once. Holding the key fills the
 * bar. Release pushes with the charged strength, resets the bar, switches the listed scripts off
 * and stops the sound. Unlike level one, ApplyForce never changes the time scale, and the release
 * push is not gated on a pause.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForceApplicationL2 : MonoBehaviour
{
    [SerializeField] private BuoyancyForceL2[] buoyancyForceScripts;
    [SerializeField] private InstantiateBigBalls bigBallsInstantiation;
    [SerializeField] private Rigidbody rbForce;
    [SerializeField] private KeyCode forceKey = KeyCode.Space;

    [SerializeField] private float currentPressDuration;
    [SerializeField] private float minForce;
    [SerializeField] private float forceVelocity = 100f;
    [SerializeField] private float maxPressDuration = 1f;
    [SerializeField] private float maxForce = 500f;

    private bool isKeyPressed;

    [SerializeField] private ParticleSystem forceParticles;

    [Header(" Momentum , Velocity & Buoyancy Bar Stuff")]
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
            Debug.Log("the audio source exists for L2");
        }
    }

    public void Start()
    {
        // Start overrides the Inspector references with the first InstantiateBigBalls in the scene
        // and this object's Rigidbody; without a Rigidbody, ApplyForce has nothing to push.
        bigBallsInstantiation = FindObjectOfType<InstantiateBigBalls>();
        rbForce = GetComponent<Rigidbody>();
    }

    public void Update()
    {
        // The force, the sound and the re-scan run once on the key press, after the entries in
        // buoyancyForceScripts are switched on.
        if (Input.GetKeyDown(forceKey))
        {
            isKeyPressed = true;

            foreach (BuoyancyForceL2 script in buoyancyForceScripts)
            {
                script.StartApplyingBuoyancy();

                Debug.Log("The multiplier for the buoyant force is working because the balls are gradually going upwards in level 2 as the player presses the space bar");
            }

            ApplyForce();

            // The tag scan runs after the push, and reaches only big balls that exist at the
            // moment of the press.
            bigBallsInstantiation.ApplyBuoyancyToInstantiatedBalls();

            Debug.Log("the buoyancy is being applied to the big balls as the player is pressing the space bar");
        }

        // The duration runs in scaled time, so with the game frozen the bar stops filling.
        if (isKeyPressed)
        {
            currentPressDuration += Time.deltaTime;
            UpdateBuoyancyBar();
        }
        else
        {
            currentPressDuration = 0f;
        }

        if (Input.GetKeyUp(forceKey))
        {
            // This call comes before ResetVariables because the reset clears the duration the push
            // is sized from.
            ApplyForce();
            ResetVariables();

            // Only the array entries are switched off here; balls switched on by the tag scan stay
            // buoyant.
            foreach (BuoyancyForceL2 script in buoyancyForceScripts)
            {
                script.StopApplyingBuoyancy();
            }

            if (forceSound != null)
            {
                forceSound.Stop();
            }
        }



    }

    public void ApplyForce()
    {




        // On the press frame the duration is 0, so the magnitude is minForce; on the release frame
        // it is what the hold charged, as the bar shows.
        float forcePercentage = Mathf.Clamp01(currentPressDuration / maxPressDuration);
        // Example: minForce 50, maxForce 500, maxPressDuration 1 and a 0.5 second hold give 275.
        float forceMagnitude = Mathf.Lerp(minForce, maxForce, forcePercentage);

        // ForceMode.Force applies for one physics step, once at the press and once at the release.
        rbForce.AddForce(transform.up * forceMagnitude, ForceMode.Force);
        Debug.Log("As the player is pressing the space bar, the force is current;y being applied to the Big Ballls");


        if (forceParticles != null)
        {
            forceParticles.Play();
        }


        if (forceSound != null)
        {
            forceSound.Play();
            Debug.Log("the sound is playing for l2 , yayyyy!");
        }

    }

    public void UpdateBuoyancyBar()
    {

        // Example: Min 10, Max 60 and half the maximum hold give 35, an offset of 25 out of 50, so
        // a fill of 0.5.
        Current = (int)Mathf.Lerp(Min, Max, currentPressDuration / maxPressDuration);

        float currentOffset = Current - Min;
        float maxOffset = Max - Min;

        float fillAmount = currentOffset / maxOffset;
        Mask.fillAmount = fillAmount;
        Debug.Log("The bar is updating in level 2 yayy");
    }

    public void ResetVariables()
    {
        currentPressDuration = 0f;
        isKeyPressed = false;
        // The bar update that follows sees a duration of 0, so the fill goes to empty whatever
        // Current held.
        Current = Min;
        UpdateBuoyancyBar();
        Debug.Log("The variables are gettig reset for Level 2 boi");
    }
}
