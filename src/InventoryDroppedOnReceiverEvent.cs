using System;
using UnityEngine;

/// <summary>
/// uScript event node raised when an inventory item is dropped on a receiver. The graphs only name
/// its event arguments.
/// </summary>
public class InventoryDroppedOnReceiverEvent : MonoBehaviour
{
    public class ItemDroppedEventArgs : EventArgs
    {
    }
}
