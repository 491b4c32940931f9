using UnityEngine;

[RequireComponent(typeof(InventoryItem))]
[RequireComponent(typeof(TouchInterface))]
[AddComponentMenu("BoxGame/Inventory/Inventory Item Pickup")]
[RequireComponent(typeof(VisibilitySaver))]
public partial class InventoryItemPickup : PuzzleItemBase
{
    /// <summary>
    /// FriendlyName sets the label uScript shows for this event.
    /// </summary>
    [FriendlyName("On Message Dimissed")]
    public event PickupMessageDismissed MessageDismissed;

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
    }

    void TouchEnd(ControlManagerBase.TouchInfo touch)
    {
    }

    void OnInventoryDismissed()
    {
    }
}
