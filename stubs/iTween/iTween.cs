// Stand-in for iTween: each tween is an iTween component added to its target; its Update advances the tween with the
// frame's time and it removes itself when done. MoveUpdate takes a single damped step at once, as iTween's does.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    internal enum Kind { Move, Rotate, Value }

    Kind m_kind;
    Hashtable m_args;
    object m_from, m_to;
    float m_time, m_elapsed;
    bool m_linear, m_done;

    public static void MoveUpdate(GameObject target, Vector3 position, float time)
    {
        // One step of a critically damped spring starting at rest (Unity's SmoothDamp), smoothing time "time".
        Transform t = target.transform;
        float omega = 2f / Mathf.Max(0.0001f, time);
        float x = omega * Time.deltaTime;
        float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
        t.position = position + (t.position - position) * ((1f + x) * exp);
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        Hashtable args = new Hashtable();
        args["rotation"] = rotation;
        args["time"] = time;
        Launch(target, Kind.Rotate, args);
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        if (!args.Contains("onupdate") || !args.Contains("from") || !args.Contains("to"))
        {
            Debug.LogError("iTween.ValueTo needs from, to and onupdate values; nothing is tweened.");
            return;
        }
        Launch(target, Kind.Value, args);
    }

    // Args: position (Move), rotation (Rotate, world euler angles), from/to (Value: float or Vector3), time (1 s),
    // easetype ("linear", else easeOutExpo), onupdate(+target), oncomplete(+target, +params).
    internal static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        if (kind != Kind.Value)
            foreach (iTween old in target.GetComponents<iTween>())
                if (old.m_kind == kind) { old.m_done = true; Destroy(old); }
        iTween tw = target.AddComponent<iTween>();
        tw.m_kind = kind;
        tw.m_args = args;
        tw.m_time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        tw.m_linear = args.Contains("easetype") && args["easetype"].ToString() == "linear";
        if (kind == Kind.Move) { tw.m_from = target.transform.position; tw.m_to = (Vector3)args["position"]; }
        else if (kind == Kind.Rotate) { tw.m_from = target.transform.eulerAngles; tw.m_to = (Vector3)args["rotation"]; }
        else { tw.m_from = args["from"]; tw.m_to = args["to"]; }
    }

    void Update()
    {
        if (m_done)
            return;
        m_elapsed += Time.deltaTime;
        float t = m_time > 0f ? Mathf.Clamp01(m_elapsed / m_time) : 1f;
        float e = m_linear || t >= 1f ? t : 1f - Mathf.Pow(2f, -10f * t);
        object value = Interpolate(e);
        if (m_kind == Kind.Move) transform.position = (Vector3)value;
        else if (m_kind == Kind.Rotate) transform.eulerAngles = (Vector3)value;
        else Callback("onupdate", value);
        if (t < 1f)
            return;
        m_done = true;
        Callback("oncomplete", m_args.Contains("oncompleteparams") ? m_args["oncompleteparams"] : null);
        Destroy(this);
    }

    object Interpolate(float e)
    {
        if (m_from is float || m_from is int || m_from is double)
        {
            float a = Convert.ToSingle(m_from), b = Convert.ToSingle(m_to);
            return a + (b - a) * e;
        }
        Vector3 from = (Vector3)m_from, to = (Vector3)m_to;
        if (m_kind == Kind.Rotate)
            return new Vector3(Mathf.LerpAngle(from.x, to.x, e), Mathf.LerpAngle(from.y, to.y, e), Mathf.LerpAngle(from.z, to.z, e));
        return from + (to - from) * e;
    }

    void Callback(string key, object arg)
    {
        if (!m_args.Contains(key))
            return;
        GameObject receiver = m_args.Contains(key + "target") ? (GameObject)m_args[key + "target"] : gameObject;
        receiver.SendMessage((string)m_args[key], arg, SendMessageOptions.DontRequireReceiver);
    }
}
