using UnityEngine;

/// <summary>
/// The device attitude as ControlManagerBase.gyroscope hands it to tilt puzzles.
/// </summary>
public class GyroscopeControl
{
    public Quaternion inverseAttitude
    {
        get { return Quaternion.Inverse(Input.gyro.attitude); }
    }
}
