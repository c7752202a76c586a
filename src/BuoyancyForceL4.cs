using UnityEngine;

/// <summary>
/// A level 4 buoyancy that repeats every physics step while enabled, scaled by a multiplier and followed
/// by a speed cap.
/// </summary>
public class BuoyancyForceL4 : MonoBehaviour
{
    //logic is somewhat the same as level 3 for bouyancy stuff but with small modifications
    [Header("Small Balls Buoyancy Stuff")]
    [SerializeField] private float objectDensity;
    [SerializeField] private float fluidDensity;
    [SerializeField] private float gravityScale;
    private Rigidbody2D rbForce;
    private float gravity;
    private bool isBuoyant;
    private bool applyBuoyancy; // we will decide if we want to apply the buoyancy or not in other scripts
    [SerializeField] private float buoyantForceMultiplier = 0.5f;
    [SerializeField] private float maxVelocity= 5f;//complex stuff because velocity and buoynacy forces  get added, so you need some method to move upwards for a bit
    public void Start()
    {
        rbForce = GetComponent<Rigidbody2D>();
        gravity = Mathf.Abs(Physics2D.gravity.y) * gravityScale;
    }
    public void FixedUpdate()
    {
        // Runs in FixedUpdate, so the force does not depend on the frame rate while the key is held.
        if(applyBuoyancy)
        {
           ApplyBuoyancyForce();
           
        }
    }
    //this function starts applying buoyancy force
    public void StartApplyingBuoyancy()
    {
        applyBuoyancy = true;
        Debug.Log("the multiplier effect is workingggg in level  4 babyyy");
    }
   //this function stops applying buoyancy force
   public void StopApplyingBuoyancy()
    {
        applyBuoyancy = false;
        Debug.Log("no force is acting on the balls curently in level 4 ");
    }

    //here its basically the same buoyant force logic applied as in level 3
    //calculating volume here
     public void ApplyBuoyancyForce()
    {
        float volume = GetComponent<Collider2D>().bounds.size.x *GetComponent<Collider2D>().bounds.size.y;
        Debug.Log("Object Volume: " + volume.ToString());
        //calculating the buyoant force (using the volume) and logging it in console as stated above -- important to note basically we are calculating how much the ball is getting pushed upwards in opposite dirrection as gravity as it moves downwards 
        float buoyantForce = CalculateBuoyantForce(volume);
        Debug.Log("Buoyant Force: " + buoyantForce.ToString());
        //now we subtract this buoyant force with the gravitational force to counter gravity in our application thats what the neta bouyant force is
        float gravitationalForce = objectDensity * Mathf.Abs(Physics2D.gravity.y) * volume;
        Debug.Log("Gravitational Force: " + gravitationalForce.ToString());
        float netBuoyantForce = buoyantForce - gravitationalForce;
        Debug.Log("Net Buoyant Force: " + netBuoyantForce.ToString());
        //unique  addtion from the level 3
        Vector2 buoyantForceVector =  new Vector2(0, netBuoyantForce * buoyantForceMultiplier); // extra addition, we lift it up for a bit extra upwards force
        rbForce.AddForce(buoyantForceVector);
        Debug.Log("the Buoyant Force  mutiplier is working fine in level 4  too!");
        //from this point on , since there is control over the ball movement, the additional part is that we need movement to dominate vertically and downwards because the ball moving up constantly means the ball would stay on he top portion of the sceen
        //we add the velocity limiting clamping technique to the rigidbody in relation the buoyant force , so yes it will go up but due to the velocity clamp we subract the velocity
            rbForce.velocity = Vector2.ClampMagnitude(rbForce.velocity, maxVelocity);
        Debug.Log("Buoyancy force is being added to the level 4  balls (after momentum and velocity have been added), hence they are going up in level 4 boiiiiii");
    }
    //calculating the buyoancy force
     public  float CalculateBuoyantForce(float volume)
    {
        float buoyancyForceMagnitude = fluidDensity * Mathf.Abs(Physics2D.gravity.y) * volume;
        return Mathf.Max(buoyancyForceMagnitude, 0);
    }
}
