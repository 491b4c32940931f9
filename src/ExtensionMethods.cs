using UnityEngine;

/// <summary>
/// Small helpers the scripts call as if they were members of float, GameObject, AudioClip and
/// Animation.
/// </summary>
public static class ExtensionMethods
{
    // A notch the gears click round in, in degrees.
    const float NotchAngle = 10.0f;

    // The nearest multiple of step.
    public static float RoundTo(this float value, float step)
    {
        return Mathf.Round(value / step) * step;
    }

    public static float Clamp(this float value, float min, float max)
    {
        return Mathf.Clamp(value, min, max);
    }

    // Where value lies between from and to, as 0..1.
    public static float InverseLerp(this float value, float from, float to)
    {
        return Mathf.InverseLerp(from, to, value);
    }

    // The angle reached from previous in whole notches on the way to value.
    public static float NextNotch(this float value, float previous)
    {
        float move = value - previous;
        return previous + Mathf.Sign(move) * Mathf.Floor(Mathf.Abs(move) / NotchAngle) * NotchAngle;
    }

    // GetComponent that reports a missing component instead of leaving it to fail later.
    public static T GetSafeComponent<T>(this GameObject obj) where T : Component
    {
        T component = obj.GetComponent<T>();
        if (component == null)
            Debug.LogError("Expected to find component of type " + typeof(T) + " on " + obj.name, obj);
        return component;
    }

    // Plays the clip once at a point; the object holding it goes when the clip ends.
    public static AudioSource Play(this AudioClip clip, Vector3 position)
    {
        AudioSource source = Play(clip, position, null);
        Object.Destroy(source.gameObject, clip.length);
        return source;
    }

    // Plays the clip from a new source at a point local to parent; the source stays for reuse.
    public static AudioSource Play(this AudioClip clip, Vector3 position, Transform parent)
    {
        GameObject obj = new GameObject("Audio: " + clip.name);
        obj.transform.parent = parent;
        obj.transform.localPosition = position;
        AudioSource source = obj.AddComponent<AudioSource>();
        source.clip = clip;
        source.Play();
        return source;
    }

    // Plays each clip of the animation forwards from where it is.
    public static void MoveForward(this Animation anim)
    {
        foreach (AnimationState state in anim)
        {
            state.speed = 1.0f;
            anim.Play(state.name);
        }
    }

    // Plays each clip of the animation backwards from where it is (from its end when at its start).
    public static void MoveBackward(this Animation anim)
    {
        foreach (AnimationState state in anim)
        {
            state.speed = -1.0f;
            if (state.time <= 0.0f)
                state.time = state.length;
            anim.Play(state.name);
        }
    }
}
