using UnityEngine;

/// <summary>
/// A spring joining a rotating puzzle item to its rest: velocity is the spin given to it (z turns
/// the item about its axis, in degrees per second) and dies away by Damping each second.
/// </summary>
[System.Serializable]
public class SpringConnection
{
    public Vector3 velocity = Vector3.zero;
    public float Damping = 2.0f;

    public float angularVelocity
    {
        get { return velocity.z; }
    }

    public void Step(float deltaTime)
    {
        velocity = Vector3.Lerp(velocity, Vector3.zero, Mathf.Clamp01(Damping * deltaTime));
        if (velocity.sqrMagnitude < 0.0001f)
            velocity = Vector3.zero;
    }
}
