using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles the lift key: starts the force, sound and particles, triggers buoyancy on all balls, and
/// fills the bar while the key is held.
/// </summary>
public class ForceApplication : MonoBehaviour
{
    [SerializeField] private float forceVelocity = 100f;
    //Buoyancy Script variable here
    [SerializeField] private BuoyancyForce[] buoyancyForceScripts;
    [SerializeField] private Balls bigballsInstantiation;
    [SerializeField] private Instantiation smallballsInstantiation;
    //private variables here
    [SerializeField] private float maxPressDuration = 1.0f;
    [SerializeField] private float maxForce = 500f;
    [SerializeField] private Rigidbody rbForce;
    [SerializeField] private float currentPressDuration = 0.0f;
    [SerializeField] private KeyCode forceKey = KeyCode.Space;
    [SerializeField] private float minForce ;
     private bool isKeyPressed = false;
    [SerializeField] private ParticleSystem windParticles;
    //bouyancy bar stuff variables here
    [Header("Buoyancy Bar Stuff")]
    [SerializeField] private int Min;
    [SerializeField] private int Max;
    [SerializeField] private int Current;
    [SerializeField] private Image Mask;
    [SerializeField] private AudioSource forceSound;
    //awake],start functions  , void updates etc
    public void Awake()
    {
       // This call's result is discarded, and forceSound keeps the value set in the inspector.
        if(forceSound != null)
        {
            forceSound.GetComponent<AudioSource>();
            Debug.Log("audio source assigned for level 3");
        }


    }
    public void Start()
    {
        //finding and assigning all the scripts that need to be initialized at start
        smallballsInstantiation = FindObjectOfType<Instantiation>();
        bigballsInstantiation = FindObjectOfType<Balls>();
        //rigid body components and other basic components for colldier and rigidbdy
        rbForce = GetComponent<Rigidbody>();
        //force + movement logic in update
        
    }
   public void Update()
   {
        // The buoyancy calls below happen once per press, not every frame the key is held.
        if(Input.GetKeyDown(forceKey))
        {
            isKeyPressed = true;
            ApplyForce();
           
            // The array is indexed directly, so it must hold at least six entries.
            buoyancyForceScripts[0].ApplyBuoyancyForce();
            buoyancyForceScripts[1].ApplyBuoyancyForce();
            buoyancyForceScripts[2].ApplyBuoyancyForce();
            buoyancyForceScripts[3].ApplyBuoyancyForce();
            buoyancyForceScripts[4].ApplyBuoyancyForce();
            buoyancyForceScripts[5].ApplyBuoyancyForce();
            // Balls tagged "Weighted" are found by both spawners, so each ball with BuoyancyForce
            // is pushed twice, plus once more if it is also in the array.
            smallballsInstantiation.ApplyBuoyancyToInstantiatedBalls();
            bigballsInstantiation.ApplyBuoyancyToInstantiatedBalls();
            Debug.Log("the buoyancy is being applied to the balls as you press space bar dont worry");  
        }
        // isKeyPressed keeps the duration growing between GetKeyDown and GetKeyUp.
        if(isKeyPressed)
        {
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
            // Releasing the key stops only the sound. The particles are not stopped here.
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
        // This is a ForceMode.Force push along transform.up, applied at the press and at the release.
        rbForce.AddForce(transform.up * force, ForceMode.Force);
        Debug.Log("Force is being applied upwards by virtue of pressing the spacebar key");
        //particles on force alapplied
        if(windParticles != null)
        {
            windParticles.Play(); 
        }
        if(forceSound != null)
        {
            forceSound.Play();
             Debug.Log("the sound is playing for level 3 , yayyyy!");
        }
    }
    //this function updates the bouyancy bar , it updates it according to the lerp point of the linear lerp by mapping it from 0 to 1 which is
    //magnitude 0 to 1
    public void UpdateBuoyancyBar()
    {
        // The bar ratio is not clamped, so holding past maxPressDuration makes Lerp cap Current at
        // Max. For example, Min 0, Max 100, half of maxPressDuration gives 50, which is a fill of
        // 0.5.
        Current = (int)Mathf.Lerp(Min, Max, currentPressDuration / maxPressDuration);
        float currentOffset = Current - Min;
        float maxOffset = Max - Min;
        // Setting Max equal to Min makes this divide by zero.
        float normalizedOffset = currentOffset / maxOffset;
        Mask.fillAmount = normalizedOffset;
        Debug.Log("the bouyancy bar is workinggggg in level 3");
    }
    /// <summary>
    /// The fill amount is left where it was, so the bar shows the last level until the next press.
    /// </summary>
    public void ResetVariables()
    {
        currentPressDuration = 0f;
        isKeyPressed = false;
    }
}
