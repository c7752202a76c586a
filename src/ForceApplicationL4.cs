using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level 4 input handler: a key press turns continuous buoyancy on for the listed balls, and
/// release turns it off.
/// </summary>
public class ForceApplicationL4 : MonoBehaviour
{
    [SerializeField] private float forceVelocity = 100f;
    //Buoyancy Script variable here
    [SerializeField] private BuoyancyForceL4[] buoyancyForceScripts;
    [SerializeField] private InstantiateBallsL4 smallBallsInstantiation;
    //private variables here
    [SerializeField] private float maxPressDuration = 1.0f;
    [SerializeField] private float maxForce = 500f;
    [SerializeField] private Rigidbody rbForce;
    [SerializeField] private float currentPressDuration = 0.0f;
    [SerializeField] private KeyCode forceKey = KeyCode.Space;
    [SerializeField] private float minForce ;
     private bool isKeyPressed = false;
    [SerializeField] private ParticleSystem forceParticles;
    [Header(" Momentum , Velocity & Buoyancy Bar Stuff")]
    [SerializeField] private int Min;
    [SerializeField] private int Max;
    [SerializeField] private int Current;
    [SerializeField] private Image Mask;
    [SerializeField] private AudioSource forceSound;
    //awake],start functions  , void updates etc
    public void Awake()
    {
       // This result is discarded. forceSound is the reference set in the inspector.
        if(forceSound != null)
        {
            forceSound.GetComponent<AudioSource>();
            Debug.Log("the audio source exists for Level 4(level 3 ) broskieeeeeee");
        }


    }
    public void Start()
    {
        //finding and assigning all the scripts that need to be initialized at start
        smallBallsInstantiation = FindObjectOfType<InstantiateBallsL4>();
        //rigid body components and other basic components for colldier and rigidbdy
        rbForce = GetComponent<Rigidbody>();
        //force + movement logic in update
        
    }
   public void Update()
   {
        if(Input.GetKeyDown(forceKey))
        {
            isKeyPressed = true;
            // The loop switches on the listed scripts; the force and the spawner-wide buoyancy run
            // once per press after it.
            foreach (var buoyancyForceScript in buoyancyForceScripts)
             {
                 buoyancyForceScript.StartApplyingBuoyancy();
                Debug.Log("The multiplier for the buoyant force is working because the balls are gradually going upwards in level 4  as the player presses the space bar");
             }
            ApplyForce();
            // The InstantiateBallsL4 method is called with no null check, so a scene without
            // it fails here.
            smallBallsInstantiation.ApplyBuoyancyToInstantiatedBalls();

            Debug.Log("the buoyancy is being applied to the small balls in level 4  as the player is pressing the space bar");
            
        }
        if(isKeyPressed)
        {
            // Duration only grows while the key is held. It feeds the bar, and the force that
            // ApplyForce pushes with at key up.
            currentPressDuration += Time.deltaTime; //for instance if we press the key 
            UpdateBuoyancyBar();
        }
        else
        {
           currentPressDuration = 0f;
        }
        if(Input.GetKeyUp(forceKey))
        {
            ApplyForce();
            ResetVariables(); 
            //stopping the buoyancy force here by using the for loop
            foreach(var buoyancyForceScript in buoyancyForceScripts)
            {
                 buoyancyForceScript.StopApplyingBuoyancy();
            }
           
            // Only the sound is stopped. Particles keep playing until they finish.
            if (forceSound != null)
            {
                forceSound.Stop();
            }
        }
       
   }
//function to apply force upwards when space Bar is preesed 
    public void ApplyForce()
    {
        //thi bit is dense 
        // more and more time we press the space bar , the more force gets calculated based on the maxwidth , max duration, and then lerped linearly to apply that force upwards
        float normalizedPressDuration = Mathf.Clamp01(currentPressDuration / maxPressDuration);
        float force = Mathf.Lerp(minForce , maxForce, normalizedPressDuration);
        rbForce.AddForce(transform.up * force, ForceMode.Force);
        Debug.Log("As the player is pressing the space bar, the force is currently being applied to the  small Ballls in level 4 ");
        //particles on force alapplied
        if(forceParticles != null)
        {
            forceParticles.Play(); 
        }
        if(forceSound != null)
        {
            forceSound.Play();
             Debug.Log("the sound is playing for level 4, yayyyy!");
        }
    }
    //this function updates the bouyancy bar , it updates it according to the lerp point of the linear lerp by mapping it from 0 to 1 which is
    //magnitude 0 to 1
    public void UpdateBuoyancyBar()
    {
        // For example, Min 0, Max 10 and half the max duration give 5. The int cast means
        // the bar moves in whole steps.
        Current = (int)Mathf.Lerp(Min, Max, currentPressDuration / maxPressDuration);
        float currentOffset = Current - Min;
        float maxOffset = Max - Min;
        float normalizedOffset = currentOffset / maxOffset;
        Mask.fillAmount = normalizedOffset;
        Debug.Log("The bar is updating in level 4 yayy");
    }
    public void ResetVariables()
    {
        currentPressDuration = 0f;
        isKeyPressed = false;
        // Setting Current here is overwritten straight away by UpdateBuoyancyBar. Since the
        // duration is 0, that recomputes Current as Min and empties the bar.
        Current = Min;
        UpdateBuoyancyBar();
        Debug.Log("The variables are gettig reset for Level four 4444 boi");
    }
}
