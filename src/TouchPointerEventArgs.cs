using System;

/// <summary>
/// Carries a pointer sample to TouchInterface.FirePointerEvent.
/// </summary>
public class TouchPointerEventArgs : EventArgs
{
    public PointerInput Input;

    public TouchPointerEventArgs(PointerInput input)
    {
        Input = input;
    }
}
