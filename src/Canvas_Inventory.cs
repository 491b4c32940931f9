using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Shows inventory items as a row of touchable icons (children named after the item, "KeyIcon").
/// As the inventory bar (no SelectingObject) it shows every held item: a tap on an icon examines
/// the item, a drag from it drops the item on the screen. A receiver opens its own canvas to pick
/// one of the held SelectableItems; the next tap chooses and closes it, and the choice goes to
/// SelectingObject.
/// </summary>
[AddComponentMenu("BoxGame/Inventory/Canvas Inventory")]
[RequireComponent(typeof(TouchInterface))]
public class Canvas_Inventory : MonoBehaviour
{
    public List<InventoryItem>          SelectableItems;
    public PuzzleItemReceiveInventory   SelectingObject;
    public float                        IconSpacing = 1.2f;

    private List<InventoryItem>         IconItems = new List<InventoryItem>();
    private List<GameObject>            Icons = new List<GameObject>();
    private InventoryItem               PressedItem;

    public void Show()
    {
        gameObject.SetActive(true);
        // The bar gives way while the choice is open.
        InventoryManager.Instance.SetInventoryShown(false);
        ControlManagerBase.Instance.HijackTouch(TouchHijack);
    }

    void Update()
    {
        List<InventoryItem> items = new List<InventoryItem>();
        foreach (InventoryItem item in InventoryManager.Instance.Items)
        {
            if (SelectingObject == null || SelectableItems.Contains(item))
                items.Add(item);
        }

        if (items.Count == IconItems.Count && items.TrueForAll(IconItems.Contains))
            return;

        foreach (GameObject icon in Icons)
            Destroy(icon);
        Icons.Clear();
        IconItems = items;
        for (int i = 0; i < items.Count; ++i)
        {
            GameObject icon = new GameObject(items[i].gameObject.name + "Icon");
            icon.layer = gameObject.layer;
            icon.transform.parent = transform;
            icon.transform.localPosition = new Vector3((i - (items.Count - 1) * 0.5f) * IconSpacing, 0, 0);
            icon.transform.localRotation = Quaternion.identity;
            icon.AddComponent<BoxCollider>();
            icon.AddComponent<UITexture>().mainTexture = Resources.Load(items[i].IconName, typeof(Texture)) as Texture;
            Icons.Add(icon);
        }
    }

    InventoryItem ItemAt(RaycastHit[] hits)
    {
        foreach (RaycastHit hit in hits)
        {
            int index = Icons.IndexOf(hit.collider.gameObject);
            if (index >= 0)
                return IconItems[index];
        }
        return null;
    }

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        PressedItem = ItemAt(touch.RayHits);
    }

    /// <summary>
    /// Released on the icon it started on: a tap; anywhere else: a drop there.
    /// </summary>
    void TouchEnd(ControlManagerBase.TouchInfo touch)
    {
        InventoryItem item = PressedItem;
        PressedItem = null;
        if (item == null)
            return;

        if (ItemAt(touch.RayHits) == item)
            InventoryManager.Instance.InventoryItemClickedDialog(item.gameObject.name);
        else
            InventoryManager.Instance.InventoryItemDraggedCallback(item.gameObject.name, touch.ScreenPosition);
    }

    /// <summary>
    /// The next tap closes the choice; on an icon it chooses that item.
    /// </summary>
    void TouchHijack(Vector2 screenPosition)
    {
        ControlManagerBase.Instance.ReleaseHijack(TouchHijack);
        InventoryItem item = ItemAt(Physics.RaycastAll(Camera.main.ScreenPointToRay(screenPosition)));
        gameObject.SetActive(false);
        InventoryManager.Instance.SetInventoryShown(true);

        if (item != null)
            SelectingObject.ReceiveItem(item);
    }
}
