using UnityEngine;

/// <summary>
/// Global music control. The orchestra is an AudioSource on the music object (the menu's music manager).
/// </summary>
[AddComponentMenu("BoxGame/Audio/Audio Controller")]
public class AudioController : MonoBehaviour
{
    public static AudioController Instance = null;

    public static bool OrchestraPlaying = false;

    public AudioSource Orchestra = null;

    void Awake()
    {
        Instance = this;
    }

    public static void SetOrchestraPlaying(bool playing)
    {
        OrchestraPlaying = playing;
        if (Instance != null && Instance.Orchestra != null)
        {
            if (playing)
            {
                Instance.Orchestra.Play();
            }
            else
            {
                Instance.Orchestra.Stop();
            }
        }
    }
}
