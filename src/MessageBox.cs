/*
 * A single on-screen message box. DoMessageBox or ShowMessage stores the text and settings. Update
 * waits out the start delay, then shows the labels, plays the position's animation and clips, and
 * hijacks touch; after that it counts the dismiss delay down each frame. The next tap allowed
 * releases the hijack, hides the box, plays a dismiss clip and calls the stored callback once.
 */
using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("BoxGame/GUI/MessageBox")]
public class MessageBox : MonoBehaviour
{
    public enum BoxPosition { Bottom, Top, Middle, MidRight, Subtitle }

    public delegate void OnDismissed();

    public AudioClip            AppearAmbient;
    public List<AudioClip>      AppearClips;
    public List<AudioClip>      DismissedClips;
    public Animation            AnimRoot;
    public UILabel              MainText;
    public UILabel              ContinueText;

    /// <summary>
    /// Null means no message is waiting or shown.
    /// </summary>
    private string              Text;
    private BoxPosition         Position;
    private float               Delay;
    private float               DismissDelay;
    private bool                WaitingToPlayAppearClip;
    private OnDismissed         DismissedCallback;

    public static MessageBox    Instance = null;

    void TouchHijackDelegate(Vector2 screenPosition)
    {
        // A tap before DismissDelay has run out is ignored.
        if (DismissDelay > 0.0f)
        {
            return;
        }

        ControlManagerBase.Instance.ReleaseHijack(TouchHijackDelegate);
        Text = null;
        MainText.enabled = false;
        ContinueText.enabled = false;
        audio.Stop();
        if (DismissedClips != null && DismissedClips.Count > 0)
        {
            audio.PlayOneShot(DismissedClips[Random.Range(0, DismissedClips.Count)]);
        }

        // Cleared before the call, so a callback that opens a new message keeps that message's own
        // callback.
        OnDismissed callback = DismissedCallback;
        DismissedCallback = null;
        if (callback != null)
        {
            callback();
        }
    }

    void Start()
    {
        // Instance is set in Start, so ShowMessage needs this Start to have run.
        Instance = this;
        if (GetComponent<AudioSource>() == null)
        {
            gameObject.AddComponent<AudioSource>();
        }
        MainText.enabled = false;
        ContinueText.enabled = false;
    }

    void Update()
    {
        if (Text == null)
        {
            return;
        }

        // Delay counts down to the box appearing and stays below zero while it is shown.
        if (Delay < 0.0f)
        {
            DismissDelay -= Time.deltaTime;
            return;
        }
        Delay -= Time.deltaTime;
        if (Delay >= 0.0f)
        {
            return;
        }

        MainText.text = Text;
        MainText.enabled = true;
        ContinueText.enabled = true;
        string clip = Position.ToString();
        // Plays the animation clip named after the position, such as "Top", when one exists, and
        // the default clip otherwise.
        if (AnimRoot[clip] != null)
        {
            AnimRoot.Play(clip);
        }
        else
        {
            AnimRoot.Play();
        }

        if (WaitingToPlayAppearClip && AppearClips != null && AppearClips.Count > 0)
        {
            audio.PlayOneShot(AppearClips[Random.Range(0, AppearClips.Count)]);
        }
        // Cleared here so the appear clip plays at most once per message.
        WaitingToPlayAppearClip = false;
        if (AppearAmbient != null)
        {
            audio.clip = AppearAmbient;
            audio.Play();
        }
        ControlManagerBase.Instance.HijackTouch(TouchHijackDelegate);
    }

    /// <summary>
    /// Shows a message with no callback; taps are ignored for the first dismissDelayMs
    /// milliseconds, and the appear clip plays only when asked.
    /// </summary>
    public static void ShowMessage(string text, BoxPosition position, int dismissDelayMs, bool playAppearClip)
    {
        // A start delay of 0 makes the box appear on the next Update.
        Instance.DoMessageBox(text, null, 0.0f, position);
        // Set after DoMessageBox, which resets both values: 1500 ms gives 1.5 s.
        Instance.DismissDelay = dismissDelayMs / 1000.0f;
        Instance.WaitingToPlayAppearClip = playAppearClip;
    }

    public void DoMessageBox(string text, OnDismissed callback, float delayStart, BoxPosition position)
    {
        Text = text;
        DismissedCallback = callback;
        Delay = delayStart;
        Position = position;
        // Callers of DoMessageBox get no dismiss delay and do get the appear clip.
        DismissDelay = 0.0f;
        WaitingToPlayAppearClip = true;
    }
}
