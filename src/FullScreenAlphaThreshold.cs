using UnityEngine;

[AddComponentMenu("BoxGame/Graphics/Full Screen Alpha Threshold")]
public class FullScreenAlphaThreshold : MonoBehaviour
{
    public Shader       ThresholdShader;
    /// <summary>
    /// Thresholds come in min/max pairs for the main, flare and radial layers.
    /// </summary>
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
    }

    void CreateMaterial()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Unity may call OnGUI more than once per frame, once for each GUI event.
    /// </summary>
    void OnGUI()
    {
    }
}
