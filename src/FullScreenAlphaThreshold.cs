/*
 * Draws AlphaTex over the whole screen through a material made from ThresholdShader. Update passes
 * the six min/max thresholds and the flare texture to that material each frame. Without a shader
 * at Awake no material exists and nothing is set or drawn.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Graphics/Full Screen Alpha Threshold")]
public class FullScreenAlphaThreshold : MonoBehaviour
{
    public Shader       ThresholdShader;
    public float        MinMainThreshold;
    public float        MaxMainThreshold;
    public float        MinFlareThreshold;
    public float        MaxFlareThreshold;
    public float        MinRadialThreshold;
    public float        MaxRadialThreshold;
    public Texture      AlphaTex;
    public Texture      FlareTex;

    private Material    ThresholdMaterial;

    void Awake()
    {
        CreateMaterial();
    }

    void CreateMaterial()
    {
        // Made once in Awake, so a shader assigned later is never used.
        if (ThresholdShader != null)
            ThresholdMaterial = new Material(ThresholdShader);
    }

    void Update()
    {
        if (ThresholdMaterial == null)
            return;

        // Copied every frame, so changes to the fields show on the next draw.
        ThresholdMaterial.SetFloat("_MinMainThreshold", MinMainThreshold);
        ThresholdMaterial.SetFloat("_MaxMainThreshold", MaxMainThreshold);
        ThresholdMaterial.SetFloat("_MinFlareThreshold", MinFlareThreshold);
        ThresholdMaterial.SetFloat("_MaxFlareThreshold", MaxFlareThreshold);
        ThresholdMaterial.SetFloat("_MinRadialThreshold", MinRadialThreshold);
        ThresholdMaterial.SetFloat("_MaxRadialThreshold", MaxRadialThreshold);
        ThresholdMaterial.SetTexture("_FlareTex", FlareTex);
    }

    void OnGUI()
    {
        // Only on Repaint: OnGUI is also called for layout and input events, and drawing on those
        // would repeat the overlay.
        if (ThresholdMaterial != null && AlphaTex != null && Event.current.type == EventType.Repaint)
        {
            Graphics.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), AlphaTex, ThresholdMaterial);
        }
    }
}
