using UnityEngine;

/// <summary>
/// uScript action: asks the save manager to save the game.
/// </summary>
public class SaveProgressAction : uScriptLogic
{
    /// <summary>
    /// Returns false: the save is requested and the graph goes straight on.
    /// </summary>
    public bool In()
    {
        SaveManager.Instance.RequestSave();
        return false;
    }
}
