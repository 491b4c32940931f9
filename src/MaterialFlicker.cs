/*
 * Makes chosen colour or float properties on this object's materials flicker by jittering them
 * around the values they had at Start. The component's enabled flag is the switch: StartFlicker
 * and EndFlicker toggle it, Update runs only while it is set, and it is the only value saved.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class MaterialFlicker : SaveableComponent
{
    public enum PropertyType { Colour, Float }

    [Serializable]
    public class MaterialSettings
    {
        public int              MaterialIndex;
        public string           ColourProperty;
        public float            MaxVariance;
        public PropertyType     Type;
        [HideInInspector]
        public float            StartValue;
    }

    public List<MaterialSettings>   Settings;
    public AudioClip                StartFlickerClip;

    /// <summary>
    /// Start colours by Settings index. Only Colour entries fill their slot.
    /// </summary>
    Color[]                         StartColours;

    /// <summary>
    /// Records each property's start value. The component's enabled flag says whether it flickers.
    /// </summary>
    public void Start()
    {
        StartColours = new Color[Settings.Count];
        for (int i = 0; i < Settings.Count; ++i)
        {
            // MaterialIndex must lie within the renderer's materials.
            Material mat = renderer.materials[Settings[i].MaterialIndex];
            if (Settings[i].Type == PropertyType.Float)
                Settings[i].StartValue = mat.GetFloat(Settings[i].ColourProperty);
            else
                StartColours[i] = mat.GetColor(Settings[i].ColourProperty);
        }
    }

    public void StartFlicker()
    {
        enabled = true;
        if (StartFlickerClip != null)
            AudioSource.PlayClipAtPoint(StartFlickerClip, transform.position);
    }

    public void EndFlicker()
    {
        enabled = false;
        // An amount of 0 puts every property back on its start value.
        Apply(0f);
    }

    /// <summary>
    /// Each frame every property is moved a random amount up to MaxVariance from its start value.
    /// </summary>
    void Update()
    {
        Apply(1f);
    }

    void Apply(float amount)
    {
        for (int i = 0; i < Settings.Count; ++i)
        {
            Material mat = renderer.materials[Settings[i].MaterialIndex];
            // MaxVariance 0.2 on a colour (0.5, 0.5, 0.5) adds one offset in -0.2..0.2 to all
            // three channels each frame, giving for example (0.6, 0.6, 0.6). Alpha is left alone.
            float offset = amount * UnityEngine.Random.Range(-Settings[i].MaxVariance, Settings[i].MaxVariance);
            if (Settings[i].Type == PropertyType.Float)
                mat.SetFloat(Settings[i].ColourProperty, Settings[i].StartValue + offset);
            else
                mat.SetColor(Settings[i].ColourProperty, StartColours[i] + new Color(offset, offset, offset, 0f));
        }
    }

    public class MaterialFlickerSaveData : ComponentSaveBase
    {
        public bool Enabled;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new MaterialFlickerSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        ((MaterialFlickerSaveData)baseData).Enabled = enabled;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        // Loading only sets the flag. The properties stay as they are until the next Update or
        // EndFlicker.
        enabled = ((MaterialFlickerSaveData)baseData).Enabled;
    }
}
