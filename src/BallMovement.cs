/*
 * Moves a Rigidbody2D each frame from the Horizontal and Vertical input axes, easing its velocity
 * toward the axis values times ballSpeed with SmoothDamp. currentVelocity holds SmoothDamp's rate
 * between calls and must persist across frames.
 */
using UnityEngine;

public class BallMovement : MonoBehaviour
{
    [SerializeField] private Rigidbody2D rbBall;
    [SerializeField] private float ballSpeed;
    [SerializeField] private float movementSmoothing = 0.05f; 

    private Vector2 currentVelocity;

    

    private void Update()
    {

        Movement();

    }



    private void Movement()
    {
        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");

        Vector2 desiredVelocity = new Vector2(moveHorizontal * ballSpeed, moveVertical * ballSpeed);

        // With movementSmoothing at 0.05 the velocity gets most of the way to the target in
        // roughly that many seconds.
        rbBall.velocity = Vector2.SmoothDamp(rbBall.velocity, desiredVelocity, ref currentVelocity, movementSmoothing);
    }



   







}
