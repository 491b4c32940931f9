/*
 * Shows or hides this object's particles by whether they lie inside a spotlight's cone. Only
 * ParticlesPerFrame particles are checked each frame, in a round robin over the live particles, so
 * the whole set is covered over several frames.
 */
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
    private float           MinDotForLit;

    void Start()
    {
        Emitter = GetComponent<ParticleSystem>();
        // Cosine of half the cone angle, the smallest dot product that counts as lit:
        // SpotlightAngle 60 gives cos 30°, about 0.866.
        MinDotForLit = Mathf.Cos(SpotlightAngle * 0.5f * Mathf.Deg2Rad);
    }

    /// <summary>
    /// A few particles per frame are recoloured: inside the spotlight cone they show (now and
    /// then as a bright glint), outside it they are hidden.
    /// </summary>
    void Update()
    {
        ParticleSystem.Particle[] particles = new ParticleSystem.Particle[Emitter.particleCount];
        int count = Emitter.GetParticles(particles);
        if (count == 0)
            return;

        for (int n = 0; n < ParticlesPerFrame && n < count; n++)
        {
            // Wraps by this frame's count, since the count changes as particles die and spawn.
            LastProcessedIndex = (LastProcessedIndex + 1) % count;
            Vector3 toParticle = (particles[LastProcessedIndex].position - Spotlight.position).normalized;
            bool lit = Vector3.Dot(toParticle, Spotlight.forward) >= MinDotForLit;
            // Random.Range with ints excludes its maximum, so a lit particle gets alpha 255 with
            // chance 1 in GlintChance and 96 otherwise. Unlit particles get 0.
            byte alpha = (byte)(lit ? (Random.Range(0, GlintChance) == 0 ? 255 : 96) : 0);
            particles[LastProcessedIndex].color = new Color32(255, 255, 255, alpha);
        }
        Emitter.SetParticles(particles, count);
    }
}
