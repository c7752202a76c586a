using UnityEngine;

//this code keeps the zone's position within the bounds of the assigned collider
public class WindZone : MonoBehaviour
{
    [SerializeField] private Collider windZoneCollider;

    private void Update()
    {
        if(windZoneCollider != null)
        {
            //getting bounds
            Bounds bounds = windZoneCollider.bounds;
            //update vairable
            Vector3 currentPositon = transform.position;
            // clamp the wind zone's position to stay within the level bounds
            currentPositon.x = Mathf.Clamp(currentPositon.x, bounds.min.x, bounds.max.x);
            // z is left unclamped. Only x and y are held inside the bounds.
            currentPositon.y= Mathf.Clamp(currentPositon.y, bounds.min.y, bounds.max.y);

            // update the wind zone's position
            transform.position = currentPositon;    
        }
    }
}
