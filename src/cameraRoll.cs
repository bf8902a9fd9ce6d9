/*
 * Orbit camera. Dragging with the right mouse button turns it around the target, and the scroll
 * wheel zooms between minDistance and maxDistance; each frame that a target is set, the camera
 * faces the target from distance units away.
 */
using UnityEngine;
 
public class cameraRoll : MonoBehaviour
{
    public Transform target;
    public float distance = 10.0f;
    public float xSpeed = 250.0f;
    public float ySpeed = 250.0f;
    public float minDistance = 10.0f;
    public float maxDistance = 300.0f;
    public int wheelSpeed = 100;
 
    private float x = 0.0f;
    private float y = 0.0f;
     
    void Start()
    {
        // Taking x and y from the starting rotation keeps the view from jumping on the first
        // frame.
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
    }
 
    void LateUpdate()
    {
        if (target)
        {
            if (Input.GetMouseButton(1))
            {
                // A one-unit mouse move turns the camera 250 × 0.02 = 5 degrees.
                x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
                y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
                if(x < -360) x += 360;
                if(y < -360) y += 360;
                if(x > 360) x -= 360;
                if(y > 360) y -= 360;
            }
 
            // Scrolling forward makes the distance smaller, so a scroll of 0.1 moves the camera 10
            // units closer; the clamp then keeps it in range.
            distance -= Input.GetAxis("Mouse ScrollWheel") * wheelSpeed;
            distance = Mathf.Clamp(distance, minDistance, maxDistance);
 
            Quaternion rotation = Quaternion.Euler(y, x, 0);
            Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
             
            transform.rotation = rotation;
            transform.position = position;
        }
    }
}
