using UnityEngine;

/// <summary>
/// Marker of the bonus time on the timed puzzle chain; Reset puts it back where it started.
/// </summary>
[AddComponentMenu("BoxGame/Misc/Bonus Time Marker")]
public class BonusTimeMarker : MonoBehaviour
{
    public static BonusTimeMarker Instance = null;

    private Vector3     StartPosition;
    private Quaternion  StartRotation;

    void Awake()
    {
        Instance = this;
        StartPosition = transform.localPosition;
        StartRotation = transform.localRotation;
    }

    public void Reset()
    {
        transform.localPosition = StartPosition;
        transform.localRotation = StartRotation;
    }
}
