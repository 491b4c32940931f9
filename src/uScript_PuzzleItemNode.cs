using UnityEngine;

/// <summary>
/// A puzzle item whose behaviour is the uScript graph on its object.
/// </summary>
[AddComponentMenu("BoxGame/Puzzle Items/uScript Puzzle Item Node")]
public class uScript_PuzzleItemNode : PuzzleItemBase
{
    // Stops the graph: its code and logic components stop running.
    public void ShutDownCode()
    {
        foreach (uScriptCode code in GetComponents<uScriptCode>())
            code.enabled = false;

        foreach (uScriptLogic logic in GetComponents<uScriptLogic>())
            logic.enabled = false;
    }
}
