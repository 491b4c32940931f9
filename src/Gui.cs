using UnityEngine;

/// <summary>
/// Global access to the in-game GUI parts.
/// </summary>
public static class Gui
{
    /// <summary>
    /// The hint list that sources without an owner object (cogs) are added to.
    /// </summary>
    public static HintManager Hints
    {
        get { return HintManager.Instance; }
    }
}
