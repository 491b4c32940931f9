using UnityEngine;

/// <summary>
/// Small shared helpers.
/// </summary>
public class Misc
{
    public static AudioSource CreateAudioSource(GameObject obj, AudioClip clip, bool loop, bool play)
    {
        return CreateAudioSource(obj, clip, loop, play, 1.0f, 1.0f, null);
    }

    /// <summary>
    /// With a name the source goes on a new child of that name, so one object can hold several.
    /// </summary>
    public static AudioSource CreateAudioSource(GameObject obj, AudioClip clip, bool loop, bool play, float volume, float pitch, string name)
    {
        GameObject host = obj;
        if (name != null)
        {
            host = new GameObject(name);
            host.transform.parent = obj.transform;
            host.transform.localPosition = Vector3.zero;
        }

        AudioSource source = host.AddComponent<AudioSource>();
        source.clip = clip;
        source.loop = loop;
        source.volume = volume;
        source.pitch = pitch;
        if (play)
            source.Play();
        return source;
    }
}
