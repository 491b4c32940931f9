using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("BoxGame/GUI/MessageBox")]
public class MessageBox : MonoBehaviour
{
    public enum BoxPosition { Bottom, Top, Middle }

    /// <summary>
    /// A single callback is held per message box; a new DoMessageBox takes its own.
    /// </summary>
    public delegate void OnDismissed();

    public AudioClip            AppearAmbient;
    public List<AudioClip>      AppearClips;
    public List<AudioClip>      DismissedClips;
    public Animation            AnimRoot;
    public UILabel              MainText;
    public UILabel              ContinueText;

    private string              Text;
    private BoxPosition         Position;
    private float               Delay;
    private float               DismissDelay;
    private bool                WaitingToPlayAppearClip;
    private OnDismissed         DismissedCallback;

    /// <summary>
    /// One shared instance is reached through this static.
    /// </summary>
    public static MessageBox    Instance = null;

    /// <summary>
    /// Inside this method the Position parameter hides the Position field.
    /// </summary>
    void TouchHijackDelegate(Vector2 Position)
    {
    }

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Takes the text, a dismiss callback, a start delay and a screen position.
    /// </summary>
    public void DoMessageBox(string text, OnDismissed callback, float delayStart, BoxPosition position)
    {
    }
}
