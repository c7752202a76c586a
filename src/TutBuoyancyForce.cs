/*
 * Lifts a 2D body with a buoyancy-style net force, but only between StartApplyingBuoyancy and
 * StopApplyingBuoyancy. On each physics step it takes the collider's bounding-box area as a
 * volume, subtracts a weight term from a fluid term, scales the difference by a multiplier, adds
 * it upward and caps the speed. The Rigidbody2D's own gravity still acts as well.
 */
using UnityEngine;

public class TutBuoyancyForce : MonoBehaviour
{
    [Header("Tutorial Balls Buoyancy, Momentum and Velocity Stuff")]
    [SerializeField] private float objectDensity;
    [SerializeField] private float fluidDensity;
    [SerializeField] private float gravityScale;
    [SerializeField] private float buoyantForceMultiplier = 0.5f;
    [SerializeField] private float maxVelocity = 5f;

    private Rigidbody2D rbForce;
    private float gravity;
    private bool isBuoyant;
    private bool applyBuoyancy; // Controls whether buoyancy is applied


    public void Start()
    {
        rbForce=GetComponent<Rigidbody2D>();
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
        Debug.Log("the multiplier effect is workingggg in the Tut Lvevel ");
    }

    public void StopApplyingBuoyancy()
    {
        applyBuoyancy = false;
    }


    public void ApplyBuoyancyForce()
    {
        // This is the width times the height of the axis-aligned bounds, so a 1 by 2 box gives 2.
        float objectVolume = GetComponent<Collider2D>().bounds.size.x * GetComponent<Collider2D>().bounds.size.y;
        Debug.Log("Object Volume: " + objectVolume);
        float buoyantForce = CalculateBuoyantForce(objectVolume);
        Debug.Log("Buoyant Force: " + buoyantForce);
        float gravityForce = objectDensity * Mathf.Abs(Physics2D.gravity.y) * objectVolume;
        Debug.Log("Gravitational Force: " + gravityForce);
        // With fluidDensity 2, objectDensity 1, gravity -9.81 and volume 1, this is 19.62 - 9.81 =
        // 9.81, and after the 0.5 multiplier the push is 4.905 upward. When objectDensity is
        // greater than fluidDensity the result is negative and pushes down.
        float netBuoyantForce = buoyantForce - gravityForce;
        Debug.Log("Net Buoyant Force: " + netBuoyantForce);
        Vector2 buoyancy = new Vector2(0f, netBuoyantForce*buoyantForceMultiplier);
        rbForce.AddForce(buoyancy);
        Debug.Log("the Buoyant Force  mutiplier is workinggggg");
        // Limit the maximum velocity
        rbForce.velocity = Vector2.ClampMagnitude(rbForce.velocity, maxVelocity);

        Debug.Log("Buoyancy force is being added to the tutorial balls (after momentum and velocity have been added), hence they are going up");
    }
    public float CalculateBuoyantForce(float volume)
    {
        // Mathf.Max keeps the fluid term at zero or above, for example when fluidDensity is set
        // negative.
        return Mathf.Max(fluidDensity * Mathf.Abs(Physics2D.gravity.y) * volume, 0);
    }
}
