using UnityEngine;

[RequireComponent(typeof(InventoryItem))]
[RequireComponent(typeof(TouchInterface))]
[AddComponentMenu("BoxGame/Inventory/Inventory Item Pickup")]
[RequireComponent(typeof(VisibilitySaver))]
public class InventoryItemPickup : PuzzleItemBase
{
    /// <summary>
    /// FriendlyName sets the label uScript shows for this event.
    /// </summary>
    [FriendlyName("On Message Dimissed")]
    public event PickupMessageDismissed MessageDismissed;

    public delegate void PickupMessageDismissed();

    private bool TouchStartedHere = false;

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        TouchStartedHere = HitsThis(touch);
    }

    /// <summary>
    /// A tap that starts and ends on the item picks it up: into the inventory with the found
    /// popup, and the object in the room is hidden.
    /// </summary>
    void TouchEnd(ControlManagerBase.TouchInfo touch)
    {
        if (!TouchStartedHere || !HitsThis(touch))
            return;

        TouchStartedHere = false;
        GetComponent<InventoryItem>().AddToInventory(OnInventoryDismissed, false);
        GetComponent<VisibilitySaver>().SetVisibility(false);
        SetState(PuzzleStates.Hidden);
    }

    bool HitsThis(ControlManagerBase.TouchInfo touch)
    {
        foreach (RaycastHit hit in touch.RayHits)
        {
            if (hit.collider.gameObject == gameObject)
                return true;
        }
        return false;
    }

    void OnInventoryDismissed()
    {
        if (MessageDismissed != null)
            MessageDismissed();
    }
}
