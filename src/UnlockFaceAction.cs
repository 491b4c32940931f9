using UnityEngine;

/// <summary>
/// uScript action: unlocks each target face for interaction: touches reach the touch interfaces
/// on the face and its children again.
/// </summary>
public class UnlockFaceAction : uScriptLogic
{
    /// <summary>
    /// Returns false: the action is done and the graph goes straight on.
    /// </summary>
    public bool In(GameObject[] Target)
    {
        if (Target != null)
        {
            foreach (GameObject target in Target)
            {
                if (target == null)
                    continue;
                foreach (TouchInterface touch in target.GetComponentsInChildren<TouchInterface>())
                    touch.HandlingEnabled = true;
            }
        }
        return false;
    }
}
