using UnityEngine;
/// <summary>
/// Pushes its Rigidbody2D up or down by buoyancy minus weight, once per call.
/// </summary>
public class BuoyancyForce : MonoBehaviour
{
    //basic variables here
    [SerializeField] private float objectDensity;
    [SerializeField] private float fluidDensity;
    [SerializeField] private float gravityScale;
    private Rigidbody2D rbForce;
    private float gravity;
    private bool isBuoyant;
    //particle effects here
    private ParticleSystem windParticles;
    public void Start()
    {
        rbForce = GetComponent<Rigidbody2D>();
        // Start assigns this field, but the force math below reads Physics2D.gravity directly and
        // not this value.
        gravity = Mathf.Abs(Physics2D.gravity.y)*  gravityScale;
       
    }

    //this is the main operational function deciding the logic behing the buoyant force 
    public void ApplyBuoyancyForce()
    {
        //caculating  the volume first and  log it in the console so it can be easily modified here as stuff changes 
        float volume = GetComponent<Collider2D>().bounds.size.x *GetComponent<Collider2D>().bounds.size.y;
        Debug.Log("Object Volume: " + volume.ToString());
        //calculating the buyoant force (using the volume) and logging it in console as stated above -- important to note basically we are calculating how much the ball is getting pushed upwards in opposite dirrection as gravity as it moves downwards 
        float buoyantForce = CalculateBuoyantForce(volume);
        Debug.Log("Buoyant Force: " + buoyantForce.ToString());
        //now we subtract this buoyant force with the gravitational force to counter gravity in our application thats what the neta bouyant force is
        float gravitationalForce = objectDensity * Mathf.Abs(Physics2D.gravity.y) * volume;
        Debug.Log("Gravitational Force: " + gravitationalForce.ToString());
        // The force is positive when fluidDensity is greater than objectDensity. For example,
        // fluid 2, object 1, volume 1, g 9.81 gives 19.62 - 9.81 = 9.81 upward.
        float netBuoyantForce = buoyantForce - gravitationalForce;
        Debug.Log("Net Buoyant Force: " + netBuoyantForce.ToString());
        //this bit pushes the ball upwards through the rigid body using simple vector two stuff
        rbForce.AddForce(new Vector2(0, netBuoyantForce));
        Debug.Log("Buoyancy force is being added to the balls");
    }
    //this calculates the bouyant force
    public  float CalculateBuoyantForce(float volume)
    {
        //again pretty straight forwad math
        float buoyancyForceMagnitude = fluidDensity * Mathf.Abs(Physics2D.gravity.y) * volume;
        // The result never drops below zero, even if fluidDensity is negative.
        return Mathf.Max(buoyancyForceMagnitude, 0);
    }
}
