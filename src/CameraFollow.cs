/*
 * Eases the camera toward the target plus offset each physics step, then turns it to face the
 * target.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public float smoothSpeed = 0.125f;

    public Transform target;
    public Vector3 offset;

    void FixedUpdate()
    {
        Vector3 desiredPosition = target.position + offset;
        // Each step closes smoothSpeed times the step time of the gap, for example 0.125 × 0.02 =
        // 0.25%.
        Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed * Time.deltaTime);
        transform.position = smoothedPosition;

        transform.LookAt(target);
    }
}
