/*
 * Holds the player's options in two serializable groups, with volumes starting at full (1.0) and
 * the extra light off, and makes the last instance to wake available as Instance.
 */
using System;

using UnityEngine;

/// <summary>
/// The player's options: volumes and display settings.
/// </summary>
[AddComponentMenu("BoxGame/Game/Options Manager")]
public class OptionsManager : MonoBehaviour
{
    [Serializable]
    public class VolumeSettings
    {
        public float SfxVol = 1.0f;
        public float RoomAmbienceVol = 1.0f;
    }

    [Serializable]
    public class OptionSettings
    {
        public bool ShowExtraLight = false;
    }

    public static OptionsManager Instance = null;

    public VolumeSettings VolClips = new VolumeSettings();
    public OptionSettings CurrentSettings = new OptionSettings();

    void Awake()
    {
        Instance = this;
    }
}
