using UnityEngine;

/// <summary>
/// Platform hooks. On the desktop the current view name is only kept and logged.
/// </summary>
public class PlatformSpecific
{
    public static string CurrentView = "";

    public static void SetCurrentView(string viewName)
    {
        CurrentView = viewName;
        Debug.Log("view: " + viewName);
    }
}
