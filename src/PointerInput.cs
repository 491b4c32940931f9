using UnityEngine;

/// <summary>
/// One pointer sample (a touch or the mouse) as the control manager routes it.
/// </summary>
public struct PointerInput
{
    public enum TouchState { PtrDown, PtrMove, PtrUp }

    public int          Id;
    public Vector2      Position;
    public TouchState   Type;

    public static void SetTouchType(ref PointerInput input, TouchState type)
    {
        input.Type = type;
    }
}
