using System.Collections;

using UnityEngine;

/// <summary>
/// Full-screen flash: the screen fills with HelperColourSwitch over a time, the callback runs, then the
/// colour clears over the same time. The colour goes back to black after each flash.
/// </summary>
[AddComponentMenu("BoxGame/Graphics/Render Fade")]
public class RenderFade : MonoBehaviour
{
    public delegate void FadeFinished();

    public static RenderFade Instance = null;

    public static Color HelperColourSwitch = Color.black;

    /// <summary>
    /// Current flash colour and opacity (0 clear, 1 full).
    /// </summary>
    public Color    FlashColour = Color.black;
    public float    FlashAlpha  = 0.0f;

    void Awake()
    {
        Instance = this;
    }

    public void FullScreen(float time, FadeFinished finished)
    {
        FlashColour = HelperColourSwitch;
        HelperColourSwitch = Color.black;
        StopAllCoroutines();
        StartCoroutine(Flash(time, finished));
    }

    IEnumerator Flash(float time, FadeFinished finished)
    {
        float elapsed = 0.0f;
        while (elapsed < time)
        {
            yield return null;
            elapsed += Time.deltaTime;
            FlashAlpha = Mathf.Clamp01(elapsed / time);
        }
        FlashAlpha = 1.0f;
        if (finished != null)
        {
            finished();
        }
        elapsed = 0.0f;
        while (elapsed < time)
        {
            yield return null;
            elapsed += Time.deltaTime;
            FlashAlpha = 1.0f - Mathf.Clamp01(elapsed / time);
        }
        FlashAlpha = 0.0f;
    }
}
