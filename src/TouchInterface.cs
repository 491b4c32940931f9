using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Receives the touches the control manager routes to this object. Subscribers of the events get
/// them; components on this object that only declare TouchStart/TouchMove/TouchEnd(TouchInfo) get
/// them by name. A touch that starts on an Inactive puzzle on this object is its locked touch.
/// </summary>
[AddComponentMenu("BoxGame/Controls/Touch Interface")]
public class TouchInterface : MonoBehaviour
{
    public delegate void TouchDelegate(ControlManagerBase.TouchInfo touch);

    public static TouchInterface Instance = null;
    internal static List<TouchInterface> All = new List<TouchInterface>();

    public event TouchDelegate OnTouchStart;
    public event TouchDelegate OnTouchMove;
    public event TouchDelegate OnTouchEnd;
    public event TouchDelegate OnTouchSimpleSlash;

    public bool     HandlingEnabled = true;
    public bool     Enabled = true;

    // A touch that ends this far (a fraction of the screen height) from its start is a slash.
    const float     SlashDistance = 0.1f;
    private Collider TouchCollider = null;

    void Awake()
    {
        Instance = this;
        All.Add(this);
    }

    void OnDestroy()
    {
        All.Remove(this);
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// Touches on the given collider come here instead of to the collider's own object.
    /// </summary>
    public void ChangeCollider(Collider coll)
    {
        TouchCollider = coll;
    }

    public void FirePointerEvent(TouchPointerEventArgs args)
    {
        ControlManagerBase.Instance.HandlePointer(args.Input);
    }

    /// <summary>
    /// The interface a hit on this collider goes to: one that took it with ChangeCollider, else
    /// the first on the collider's object or its parents.
    /// </summary>
    public static TouchInterface FindFor(Collider coll)
    {
        foreach (TouchInterface ti in All)
        {
            if (ti != null && ti.TouchCollider == coll)
            {
                return ti;
            }
        }
        for (Transform t = coll.transform; t != null; t = t.parent)
        {
            TouchInterface ti = t.GetComponent<TouchInterface>();
            if (ti != null)
            {
                return ti;
            }
        }
        return null;
    }

    internal void TouchStarted(ControlManagerBase.TouchInfo touch)
    {
        PuzzleItemBase puzzle = GetComponent<PuzzleItemBase>();
        if (puzzle != null && puzzle.State == PuzzleItemBase.PuzzleStates.Inactive)
        {
            puzzle.InactiveTouch();
        }
        Raise("TouchStart", OnTouchStart, touch);
    }

    internal void TouchMoved(ControlManagerBase.TouchInfo touch)
    {
        Raise("TouchMove", OnTouchMove, touch);
    }

    internal void TouchEnded(ControlManagerBase.TouchInfo touch)
    {
        Raise("TouchEnd", OnTouchEnd, touch);
        if ((touch.ScreenPosition - touch.StartScreenPosition).magnitude > SlashDistance * Screen.height)
        {
            Raise(null, OnTouchSimpleSlash, touch);
        }
    }

    void Raise(string name, TouchDelegate handlers, ControlManagerBase.TouchInfo touch)
    {
        if (!Enabled || !HandlingEnabled)
        {
            return;
        }
        if (handlers != null)
        {
            handlers(touch);
        }
        if (name == null)
        {
            return;
        }

        // By name, as SendMessage would, to each component that has not subscribed that method.
        foreach (MonoBehaviour comp in GetComponents<MonoBehaviour>())
        {
            if (comp == null || IsSubscribed(handlers, comp, name))
            {
                continue;
            }
            for (Type type = comp.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, new Type[] { typeof(ControlManagerBase.TouchInfo) }, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(comp, new object[] { touch });
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                    break;
                }
            }
        }
    }

    static bool IsSubscribed(TouchDelegate handlers, MonoBehaviour comp, string name)
    {
        if (handlers != null)
        {
            foreach (Delegate d in handlers.GetInvocationList())
            {
                if (d.Target == (object)comp && d.Method.Name == name)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
