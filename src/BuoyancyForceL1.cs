/*
 * Lifts or sinks a ball with a simple buoyancy model while switched on. StartApplyingBuoyancy and
 * StopApplyingBuoyancy set a flag that FixedUpdate reads on each physics step. The collider's
 * bounding-box area stands in for volume. Fluid weight minus body weight, times the multiplier, is
 * added as a vertical force, and then the velocity is capped.
 */
using UnityEngine;

public class BuoyancyForceL1 : MonoBehaviour
{
    [Header("Smalls Balls Momentum , Velocity & Buoyancy Stuff")]
    [SerializeField] private float objectDensity;
    [SerializeField] private float fluidDensity;
    [SerializeField] private float buoyantForceMultiplier = 0.5f;
    [SerializeField] private float gravityScale;
    [SerializeField]  private float maxVelocity = 5f;

    private Rigidbody2D rbForce;
    private float gravity;
    private bool isBuoyant;
    private bool applyBuoyancy;

    public void Start()
    {
        rbForce = GetComponent<Rigidbody2D>();
        gravity = Mathf.Abs(Physics2D.gravity.y) * gravityScale;
    }
    public void FixedUpdate()
    {
        if (applyBuoyancy)
        {
            ApplyBuoyancyForce();
        }
    }


    public void StartApplyingBuoyancy()
    {
        applyBuoyancy = true;
        Debug.Log("the multiplier effect is workingggg in level 1");
    }

    public void StopApplyingBuoyancy()
    {
        applyBuoyancy = false;
    }
    /// <summary>
    /// Runs every physics step, so the total push per second does not depend on the frame rate.
    /// </summary>
    public void ApplyBuoyancyForce()
    {
        // Example: bounds 1 by 1 give volume 1; with fluidDensity 2, objectDensity 1 and gravity
        // 9.81, lift is 19.62, weight 9.81, net 9.81, and times 0.5 the push is 4.905 upward.
        float volume = GetComponent<Collider2D>().bounds.size.x * GetComponent<Collider2D>().bounds.size.y;
        Debug.Log("Object Volume: " + volume); 


        float buoyantForce = CalculateBuoyantForce(volume);
        Debug.Log("Buoyant Force: " + buoyantForce); 


        float gravitationalForce = objectDensity * Mathf.Abs(Physics2D.gravity.y) * volume;
        Debug.Log("Gravitational Force: " + gravitationalForce); 


        // A net value below zero, when objectDensity exceeds fluidDensity, pushes the ball
        // downward.
        float netBuoyantForce = buoyantForce - gravitationalForce;
        Debug.Log("Net Buoyant Force: " + netBuoyantForce); 


        Vector2 buoyantForceVector = new Vector2(0f, netBuoyantForce * buoyantForceMultiplier);
        rbForce.AddForce(buoyantForceVector);
        Debug.Log("the Buoyant Force  mutiplier is working fine in level 1"); 



        // ClampMagnitude keeps the direction and cuts the length, so (6, 8) at a cap of 5 becomes
        // (3, 4). The force just added is integrated later in the step, after this clamp.
        rbForce.velocity = Vector2.ClampMagnitude(rbForce.velocity, maxVelocity);
        Debug.Log("Buoyancy force is being added to the level 1 balls (after momentum and velocity have been added), hence they are going up in level 1 man"); 
    }





    public float CalculateBuoyantForce(float volume)
    {
        // Max with 0 keeps the lift from going negative when a density or the area is negative.
        return Mathf.Max(fluidDensity * Mathf.Abs(Physics2D.gravity.y) * volume, 0f);
    }
}
