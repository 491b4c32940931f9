using System;
using System.Collections;

using UnityEngine;

/// <summary>
/// Full-screen transitions: a cover (white, or a texture) fades in over the screen, then a callback runs.
/// The callers run the returned routine with StartCoroutine.
/// </summary>
[AddComponentMenu("BoxGame/Game/Transition Manager")]
public class TransitionManager : MonoBehaviour
{
    public static TransitionManager Instance = null;

    /// <summary>
    /// Cover opacity, 0 (clear) to 1 (covered); Fading is true while it rises.
    /// </summary>
    public float    CoverAlpha      = 0.0f;
    public Color    CoverColour     = Color.white;
    public Texture  CoverTexture    = null;
    public bool     Fading          = false;

    void Awake()
    {
        Instance = this;
    }

    public IEnumerator FadeOutToWhite(float time, Action finished)
    {
        return Fade(time, Color.white, null, finished);
    }

    public IEnumerator FadeOutToTexture(float time, Texture texture, Action finished)
    {
        return Fade(time, Color.white, texture, finished);
    }

    IEnumerator Fade(float time, Color colour, Texture texture, Action finished)
    {
        Fading = true;
        CoverColour = colour;
        CoverTexture = texture;
        float elapsed = 0.0f;
        CoverAlpha = 0.0f;
        while (elapsed < time)
        {
            yield return null;
            elapsed += Time.deltaTime;
            CoverAlpha = Mathf.Clamp01(elapsed / time);
        }
        CoverAlpha = 1.0f;
        Fading = false;
        if (finished != null)
        {
            finished();
        }
    }
}
