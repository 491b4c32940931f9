using System.Collections.Generic;

/// <summary>
/// The game's front to the analytics service: names the events it sends there.
/// </summary>
public class AnalyticsTracker
{
    public static void CustomEvent_ItemFound(string itemName, string description)
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("Item", itemName);
        parameters.Add("Description", description);
        Analytics.LogEvent("ItemFound", parameters);
    }

    public static void Notification(string name, int value)
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("Value", value.ToString());
        Analytics.LogEvent(name, parameters);
    }
}
