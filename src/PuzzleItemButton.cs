using UnityEngine;
using System;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Button")]
[RequireComponent(typeof(TouchInterface))]
public class PuzzleItemButton : PuzzleItemBase
{
    public float PushDistance = 0.2f;

    public AudioClip PushNoise = null;
    public AudioClip ReleaseNoise = null;

    public delegate void ButtonEventDelegate(object sender, EventArgs args);
    public event ButtonEventDelegate OnButtonPressed;
    public event ButtonEventDelegate OnButtonReleased;

    // The touch that pushed the button down; only its end lets the button rise.
    private ControlManagerBase.TouchInfo PushTouch = null;

    protected override void Start()
    {
        base.Start();

        TouchInterface touchInt = GetComponent<TouchInterface>();
        touchInt.OnTouchStart += TouchStart;
        touchInt.OnTouchEnd += TouchEnd;
    }

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        foreach (RaycastHit hit in touch.RayHits)
        {
            // Only a touch whose rays hit this object pushes the button, and only while it is up.
            if (hit.collider.gameObject == gameObject && PushTouch == null)
            {
                PushTouch = touch;
                transform.position += transform.up * -PushDistance;

                if( OnButtonPressed != null )
                {
                    OnButtonPressed(this, EventArgs.Empty);
                }

                if (PushNoise != null)
                {
                    // The current sound is stopped so a new press restarts the clip.
                    if (audio.isPlaying)
                    {
                        audio.Stop();
                    }

                    audio.clip = PushNoise;
                    audio.Play();
                }

                break;
            }
        }
    }

    void TouchEnd(ControlManagerBase.TouchInfo touch)
    {
        // Rises without checking hits, at the end of the touch that pushed it; other touches
        // leave it as it is.
        if (touch != PushTouch)
        {
            return;
        }
        PushTouch = null;

        transform.position += transform.up * PushDistance;

        if( OnButtonReleased != null )
        {
            OnButtonReleased(this, EventArgs.Empty);
        }

        if (ReleaseNoise != null)
        {
            if (audio.isPlaying)
            {
                audio.Stop();
            }

            audio.clip = ReleaseNoise;
            audio.Play();
        }
    }
}
