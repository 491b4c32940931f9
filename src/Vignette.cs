using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("Common/Graphics/PostFX/Vignette")]
public class Vignette : MonoBehaviour
{
    /// <summary>
    /// MainMenu sets this from Room2Controller's target value, and to 0 for the epilogue screen.
    /// </summary>
    public float        intensity;
    /// <summary>
    /// MainMenu loads this from Resources, picking the Android variant on Android.
    /// </summary>
    public Shader       vignetteShader;

    private Material    vignetteMaterial;

    void Start()
    {
    }

    void OnRenderImage(RenderTexture source, RenderTexture dest)
    {
    }
}
