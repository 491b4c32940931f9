using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Named notifications: each is sent as a message of the same name, with the sender, to the observers of that name.
/// </summary>
public class NotificationCenter
{
    static Dictionary<string, List<Component>> Observers = new Dictionary<string, List<Component>>();

    public static void AddObserver(Component observer, string notification)
    {
        if (!Observers.ContainsKey(notification))
        {
            Observers[notification] = new List<Component>();
        }
        Observers[notification].Add(observer);
    }

    public static void PostNotification(Component sender, string notification)
    {
        Debug.Log("notification " + notification);
        List<Component> observers;
        if (!Observers.TryGetValue(notification, out observers))
        {
            return;
        }
        observers.RemoveAll(delegate(Component c) { return c == null; });
        foreach (Component observer in observers.ToArray())
        {
            observer.SendMessage(notification, sender, SendMessageOptions.DontRequireReceiver);
        }
    }
}
