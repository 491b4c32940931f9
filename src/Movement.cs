using UnityEngine;

/// <summary>
/// Turns this object's local angles towards target at currentVelocity (degrees per second per
/// axis), stopping on arrival.
/// </summary>
[AddComponentMenu("BoxGame/Misc/Movement")]
public class Movement : MonoBehaviour
{
    public Vector3  target;
    public Vector3  currentVelocity;
    public float    TimeToTarget = 0.5f;

    void Update()
    {
        Vector3 angles = transform.localEulerAngles;
        angles.x = Step(angles.x, target.x, ref currentVelocity.x);
        angles.y = Step(angles.y, target.y, ref currentVelocity.y);
        angles.z = Step(angles.z, target.z, ref currentVelocity.z);
        transform.localEulerAngles = angles;
    }

    float Step(float current, float goal, ref float velocity)
    {
        float remaining = Mathf.DeltaAngle(current, goal);
        float step = velocity * Time.deltaTime;
        if (Mathf.Abs(step) >= Mathf.Abs(remaining))
        {
            velocity = 0.0f;
            return goal;
        }
        return current + step;
    }

    /// <summary>
    /// Velocity that reaches the target in TimeToTarget along the axis with the furthest to go,
    /// measured from the angles of from (null: this object).
    /// </summary>
    public float ApproxVelocityToReachTarget(Transform from)
    {
        Vector3 angles = (from != null ? from : transform).localEulerAngles;
        float x = Mathf.DeltaAngle(angles.x, target.x);
        float y = Mathf.DeltaAngle(angles.y, target.y);
        float z = Mathf.DeltaAngle(angles.z, target.z);

        float furthest = x;
        if (Mathf.Abs(y) > Mathf.Abs(furthest))
            furthest = y;
        if (Mathf.Abs(z) > Mathf.Abs(furthest))
            furthest = z;
        return furthest / TimeToTarget;
    }
}
