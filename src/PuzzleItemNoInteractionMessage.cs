/*
 * A sign that only shows a message. A touch that starts over its collider shows Message through
 * MessageBox at Position. The end of a touch finds the hit but does nothing, and Start only runs
 * the base setup.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item No Interaction Message")]
[RequireComponent (typeof(TouchInterface))]
public class PuzzleItemNoInteractionMessage : PuzzleItemBase
{
	public string Message = "I'm pretty sure this is just a sign, my friend.";
	public MessageBox.BoxPosition Position = MessageBox.BoxPosition.MidRight;

    protected override void Start()
    {
        base.Start();
    }

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        foreach (RaycastHit hit in touch.RayHits)
        {
            if (hit.collider.gameObject == gameObject)
            {
                MessageBox.ShowMessage(Message, Position, 100, false);
                break;
            }
        }
    }

    void TouchEnd(ControlManagerBase.TouchInfo touch)
    {
        foreach (RaycastHit hit in touch.RayHits)
        {
            if (hit.collider.gameObject == gameObject)
            {
                break;
            }
        }
    }
}
