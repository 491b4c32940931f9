using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes these callbacks run in the editor as well as in play mode.
/// </summary>
[AddComponentMenu("BoxGame/Graphics/PostFX/Goggles FX")]
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class GogglesFX : MonoBehaviour
{
    public Goggles          GogglesComp;
    public List<Light>      LightsToDim;
    /// <summary>
    /// Goggles writes this: 0 on Activate, AmbientLightRatio on ForceOn, 1 on Deactivate.
    /// </summary>
    public float            LightRatio;
    public float            MaxDistortion;

    private CameraController CameraCont;
    private float           Distortion;

    void Start()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    void OnRenderImage(RenderTexture source, RenderTexture dest)
    {
    }

    void Update()
    {
    }
}
