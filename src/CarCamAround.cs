/*
 * Circles the camera around the target with a yaw that keeps turning over time, eases height
 * toward 1.25, smooths the position toward the orbit point, and aims at the target's ground-level
 * point.
 */
using UnityEngine;

[System.Serializable]
public partial class CarCamAround : MonoBehaviour
{
    public Transform target;
    public float distance, heightDamping, rotationDamping;
    private Vector3 lastPos, currentVelocity;
    private float rot, wantedRotationAngle;

    public CarCamAround()
    {
        distance = 5.0f;
        heightDamping = 2.0f;
        rotationDamping = 3.0f;
        lastPos = Vector3.zero;
        currentVelocity = Vector3.zero;
    }

    public virtual void LateUpdate()
    {
        if (!target)
            return;

        Vector3 v = (target.position - lastPos) / Time.deltaTime;
        v.y = 0;
        lastPos = target.position;

        rot += Time.deltaTime;
        // Starts at -45 degrees and drops 30 degrees per second; after 2 seconds the yaw is -105.
        wantedRotationAngle = -45 - rot * 30;
        float wantedHeight = 1.25f;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        currentRotationAngle = wantedRotationAngle;
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        Vector3 pos = target.position;
        // Steps back from the target by distance along the rotated forward axis.
        pos -= currentRotation * Vector3.forward * distance;
        pos.y = currentHeight;

        // At 60 fps the factor is about 0.17, so each frame closes a sixth of the remaining gap.
        transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime * 10);
        Vector3 targetPos = target.position;
        targetPos.y = 0;
        transform.LookAt(targetPos);
    }
}
