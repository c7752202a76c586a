using UnityEngine;

/// <summary>
/// Moves this object and the optional canvas up at the same world speed, so they stay aligned.
/// </summary>
public class Windzonemovement : MonoBehaviour
{
    [SerializeField] private float zoneVelocity = 50f;
    [SerializeField] private Canvas canvas;
    public  void Update()
    {
        //function for the zone mnovement wiwth translation
        ZoneMovement();
        //function s=for the upwards movement for the canvas
        MoveCanvasUpwards();
    }
    public void ZoneMovement()
    {
        
        // The speed is scaled by deltaTime, so it is 50 units per second by default and stops when
        // timeScale is 0.
        Vector3 movement = Vector3.up * zoneVelocity * Time.deltaTime;
        transform.Translate(movement, Space.World);
    }
    private void MoveCanvasUpwards()
    {
        if(canvas != null)
        {
             Vector3 movement = Vector3.up * zoneVelocity * Time.deltaTime;
           canvas.transform.Translate(movement, Space.World);
        }
    }
}
