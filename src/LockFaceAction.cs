using UnityEngine;

/// <summary>
/// uScript action: locks each target face for interaction: no touch reaches the touch interfaces
/// on the face and its children.
/// </summary>
public class LockFaceAction : uScriptLogic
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
                    touch.HandlingEnabled = false;
            }
        }
        return false;
    }
}
