/*
 * Each LateUpdate eases the camera toward the target plus offset and keeps the camera's own z;
 * frames with no target assigned are skipped.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;
    public float smoothSpeed = 0.125f;

    private void LateUpdate()
    {
        if (target != null)
        {
            Vector3 desiredPosition = target.position + offset;
            // With 0.125, each frame covers one eighth of the remaining gap, so the camera slows
            // as it nears its goal.
            Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);

            transform.position = new Vector3(smoothedPosition.x, smoothedPosition.y, transform.position.z);
        }
    }
}
