/*
 * Owns the player's item list as a singleton. Items are added once, removed, equipped by index and
 * saved by object name. The bar shows only while the inventory is both shown and enabled. Tapping
 * an item in the bar examines it when examination is enabled, the back key or button ends the
 * examination, and dropping a dragged item on a PuzzleItemReceiveInventory hands it over.
 */
using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("BoxGame/Inventory/Inventory Manager")]
[RequireComponent(typeof(TouchInterface))]
public class InventoryManager : SaveableComponent
{
    public List<InventoryItem>  Items;
    public bool                 InventoryEnabled;
    public AudioClip            ItemCollectedNoise;
    public AudioClip            EnterExaminationNoise;
    public AudioClip            ExitExaminationNoise;
    public Canvas_Inventory     ItemBar;

    private TouchInterface      TouchInt;
    private Goggles             GogglesComp;
    private InventoryItem       ItemBeingViewed;
    private BoxGame             FaceManager;
    private bool                ExaminationEnabled;
    private bool                BackEnabled;
    /// <summary>
    /// Starts true, so the bar depends only on InventoryEnabled until SetInventoryShown is called.
    /// </summary>
    private bool                Shown = true;
    private InventoryItem       EquippedItem;

    public static InventoryManager Instance = null;

    [FriendlyName("On Item Examined", "Raised when the player taps an item to examine it")]
    public event InventoryItemExaminedDelegate OnItemExamined;

    [FriendlyName("On Exit Examined", "Raised when the player exits from examining an item")]
    public event InventoryItemExaminedDelegate OnExitExamined;

    public delegate void InventoryItemExaminedDelegate(object sender, System.EventArgs args);

    public void SetExaminationEnabled(bool enable)
    {
        ExaminationEnabled = enable;
    }

    void Awake()
    {
        // Set in Awake, so other components can reach Instance from their Start.
        Instance = this;
        if (Items == null)
            Items = new List<InventoryItem>();
    }

    void Start()
    {
        TouchInt = GetComponent<TouchInterface>();
        GogglesComp = Goggles.Instance;
        FaceManager = (BoxGame)FindObjectOfType(typeof(BoxGame));
    }

    public void SetInventoryEnabled(bool enabled)
    {
        InventoryEnabled = enabled;
    }

    public void SetInventoryShown(bool shown)
    {
        Shown = shown;
    }

    public void SetBackEnabled(bool enable)
    {
        BackEnabled = enable;
    }

    /// <summary>
    /// The bar shows the items while the inventory is shown and enabled. The back key leaves the
    /// examined item when going back is allowed.
    /// </summary>
    public void Update()
    {
        if (ItemBar != null)
            ItemBar.gameObject.SetActive(Shown && InventoryEnabled);

        if (ItemBeingViewed != null && BackEnabled && Input.GetKeyDown(KeyCode.Escape))
        {
            InventoryBackClicked();
        }
    }

    /// <summary>
    /// An item dragged out of the bar and dropped on the screen goes to the receiver under it.
    /// </summary>
    public void InventoryItemDraggedCallback(string itemName, Vector2 screenPos)
    {
        InventoryItem item = FindItem(itemName);
        RaycastHit hit;
        // Casts from the main camera through the drop point. Only the nearest collider hit is
        // checked, so a receiver behind another collider gets nothing.
        if (item != null && Physics.Raycast(Camera.main.ScreenPointToRay(screenPos), out hit))
        {
            PuzzleItemReceiveInventory receiver = hit.collider.GetComponent<PuzzleItemReceiveInventory>();
            if (receiver != null)
                receiver.ReceiveItem(item);
        }
    }

    public void InventoryItemClickedDialog(string name)
    {
        InventoryItem item = FindItem(name);
        // Unknown names, or examination turned off, do nothing.
        if (item != null && ExaminationEnabled)
            ViewInventoryItem(item);
    }

    InventoryItem FindItem(string name)
    {
        foreach (InventoryItem item in Items)
        {
            // Matched by object name. With duplicate names the first in the list wins.
            if (item.gameObject.name == name)
                return item;
        }
        return null;
    }

    public void ViewInventoryItem(InventoryItem item)
    {
        // Replaces any item already being viewed without raising OnExitExamined for it.
        ItemBeingViewed = item;
        if (EnterExaminationNoise != null && audio != null)
            audio.PlayOneShot(EnterExaminationNoise);

        if (OnItemExamined != null)
            OnItemExamined(item, System.EventArgs.Empty);
    }

    public void AddItem(InventoryItem item, FoundInventoryHud.DismissedDelegate callback, bool SuppressMessage)
    {
        // Adding an item already in the list keeps one copy, but still plays the sound and shows
        // the popup.
        if (!Items.Contains(item))
            Items.Add(item);

        if (ItemCollectedNoise != null && audio != null)
            audio.PlayOneShot(ItemCollectedNoise);

        // When the message is suppressed, the callback runs at once instead of being handed to the
        // popup.
        if (!SuppressMessage)
            FoundInventoryHud.Instance.ShowItem(item.BigIconName, callback);
        else if (callback != null)
            callback();
    }

    public void RemoveItem(InventoryItem item)
    {
        Items.Remove(item);
        // Removing the equipped item also clears the equipment.
        if (EquippedItem == item)
            EquippedItem = null;
    }

    /// <summary>
    /// index into Items; anything else (e.g. -1) equips nothing.
    /// </summary>
    public void EquipItem(int index)
    {
        EquippedItem = (index >= 0 && index < Items.Count) ? Items[index] : null;
    }

    public InventoryItem GetEquippedItem()
    {
        return EquippedItem;
    }

    public void RemoveFromInventory(int index)
    {
        if (index >= 0 && index < Items.Count)
            RemoveItem(Items[index]);
    }

    public void InventoryBackClicked()
    {
        if (ItemBeingViewed == null)
            return;

        InventoryItem item = ItemBeingViewed;
        // Cleared before the event, so listeners see no item being viewed.
        ItemBeingViewed = null;
        if (ExitExaminationNoise != null && audio != null)
            audio.PlayOneShot(ExitExaminationNoise);

        if (OnExitExamined != null)
            OnExitExamined(item, System.EventArgs.Empty);
    }

    public class InventorySaveData : ComponentSaveBase
    {
        public List<string> InventoryContents;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new InventorySaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        InventorySaveData data = (InventorySaveData)baseData;
        data.InventoryContents = new List<string>();
        // Names only. Each item's own state is saved by its InventoryItem.
        foreach (InventoryItem item in Items)
        {
            data.InventoryContents.Add(item.gameObject.name);
        }
    }

    /// <summary>
    /// Items are found again by their object names among the scene's inventory items.
    /// </summary>
    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        InventorySaveData data = (InventorySaveData)baseData;
        // FindObjectsOfType returns only active objects, so a saved item whose object is inactive
        // at load is dropped.
        Object[] all = FindObjectsOfType(typeof(InventoryItem));

        Items.Clear();
        foreach (string name in data.InventoryContents)
        {
            foreach (InventoryItem item in all)
            {
                if (item.gameObject.name == name)
                {
                    Items.Add(item);
                    // First match per name, in saved order. Names with no match are skipped, and
                    // the equipped item is left as it was.
                    break;
                }
            }
        }
    }
}
