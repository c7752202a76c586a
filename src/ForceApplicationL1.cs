/*
 * Runs the charge-and-push key for level one. On key down it switches on the listed
 * BuoyancyForceL1 scripts, applies one push, and has InstantiateSmallBalls switch on buoyancy for
 * every ball tagged at that moment. While the key is held, the hold time grows each frame and
 * fills a UI mask. On release, a push scaled by the hold time is applied when the game is not
 * paused, the bar resets, the listed scripts are switched off and the sound stops. Balls switched
 * on through the tag scan keep their flag when the key is released.
 */
using UnityEngine;
using UnityEngine.UI;

public class ForceApplicationL1 : MonoBehaviour
{
    [SerializeField] private BuoyancyForceL1[] buoyancyForceScripts;
    [SerializeField] private InstantiateSmallBalls smallballsInstantiation;
    [SerializeField] private Rigidbody rbForce;
    [SerializeField] private KeyCode forceKey = KeyCode.Space;

    [SerializeField] private float currentPressDuration;
    [SerializeField] private float minForce;
    [SerializeField] private float forceVelocity = 100f;
    [SerializeField] private float maxPressDuration = 1f;
    [SerializeField] private float maxForce = 500f;

    private bool isKeyPressed;

    [SerializeField] private ParticleSystem forceParticles;


    [Header("Momentum , Velocity & Buoyancy Bar Stuff")]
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
            Debug.Log("audio source assigned and is workinggg");
        }
    }

    public void Start()
    {
        // These assignments replace whatever was set in the Inspector with the first
        // InstantiateSmallBalls found in the scene and this object's own 3D Rigidbody.
        smallballsInstantiation = FindObjectOfType<InstantiateSmallBalls>();
        rbForce = GetComponent<Rigidbody>();


    }

    public void Update()
    {
        // The force, the sound and the re-scan of tagged balls run once on the key press, not once
        // per frame, after the listed scripts are switched on.
        if (Input.GetKeyDown(forceKey))
        {
            isKeyPressed = true;

            foreach (BuoyancyForceL1 script in buoyancyForceScripts)
            {
                script.StartApplyingBuoyancy();

                Debug.Log("The multiplier for the buoyant force is working because the balls are gradually going upwards in level 1");
            }

            // On the first frame currentPressDuration is still 0, so this uses minForce; the
            // release pushes with what the hold charged.
            ApplyForce();

            smallballsInstantiation.ApplyBuoyancyToInstantiatedBalls();

            Debug.Log("the buoyancy, momentum and velocity is being applied to the small balls");
        }

        // The key-down frame already adds its deltaTime, so the bar starts moving on the press
        // frame.
        if (isKeyPressed)
        {
            currentPressDuration += Time.deltaTime;
            UpdateBuoyancyBar();
        }
        else
        {
            // While the key is up the duration is forced to 0 each frame, which is why the
            // press-frame push uses minForce.
            currentPressDuration = 0f;
        }

        if (Input.GetKeyUp(forceKey))
        {
            // The release pushes with what the hold charged, unless the game is paused (a win, a
            // retry or the pause button): a push would end the pause, as a press does.
            if (Time.timeScale > 0f)
            {
                ApplyForce();
            }
            // The reset must follow the push, because it zeroes the duration that ApplyForce
            // reads.
            ResetVariables();

            foreach (BuoyancyForceL1 script in buoyancyForceScripts)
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

        // Every call sets the time scale to 1, so a press resumes a frozen game.
        Time.timeScale = 1f;

        // Example: with maxPressDuration 1, minForce 100 and maxForce 500, a 0.4 second hold gives
        // 0.4 and a push of 260; a 2 second hold clamps to 1 and gives 500.
        float forcePercentage = Mathf.Clamp01(currentPressDuration / maxPressDuration);
        float forceMagnitude = Mathf.Lerp(minForce, maxForce, forcePercentage);

        // ForceMode.Force on a single call acts for one physics step only.
        rbForce.AddForce(transform.up * forceMagnitude, ForceMode.Force);
        Debug.Log("Force is being applied to the small balls in level 1 in the upwards direction by virtue of holding down the spacebar key");


        if (forceParticles != null)
        {
            forceParticles.Play();
        }


        if (forceSound != null)
        {
            forceSound.Play();
            Debug.Log("The sound is playing in L1 , yayyyy!");
        }


    }


    public void UpdateBuoyancyBar()
    {
        // Example: Min 0, Max 100 and 0.4 of the maximum hold give 40, and so a fill of 0.4. Lerp
        // clamps its fraction, so the bar stops at full. The int cast truncates, so 37.9 becomes
        // 37.
        Current = (int)Mathf.Lerp(Min, Max, currentPressDuration / maxPressDuration);

        float currentOffset = Current - Min;
        float maxOffset = Max - Min;

        float fillAmount = currentOffset / maxOffset;
        Mask.fillAmount = fillAmount;
        Debug.Log("The bar is updating the tut level yayy");
    }

    public void ResetVariables()
    {
        currentPressDuration = 0f;
        isKeyPressed = false;
        // The following bar update runs with a duration of 0, which sets Current back to Min and
        // empties the fill.
        Current = Min;
        UpdateBuoyancyBar();
        Debug.Log("I'm defs working in level 1 too");
    }
}
