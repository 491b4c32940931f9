/*
 * A camera depth-of-field effect that fades in. TryEnable asks for it and SetBlock can veto it.
 * Update moves a strength from 0 to 1 over DofFadeInTime while it is asked for and not blocked,
 * and drops it to 0 at once otherwise. OnRenderImage copies the image unchanged at strength 0;
 * otherwise it runs three shader passes with the focus values given relative to the far plane.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("Common/Graphics/PostFX/Simple Dof Circle")]
public class SimpleDofCircle : MonoBehaviour
{
    public float            intensity;
    public Shader           DofShader;
    public float            FocusDist;
    public float            FocusRange;
    public bool             Visualise;
    public float            DofFadeInTime;

    private Material        DofMaterial;
    private Camera          TheCamera;
    private bool            DofBlocked;
    private bool            EnabledIfNotBlocked;
    private RenderTexture   blurTexHor;
    private RenderTexture   blurTexVert;
    private float           DofStrength;

    void Awake()
    {
        TheCamera = GetComponent<Camera>();
    }

    void Start()
    {
        if (DofShader != null)
            DofMaterial = new Material(DofShader);
    }

    void OnEnable()
    {
        // Re-enabling starts again from no blur.
        DofStrength = 0.0f;
    }

    void OnDisable()
    {
        if (blurTexHor != null)
            RenderTexture.ReleaseTemporary(blurTexHor);
        if (blurTexVert != null)
            RenderTexture.ReleaseTemporary(blurTexVert);
        blurTexHor = null;
        blurTexVert = null;
    }

    /// <summary>
    /// Blurs horizontally, then vertically, then mixes the blur in outside the focus band, scaled
    /// by the faded strength.
    /// </summary>
    void OnRenderImage(RenderTexture source, RenderTexture dest)
    {
        if (DofMaterial == null || DofStrength <= 0.0f)
        {
            Graphics.Blit(source, dest);
            return;
        }

        if (blurTexHor == null)
        {
            // Half-resolution buffers, kept across frames and released on disable.
            blurTexHor = RenderTexture.GetTemporary(source.width / 2, source.height / 2);
            blurTexVert = RenderTexture.GetTemporary(source.width / 2, source.height / 2);
        }

        // Passed as fractions of the far plane: FocusDist 50 with a far plane of 1000 gives 0.05.
        DofMaterial.SetFloat("_FocusDist", FocusDist / TheCamera.farClipPlane);
        DofMaterial.SetFloat("_FocusRange", FocusRange / TheCamera.farClipPlane);
        DofMaterial.SetFloat("_Intensity", intensity * DofStrength);
        DofMaterial.SetFloat("_Visualise", Visualise ? 1.0f : 0.0f);
        Graphics.Blit(source, blurTexHor, DofMaterial, 0);
        Graphics.Blit(blurTexHor, blurTexVert, DofMaterial, 1);
        DofMaterial.SetTexture("_BlurTex", blurTexVert);
        Graphics.Blit(source, dest, DofMaterial, 2);
    }

    public void TryEnable(bool enable)
    {
        EnabledIfNotBlocked = enable;
    }

    public void SetBlock(bool block)
    {
        DofBlocked = block;
    }

    void Update()
    {
        if (EnabledIfNotBlocked && !DofBlocked)
        {
            // DofFadeInTime 2 adds deltaTime/2 each frame and reaches full strength after two
            // seconds. A value of 0 or less jumps straight to 1.
            DofStrength = (DofFadeInTime > 0.0f) ? Mathf.MoveTowards(DofStrength, 1.0f, Time.deltaTime / DofFadeInTime) : 1.0f;
        }
        else
        {
            // Blocking or turning off cuts the blur at once, with no fade out.
            DofStrength = 0.0f;
        }
    }
}
