using UnityEngine;

//last level
public class ForceApplicationL5 : MonoBehaviour
{
    [SerializeField] private KeyCode forceKey = KeyCode.Space;
    [SerializeField] private float forceVelocity = 100f;
    [SerializeField] private float maxPressDuration = 1.0f; // Maximum duration for press
    [SerializeField] private float maxForce = 500f; // Maximum force to apply
    [SerializeField] private BuoyancyForceL5[] buoyancyForceScripts; // Array to hold references to buoyancy force scripts
    [SerializeField] private InstantiateBigBallsL5 bigBallsInstantiation; // Reference to InstantiateBalls script
    [SerializeField] private Rigidbody rbForce; // Single Rigidbody for the force, which is the empty game object
    [SerializeField] private float currentPressDuration; // Track the current press duration
    [SerializeField] private float minForce; // Minimum force to apply
    private bool isKeyPressed;
    [SerializeField] private ParticleSystem forceParticles;

    // the balls go up for the longer the player holds space bar 
    // Momentum, Buoyancy, and Velocity Bar Stuff in the last level
    [Header(" Momentum , Velocity & Buoyancy Bar Stuff in the last level")]
    [SerializeField] private int Min;
    [SerializeField] private int Max;
    [SerializeField] private int Current;
    [SerializeField] private UnityEngine.UI.Image Mask;

    //audio source for  sound
    [SerializeField] private AudioSource forceSound;

    public void Awake()
    {
        // Assuming the AudioSource component is attached to the same GameObject as the script

        // Check if the AudioSource component is attached
        if (forceSound != null)
        {
            forceSound.GetComponent<AudioSource>();
            Debug.Log("the audio source exists for Level 5");
        }
    }

    // this method  will look for the script that instantiates the ball
    // assign it to my reference variable that i declared 
    public void Start()
    {

        bigBallsInstantiation = FindObjectOfType<InstantiateBigBallsL5>();
        rbForce = GetComponent<Rigidbody>();
    }

    public void Update()
    {
        // The force and the spawned-ball buoyancy calls come after the loop, so they run once per
        // press, however many scripts are listed.
        if (Input.GetKeyDown(forceKey))
        {
            isKeyPressed = true; // Set press flag

            // Loop through buoyancy force scripts and start multiplying the buoyant force
            foreach (BuoyancyForceL5 buoyancyForce in buoyancyForceScripts)
            {
                buoyancyForce.StartApplyingBuoyancy(); // Start applying buoyancy
                Debug.Log("The multiplier for the buoyant force is working because the balls are gradually going upwards in level 5 as the player presses the space bar");
            }

            //some methods need to be triggered in order for the other methods to work thus causing a chain reactions
            ApplyForce(); // Apply force
            bigBallsInstantiation.ApplyBuoyancyToInstantiatedBalls(); // Apply buoyancy to instantiated balls

            Debug.Log("the buoyancy is being applied to the big balls as the player is pressing the space bar in level fiveeee");
        }
        // The duration grows only while isKeyPressed is true, and GetKeyUp clears it.
        if (isKeyPressed)
        {
            //Increment the current press duration w the detaTeime method
            currentPressDuration += Time.deltaTime;

            // Update the buoyancy bar
            UpdateBuoyancyBar();

           
        }
        else
        {
            currentPressDuration = 0f;
        }

        if (Input.GetKeyUp(forceKey))
        {
            //here i am pushing with the charge, reseting the press settings and stopping the buoyancy on the balls w the foreach
            ApplyForce();
            ResetVariables();
            foreach (BuoyancyForceL5 buoyancyForce in buoyancyForceScripts)
            {
                buoyancyForce.StopApplyingBuoyancy(); // Stop applying buoyancy
            }
            if (forceSound != null)
            {
                forceSound.Stop(); //stop the audio source
            }
        }
    }


    public void ApplyForce()
    {
        // Calculate the normalized value between 0 and 1 based on the press duration
        float normalizedPressValue = Mathf.Clamp01(currentPressDuration / maxPressDuration);

        // the longer the player keeps pressing the space bar the bigger the force
        float forceMagnitude = Mathf.Lerp(minForce, maxForce, normalizedPressValue);

        // This uses the 3D Rigidbody on this object, not the 2D balls, and it pushes along
        // transform.up.
        rbForce.AddForce(transform.up * forceMagnitude, ForceMode.Force);
        Debug.Log("As the player is pressing the space bar, the force is currently being applied to the Big Ballls in L5");

        //if the script detects the presence of particles or audio
        //please play them and tell me that they are playng using debug Statements 
        if (forceParticles != null)
        {
            forceParticles.Play();
        }

        if (forceSound != null)
        {
            forceSound.Play();
            Debug.Log("the sound is playing for L5 , yayyyy!");
        }

    }

    public void UpdateBuoyancyBar()
    {
        // The lerp ratio can go past 1, but Mathf.Lerp clamps it, so Current stops at Max once the
        // press lasts maxPressDuration.
        Current = (int)Mathf.Lerp(Min, Max, currentPressDuration / maxPressDuration);

        // Calculate the fill amount based on the current bar value
        float currentOffset = Current - Min;
        float maxOffset = Max - Min;
        // With Min equal to Max this is a division by zero and the result is NaN.
        float fillAmount = currentOffset / maxOffset;

        // Update the bar's visual representation
        Mask.fillAmount = fillAmount;

        Debug.Log("The bar is updating in level 5 yayy");
    }

    public void ResetVariables()
    {
        // Reset the press duration and bar value
        currentPressDuration = 0f;
        isKeyPressed = false;
        // UpdateBuoyancyBar works Current out again from currentPressDuration, which is 0 here,
        // giving Min and an empty bar.
        Current = Min;
        UpdateBuoyancyBar();
        Debug.Log("The variables are gettig reset for Level 5 boi");
    }
}
