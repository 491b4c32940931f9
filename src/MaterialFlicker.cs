using System;
using System.Collections.Generic;

using UnityEngine;

public class MaterialFlicker : SaveableComponent
{
    /// <summary>
    /// Each setting flickers either a colour or a float property.
    /// </summary>
    public enum PropertyType { Colour, Float }

    [Serializable]
    public class MaterialSettings
    {
        public int              MaterialIndex;
        public string           ColourProperty;
        public float            MaxVariance;
        public PropertyType     Type;
        /// <summary>
        /// Hidden from the Inspector, so it is not meant to be set by hand.
        /// </summary>
        [HideInInspector]
        public float            StartValue;
    }

    public List<MaterialSettings>   Settings;
    public AudioClip                StartFlickerClip;

    public void Start()
    {
    }

    public void StartFlicker()
    {
    }

    public void EndFlicker()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Only whether flickering is on is saved. Material settings always come from the scene.
    /// </summary>
    public class MaterialFlickerSaveData : ComponentSaveBase
    {
        public bool Enabled;
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
    }
}
