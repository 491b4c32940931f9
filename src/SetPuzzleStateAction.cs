using UnityEngine;

/// <summary>
/// uScript action: sets the state of each target's puzzle item.
/// </summary>
public class SetPuzzleStateAction : uScriptLogic
{
    /// <summary>
    /// Returns false: the action is done and the graph goes straight on.
    /// </summary>
    public bool In(PuzzleItemBase.PuzzleStates State, GameObject[] Target)
    {
        if (Target != null)
        {
            foreach (GameObject target in Target)
            {
                if (target != null)
                    target.GetComponent<PuzzleItemBase>().SetState(State);
            }
        }
        return false;
    }
}
