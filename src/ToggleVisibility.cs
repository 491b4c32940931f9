using UnityEngine;

/// <summary>
/// uScript action: shows, hides or toggles its targets through VisibilitySaver, so the change is
/// saved.
/// </summary>
public class ToggleVisibility : uScriptLogic
{
    public void TurnOn(GameObject[] Target)
    {
        Set(Target, true, false);
    }

    public void TurnOff(GameObject[] Target)
    {
        Set(Target, false, false);
    }

    public void Toggle(GameObject[] Target)
    {
        Set(Target, false, true);
    }

    /// <summary>
    /// A toggled target is shown when its first renderer is hidden, and hidden otherwise.
    /// </summary>
    void Set(GameObject[] Target, bool visible, bool toggle)
    {
        if (Target == null)
            return;

        foreach (GameObject target in Target)
        {
            if (target == null)
                continue;

            if (toggle)
            {
                Renderer rend = target.GetComponentInChildren<Renderer>();
                visible = rend != null && !rend.enabled;
            }
            VisibilitySaver.SetObjectVisibility(target, visible);
        }
    }
}
