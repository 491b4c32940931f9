using System.Collections.Generic;

/// <summary>
/// Toast state: which toast events are switched on, and the toast currently shown.
/// </summary>
public class ToastVars
{
    public static List<string> EnabledEvents = new List<string>();
    public static string CurrentEvent = "";

    public static bool EventIsEnabled(string toastEvent)
    {
        return EnabledEvents.Contains(toastEvent);
    }

    public static bool CurrentEventIsToast(string toastEvent)
    {
        return CurrentEvent == toastEvent;
    }
}
