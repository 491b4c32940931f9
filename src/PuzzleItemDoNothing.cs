/*
 * Adds no behaviour of its own to the puzzle base: each touch handler scans the touch's ray hits
 * for this object's collider and stops at the first match without acting.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Do Nothing")]
[RequireComponent(typeof(TouchInterface))]
public class PuzzleItemDoNothing : PuzzleItemBase
{
    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        foreach (RaycastHit hit in touch.RayHits)
        {
            if (hit.collider.gameObject == gameObject)
            {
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

    void TouchMove(ControlManagerBase.TouchInfo touch)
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
