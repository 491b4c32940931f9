using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Inventory selection canvas that a receiver opens; the chosen item goes to SelectingObject.
/// </summary>
[AddComponentMenu("BoxGame/Inventory/Canvas Inventory")]
public class Canvas_Inventory : MonoBehaviour
{
    public List<InventoryItem>          SelectableItems;
    public PuzzleItemReceiveInventory   SelectingObject;

    public void Show()
    {
        gameObject.SetActive(true);
    }
}
