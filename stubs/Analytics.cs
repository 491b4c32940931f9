// Stand-in for the outside analytics service that AnalyticsTracker sends events to: every call
// is recorded (Calls) and logged to the console.
using System.Collections.Generic;

public static class Analytics
{
    public class Call
    {
        public string EventName;
        public Dictionary<string, string> Parameters;
    }

    public static readonly List<Call> Calls = new List<Call>();

    public static void LogEvent(string eventName, Dictionary<string, string> parameters)
    {
        Call call = new Call();
        call.EventName = eventName;
        call.Parameters = parameters;
        Calls.Add(call);

        List<string> parts = new List<string>();
        foreach (KeyValuePair<string, string> p in parameters)
            parts.Add(p.Key + "=" + p.Value);
        UnityEngine.Debug.Log("[Analytics] " + eventName + " " + string.Join(", ", parts.ToArray()));
    }
}
