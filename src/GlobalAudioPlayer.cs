using System.Collections;

using UnityEngine;

/// <summary>
/// Plays numbered sounds (a clip is found by its name, the number) on this object's AudioSource.
/// SwitchPlayer is the one for switch and flash sounds.
/// </summary>
[RequireComponent(typeof(AudioSource))]
[AddComponentMenu("BoxGame/Audio/Global Audio Player")]
public class GlobalAudioPlayer : MonoBehaviour
{
    public static GlobalAudioPlayer SwitchPlayer = null;

    public AudioClip[] Sounds = new AudioClip[0];

    void Awake()
    {
        SwitchPlayer = this;
    }

    /// <summary>
    /// Plays the sound count times, after delay seconds, with volume and pitch moved from 1 by the offsets.
    /// </summary>
    public void Play(int soundId, int count, float delay, float volumeOffset, float pitchOffset)
    {
        foreach (AudioClip clip in Sounds)
        {
            if (clip != null && clip.name == soundId.ToString())
            {
                StartCoroutine(PlayClip(clip, count, delay, 1.0f + volumeOffset, 1.0f + pitchOffset));
                return;
            }
        }
        Debug.LogWarning("GlobalAudioPlayer: no sound " + soundId);
    }

    IEnumerator PlayClip(AudioClip clip, int count, float delay, float volume, float pitch)
    {
        yield return new WaitForSeconds(delay);
        audio.volume = volume;
        audio.pitch = pitch;
        for (int i = 0; i < count; i++)
        {
            audio.PlayOneShot(clip);
            yield return new WaitForSeconds(clip.length);
        }
    }
}
