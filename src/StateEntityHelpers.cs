/*
 * FadeIn and FadeOut both go through StartFade, which reuses or adds a Fader on the target and
 * restarts it. The Fader then moves alpha linearly each frame on whichever of UIPanel, UIWidget
 * and UIScrollBar the object has. On reaching the end it disables itself and sends the message.
 */
using UnityEngine;

/// <summary>
/// Fades a UI object (its own UIPanel, UIWidget or UIScrollBar) in or out over a time, then sends the
/// named message, if any, to the object.
/// </summary>
public class StateEntityHelpers
{
    public static void FadeIn(GameObject target, float time, string finishedMessage)
    {
        StartFade(target, time, 0.0f, 1.0f, finishedMessage);
    }

    public static void FadeOut(GameObject target, float time, string finishedMessage)
    {
        StartFade(target, time, 1.0f, 0.0f, finishedMessage);
    }

    static void StartFade(GameObject target, float time, float from, float to, string finishedMessage)
    {
        // Reusing one Fader means a new fade replaces one that is still running instead of running
        // alongside it.
        Fader fader = target.GetComponent<Fader>();
        if (fader == null)
        {
            fader = target.AddComponent<Fader>();
        }
        fader.Begin(time, from, to, finishedMessage);
    }

    public class Fader : MonoBehaviour
    {
        float Duration;
        float Elapsed;
        float From;
        float To;
        string FinishedMessage;

        public void Begin(float time, float from, float to, string finishedMessage)
        {
            Duration = time;
            Elapsed = 0.0f;
            From = from;
            To = to;
            FinishedMessage = finishedMessage;
            enabled = true;
            // The start alpha is applied at once, before the first Update.
            SetAlpha(from);
        }

        void Update()
        {
            Elapsed += Time.deltaTime;
            // A duration of zero or less jumps straight to the end; with 2 s, after 0.5 s a
            // FadeOut is at t 0.25 and alpha 0.75.
            float t = Duration > 0.0f ? Mathf.Clamp01(Elapsed / Duration) : 1.0f;
            SetAlpha(Mathf.Lerp(From, To, t));
            if (t >= 1.0f)
            {
                // Disabling stops Update, and Begin enables it again.
                enabled = false;
                if (!string.IsNullOrEmpty(FinishedMessage))
                {
                    gameObject.SendMessage(FinishedMessage, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        void SetAlpha(float alpha)
        {
            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null)
            {
                panel.alpha = alpha;
            }
            UIWidget widget = GetComponent<UIWidget>();
            if (widget != null)
            {
                widget.alpha = alpha;
            }
            UIScrollBar scrollBar = GetComponent<UIScrollBar>();
            if (scrollBar != null)
            {
                scrollBar.alpha = alpha;
            }
        }
    }
}
