/*
 * Shows one line of text, with optional subtext, near the bottom of the screen, with fades.
 * SetText queues the next text. Update fades the current text out, swaps the queued one in, fades
 * it up and holds it for its time, then fades it out. OnGUI draws it at the current opacity.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/GUI/Text Manager")]
public class TextManager : MonoBehaviour
{
    public float        FadeTime;

    private string      CurrentString;
    private string      NextString;
    private string      NextSubText;
    private float       CurrentOpacity;
    private float       ShowTime;
    private bool        ShowIndefinite;

    public static TextManager Instance = null;

    private string      CurrentSubText;
    private bool        HasNext;

    /// <summary>
    /// The shown text fades out, then the new text fades in and stays displayTime seconds (0 or
    /// less: until the next text).
    /// </summary>
    public void SetText(string text, string subText, float displayTime)
    {
        NextString = text;
        NextSubText = subText;
        ShowTime = displayTime;
        ShowIndefinite = (displayTime <= 0.0f);
        HasNext = true;
    }

    public void Update()
    {
        // Opacity change per frame: FadeTime 0.5 at 60 fps gives about 0.033. Without a FadeTime
        // the change is complete in one frame.
        float step = (FadeTime > 0.0f) ? Time.deltaTime / FadeTime : 1.0f;

        if (HasNext)
        {
            // fade the old text out before swapping in the new one
            CurrentOpacity = (CurrentString == null) ? 0.0f : Mathf.Max(0.0f, CurrentOpacity - step);
            if (CurrentOpacity <= 0.0f)
            {
                CurrentString = NextString;
                CurrentSubText = NextSubText;
                HasNext = false;
            }
        }
        else if (CurrentString != null)
        {
            if (ShowIndefinite || ShowTime > 0.0f)
            {
                CurrentOpacity = Mathf.Min(1.0f, CurrentOpacity + step);
                // The display time only runs once the text is fully faded in, so 3 s shown with a
                // 0.5 s fade stays on screen about 4 s, counting the fade out.
                if (!ShowIndefinite && CurrentOpacity >= 1.0f)
                    ShowTime -= Time.deltaTime;
            }
            else
            {
                CurrentOpacity = Mathf.Max(0.0f, CurrentOpacity - step);
                if (CurrentOpacity <= 0.0f)
                    CurrentString = null;
            }
        }
    }

    void Start()
    {
        // Instance is set in Start, so calls through it need this Start to have run.
        Instance = this;
        CurrentString = null;
        CurrentOpacity = 0.0f;
    }

    /// <summary>
    /// The third argument is ignored.
    /// </summary>
    public void SetText(string text, float displayTime, bool Unused)
    {
        SetText(text, null, displayTime);
    }

    public void SetTextWithSubtext(string text, string subText, float displayTime)
    {
        SetText(text, subText, displayTime);
    }

    void OnGUI()
    {
        if (CurrentString == null || CurrentOpacity <= 0.0f)
            return;

        GUI.color = new Color(1.0f, 1.0f, 1.0f, CurrentOpacity);
        GUI.Label(new Rect(0, Screen.height * 0.8f, Screen.width, Screen.height * 0.1f), CurrentString);
        if (CurrentSubText != null)
            GUI.Label(new Rect(0, Screen.height * 0.9f, Screen.width, Screen.height * 0.1f), CurrentSubText);
    }
}
