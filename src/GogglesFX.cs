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
    /// Goggles writes this: 0 on Activate, AmbientLightRatio on ForceOn, 1 on Deactivate and EndForceOn;
    /// a lens change moves it to the new lens's FX. The lights are at full strength until then.
    /// </summary>
    public float            LightRatio = 1.0f;
    public float            MaxDistortion;

    private CameraController CameraCont;
    private float           Distortion;
    private float[]         FullIntensities;

    void Start()
    {
        CameraCont = CameraControllers.GetControllerInstance();
    }

    /// <summary>
    /// The lights' authored intensities are taken on the first update after enabling, and given
    /// back on disabling.
    /// </summary>
    void OnEnable()
    {
        FullIntensities = null;
    }

    void OnDisable()
    {
        for (int i = 0; FullIntensities != null && i < FullIntensities.Length; i++)
        {
            LightsToDim[i].intensity = FullIntensities[i];
        }
    }

    void OnRenderImage(RenderTexture source, RenderTexture dest)
    {
        Graphics.Blit(source, dest);
    }

    void Update()
    {
        if (FullIntensities == null)
        {
            FullIntensities = new float[LightsToDim.Count];
            for (int i = 0; i < LightsToDim.Count; i++)
            {
                FullIntensities[i] = LightsToDim[i].intensity;
            }
        }

        for (int i = 0; i < FullIntensities.Length; i++)
        {
            LightsToDim[i].intensity = FullIntensities[i] * LightRatio;
        }

        // the distortion eases to its new maximum instead of jumping
        Distortion = Mathf.MoveTowards(Distortion, MaxDistortion, Time.deltaTime);
    }
}
