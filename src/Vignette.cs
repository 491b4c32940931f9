/*
 * Darkens the camera image through vignetteShader at the given intensity. The image passes through
 * unchanged when intensity is 0 or less or there is no shader.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("Common/Graphics/PostFX/Vignette")]
public class Vignette : MonoBehaviour
{
    public float        intensity;
    public Shader       vignetteShader;

    private Material    vignetteMaterial;

    void Start()
    {
        if (vignetteShader != null)
            vignetteMaterial = new Material(vignetteShader);
    }

    /// <summary>
    /// The shader may be given after Start, so the material is made when first needed.
    /// </summary>
    void OnRenderImage(RenderTexture source, RenderTexture dest)
    {
        if (vignetteMaterial == null && vignetteShader != null)
            vignetteMaterial = new Material(vignetteShader);

        if (vignetteMaterial == null || intensity <= 0.0f)
        {
            Graphics.Blit(source, dest);
            return;
        }

        // Set on every frame, so a change to intensity shows on the next image.
        vignetteMaterial.SetFloat("_Intensity", intensity);
        Graphics.Blit(source, dest, vignetteMaterial);
    }
}
