using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes this effect run in the editor too.
/// </summary>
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
    }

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

    /// <summary>
    /// Goggles calls this with DofFadeInTime at 1 to fade in and at 0 to cut off.
    /// </summary>
    public void TryEnable(bool enable)
    {
    }

    /// <summary>
    /// Goggles blocks this on every camera in ForceOn and unblocks it in EndForceOn.
    /// </summary>
    public void SetBlock(bool block)
    {
    }

    void Update()
    {
    }
}
