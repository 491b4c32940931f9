using UnityEngine;

/// <summary>
/// Per-face control settings; the front end hands InteriorAnimations to its Face.
/// </summary>
[AddComponentMenu("BoxGame/Controls/Control Manager Params")]
public class ControlManagerParams : MonoBehaviour
{
    public Animation InteriorAnimations = null;
}
