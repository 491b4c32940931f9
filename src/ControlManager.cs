using UnityEngine;

[AddComponentMenu("BoxGame/Controls/Control Manager")]
public class ControlManager : ControlManagerBase
{
    /// <summary>
    /// No new touch starts or moves until the time has passed.
    /// </summary>
    public static void StopAllControlForSeconds(float seconds)
    {
        Instance.StopTimer = seconds;
    }
}
