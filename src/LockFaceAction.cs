using UnityEngine;

/// <summary>
/// uScript action: locks each target face for interaction.
/// </summary>
public class LockFaceAction : uScriptLogic
{
    /// <summary>
    /// Returns false: the action is done and the graph goes straight on.
    /// </summary>
    public bool In(GameObject[] Target)
    {
        Face.SetLocked(Target, true);
        return false;
    }
}
