using UnityEngine;

[AddComponentMenu("BoxGame/Graphics/Particles/Colour By Spotlight")]
public class ColourBySpotLight : MonoBehaviour
{
    public Transform        Spotlight;
    public float            SpotlightAngle;
    public int              ParticlesPerFrame;
    public int              GlintChance;

    private ParticleSystem  Emitter;
    private int             LastProcessedIndex;
    /// <summary>
    /// Private and not serialized, so it has to be set at runtime.
    /// </summary>
    private float           MinDotForLit;

    void Start()
    {
    }

    void Update()
    {
    }
}
