using UnityEngine;

/// <summary>
/// uScript action: unlocks each target face for interaction.
/// </summary>
public class UnlockFaceAction : uScriptLogic
{
    /// <summary>
    /// Returns false: the action is done and the graph goes straight on.
    /// </summary>
    public bool In(GameObject[] Target)
    {
        Face.SetLocked(Target, false);
        return false;
    }
}
