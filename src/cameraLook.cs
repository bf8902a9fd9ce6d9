/*
 * Chases a target from behind at a set distance. Yaw eases toward the target's heading and height
 * eases toward the target's height plus height, but the horizontal placement snaps each frame, and
 * the camera then aims straight at the target.
 */
using UnityEngine;
 
public class cameraLook : MonoBehaviour
{
 
    public Transform target;
    public float distance = 8.0f;
    public float height = 5.0f;
    
    void LateUpdate()
    {
        if (target)
        {
            float wantedAngle = target.eulerAngles.y;
            float wantedAngle2 = target.position.y + height;
            float currentAngle = transform.eulerAngles.y;
            float currentAngle2 = transform.position.y;
            currentAngle = Mathf.LerpAngle(currentAngle, wantedAngle, Time.fixedDeltaTime * 1.6f);
            // Height is a plain value, so it uses Lerp; only the yaw needs LerpAngle's wraparound.
            currentAngle2 = Mathf.Lerp(currentAngle2, wantedAngle2, Time.fixedDeltaTime * 1.6f);
 
            Quaternion currentRotation = Quaternion.Euler(0, currentAngle, 0);     
            transform.position = target.position - (currentRotation * new Vector3(0, 0, distance));
            Vector3 position = transform.position;
            position.y = currentAngle2; transform.position = position;

            transform.LookAt(target);
        }         
    } 
}
