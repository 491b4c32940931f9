using UnityEngine;

/// <summary>
/// The pose a rotating puzzle item is restored to: the local Euler angles of the turned transform,
/// kept current while it turns and set again when it is loaded.
/// </summary>
public class RotationReference
{
    public Vector3 RestorePosition;
}
