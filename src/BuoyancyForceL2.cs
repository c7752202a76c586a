/*
 * Gives big balls the same buoyancy behaviour as the level-one version. A flag set by
 * StartApplyingBuoyancy and cleared by StopApplyingBuoyancy gates the work done in FixedUpdate.
 * Each enabled step turns the collider's box area into a lift and a weight, adds their scaled
 * difference as an upward force, and then limits the speed.
 */
using UnityEngine;

public class BuoyancyForceL2 : MonoBehaviour
{
    [Header("Big Balls Buoyancy Stuff")]
    [SerializeField] private float objectDensity;
    [SerializeField] private float fluidDensity;
    [SerializeField] private float buoyantForceMultiplier = 0.5f;
    [SerializeField] private float gravityScale;
    [SerializeField] private float maxVelocity = 5f;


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
        Debug.Log("the multiplier effect is workingggg in level 2");
    }

    public void StopApplyingBuoyancy()
    {
        applyBuoyancy = false;
        Debug.Log("no force is acting on the balls curently in level 2");
    }


    /// <summary>
    /// Runs per physics step, so the push does not depend on the frame rate.
    /// </summary>
    public void ApplyBuoyancyForce()
    {
        // Bounds are world-space and axis-aligned, so a rotated or scaled collider changes the
        // area used here.
        float volume = GetComponent<Collider2D>().bounds.size.x * GetComponent<Collider2D>().bounds.size.y;
        Debug.Log("Object Volume: " + volume); 

        float buoyantForce = CalculateBuoyantForce(volume);
        Debug.Log("Buoyant Force: " + buoyantForce);

        // Example: bounds 2 by 1 give area 2; with objectDensity 1.5 and fluidDensity 1 at gravity
        // 9.81, weight is 29.43 and lift 19.62.
        float gravitationalForce = objectDensity * Mathf.Abs(Physics2D.gravity.y) * volume;
        Debug.Log("Gravitational Force: " + gravitationalForce); 



        // Continuing that example, net is -9.81 and times 0.5 the push is -4.905, so the ball is
        // pushed down.
        float netBuoyantForce = buoyantForce - gravitationalForce;
        Debug.Log("Net Buoyant Force: " + netBuoyantForce); 



        Vector2 buoyantForceVector = new Vector2(0f, netBuoyantForce * buoyantForceMultiplier);
        rbForce.AddForce(buoyantForceVector);
        Debug.Log("the Buoyant Force  mutiplier is working fine in level 2 too!"); 



        // The cap applies to the whole velocity, so it limits sideways speed as well as vertical
        // speed.
        rbForce.velocity = Vector2.ClampMagnitude(rbForce.velocity, maxVelocity);
        Debug.Log("Buoyancy force is being added to the level 2  balls (after momentum and velocity have been added), hence they are going up in level 2 boiiiiii"); 
    }




    public float CalculateBuoyantForce(float volume)
    {
        // Returns zero rather than a negative lift if fluidDensity or the area is below zero.
        return Mathf.Max(fluidDensity * Mathf.Abs(Physics2D.gravity.y) * volume, 0f);
    }
}
