using UnityEngine;

/// <summary>
/// Drives a Rigidbody2D straight from the Horizontal and Vertical input axes, with smoothing.
/// </summary>
public class BallMovementL4 : MonoBehaviour
{
    [SerializeField] private Rigidbody2D rbBall;
    [SerializeField] private float ballSpeed;
    [SerializeField] private float movementSmoothing = 0.05f;
    private Vector2 currentVelocity;
    //for the meantime this level 4, only needs the movement and not the buoyancy part of the logic
    private void Update()
    {
        Movement();
        Debug.Log("the ball is moving correctly in lvele 4 dont worryyyyy");
    }
    private void Movement()
    {
        //basically get the input axis here
        float moveX = Input.GetAxis("Horizontal");
        float moveY = Input.GetAxis("Vertical");

        //classic position times speed code kinda thing 
        Vector2 targetVelocity = new Vector2(moveX * ballSpeed , moveY * ballSpeed);

        //applying smoothing
        rbBall.velocity = Vector2.SmoothDamp(rbBall.velocity, targetVelocity, ref currentVelocity, movementSmoothing);
         


    }
}
