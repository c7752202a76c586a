using UnityEngine;

/// <summary>
/// Adds lift of (fluidDensity - objectDensity) * |g| * area * multiplier every physics step while buoyancy
/// is on.
/// </summary>
public class BuoyancyForceL5 : MonoBehaviour
{
    [Header("Big Balls Buoyancy Stuff in the LAST LEVEL")]
    [SerializeField] private float objectDensity;
    [SerializeField] private float fluidDensity;
    [SerializeField] private float gravityScale;
    //to prtect my character from moving too fast
    [SerializeField] private float maxVelocity = 5f;

    private Rigidbody2D rbForce;
    private float gravity;

    private bool applyBuoyancy = false; // A flag to control buoyancy application
    private float buoyantForceMultiplier = 0.5f; // This is the multiplier that increases the upward velocityy so that the balls go upwards

    private void Start()
    {
        rbForce = GetComponent<Rigidbody2D>();
        // This value is set but not used in the force calculation below.
        gravity = Mathf.Abs(Physics2D.gravity.y) * gravityScale;
    }
    private void FixedUpdate()
    {
        if (applyBuoyancy)
        {
            ApplyBuoyancyForce(); // Only apply buoyancy if the flag is true
        }
    }

    // Start applying buoyancy when called 
    public void StartApplyingBuoyancy()
    {
        applyBuoyancy = true;
        Debug.Log("Buoyancy applied to the ball in level 5");
    }

    // Stop applying buoyancy when called
    public void StopApplyingBuoyancy()
    {
        applyBuoyancy = false;
        Debug.Log("Buoyancy stopped for the ball in level 5");
    }

    // This method is for the multiplier for the buoyant force
    public void SetBuoyancyMultiplier(float multiplier)
    {
        buoyantForceMultiplier = multiplier;
        Debug.Log("Buoyancy multiplier set to: " + multiplier);
    }

    // Method to apply the buoyancy force with the multiplier
    private void ApplyBuoyancyForce()
    {
        // Calculate the object's volume based on its collider bounds
        float volume = GetComponent<Collider2D>().bounds.size.x * GetComponent<Collider2D>().bounds.size.y;
        Debug.Log("Object Volume: " + volume);

        // Calculate buoyant force using Archimedes' principle formula(the bigger volume the more buoyant force)
        float buoyantForce = CalculateBuoyantForce(volume);
        Debug.Log("Buoyant Force: " + buoyantForce);

        // Calculate gravitational force based on object's mass and gravity(bigger weight more gravity downwards )
        float gravitationalForce = objectDensity * Mathf.Abs(Physics2D.gravity.y) * volume;
        Debug.Log("Gravitational Force: " + gravitationalForce);

        // Net force is the buoyant force minus gravitational force( the bigger the balance the bigger the bounce)
        float netForceUpwards = buoyantForce - gravitationalForce;
        Debug.Log("Net Buoyant Force: " + netForceUpwards);

        // Apply buoyant force to the object while buoyancy is enabled
        Vector2 buoyancy = new Vector2(0f, netForceUpwards * buoyantForceMultiplier); // Multiply buoyant force with the multiplier
        // the higher the previous formula results the higher the velpcity and hence higher the balls will go

        rbForce.AddForce(buoyancy); // binding the force to the rb
        Debug.Log("Buoyant force applied to the ball in level 5");

        // Set a maximum cap on the object's velocity to make it move slower
        rbForce.velocity = Vector2.ClampMagnitude(rbForce.velocity, maxVelocity); // Cap the velocity to maxVelocity
        Debug.Log("Velocity capped for the ball in level 5");
    }

    //method to calculate the buoyant force
    private float CalculateBuoyantForce(float volume)
    {
        //this is the fluid x gravity x volume , i can change the fluiudensitytovary the buoyant force
        return Mathf.Max(fluidDensity * Mathf.Abs(Physics2D.gravity.y) * volume, 0f);
    }
   
}
