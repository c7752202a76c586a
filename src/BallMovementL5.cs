using UnityEngine;
using UnityEngine.SceneManagement;

public class BallMovementL5 : MonoBehaviour
{
    [SerializeField] private Rigidbody2D rbBall;

    [SerializeField] private float ballSpeed;

    [SerializeField] private float movementSmoothing = 0.05f;
    private Vector2 currentVelocity;
    private void Update()
    {
        Movement();
        Debug.Log("the ball is moving correctly in level 5  dont worryyyyy");
    }

    private void Movement() //the player can move the ball freely 
    {
        float x = Input.GetAxis("Horizontal") ; //i am reading the input on the horizontal axis
        float y = Input.GetAxis("Vertical"); //i am reading the input on the vertical axis

        // Input axes run from -1 to 1, so each axis of targetVelocity stays within plus or minus
        // ballSpeed.
        Vector2 targetVelocity = new Vector2(x * ballSpeed , y * ballSpeed ); 

            // i am creating a new vector 2 wherre we combine the horizontal and vertical velocity to move the ball and this line is determining the velocoty x & y direction
        rbBall.velocity = Vector2.SmoothDamp(rbBall.velocity, targetVelocity, ref currentVelocity, movementSmoothing);//I am  calculating smooth rigidbody velocity so the ball moves smoothly

    }
}
