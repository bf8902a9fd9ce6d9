/*
 * Keeps the camera trailing a target: late in each frame it eases its rotation toward the target's
 * rotation and then sits at a fixed offset from the target, measured in that eased rotation. While
 * no target is set it does nothing.
 */
using UnityEngine;
 
public class cameraFollow : MonoBehaviour
{
 
    public Transform target;
     
    void LateUpdate()
    {
        if (target)
        {
            float wantedAngle = target.eulerAngles.y;    
            float currentAngle = transform.eulerAngles.y;    
            // LerpAngle wraps, so an angle of 350 easing toward 10 passes through 0 rather than
            // 180.
            currentAngle = Mathf.LerpAngle(currentAngle, wantedAngle, Time.fixedDeltaTime * 1.6f);
 
            float wantedAngleX = target.eulerAngles.x;    
            float currentAngleX = transform.eulerAngles.x;    
            currentAngleX = Mathf.LerpAngle(currentAngleX, wantedAngleX, Time.fixedDeltaTime * 1.6f);
 
            float wantedAngleZ = target.eulerAngles.z;    
            float currentAngleZ = transform.eulerAngles.z;    
            currentAngleZ = Mathf.LerpAngle(currentAngleZ, wantedAngleZ, Time.fixedDeltaTime * 1.6f);
 
            Quaternion currentRotation = Quaternion.Euler(currentAngleX, currentAngle, currentAngleZ);
             
            // The offset turns with the camera, so it stays 2 units up and 8 units behind along
            // the camera's own axes.
            Vector3 position = currentRotation * new Vector3(0, 2.0f, -8.0f) + target.position;
             
            transform.rotation = currentRotation;      
            transform.position = position;
        }
    }    
}
