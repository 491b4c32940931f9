/*
 * Marks an object as an inventory item and carries its display data: icons, description, viewer
 * hint and sounds. Adding and removing are passed to InventoryManager.Instance. Only CurrentState
 * and the viewer hint texture are saved.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Inventory/Inventory Item")]
public class InventoryItem : SaveableComponent
{
    public Transform    InventoryViewer;
    public string       CurrentState;
    public string       TextDescription;
    public AudioClip    AppliedSuccessNoise;
    public AudioClip    ViewerAudioLoop;
    public string       IconName;
    public string       BigIconName;
    public string       ViewerHintTexture;
    public GameObject   ItemModel;
    public InventoryItemProperties ItemProperties = new InventoryItemProperties();

    public void SetViewerHintTexture(string name)
    {
        ViewerHintTexture = name;
    }

    public void AddToInventory(FoundInventoryHud.DismissedDelegate callback, bool SuppressMessage)
    {
        // The manager never lists an item twice, but each call still plays the collect sound and,
        // unless SuppressMessage is set, shows the popup.
        InventoryManager.Instance.AddItem(this, callback, SuppressMessage);
    }

    public void RemoveFromInventory()
    {
        InventoryManager.Instance.RemoveItem(this);
    }

    /// <summary>
    /// Used up (placed on a receiver): taken out of the inventory.
    /// </summary>
    public void Remove()
    {
        RemoveFromInventory();
    }

    /// <summary>
    /// Taken back off a receiver: the item returns to the inventory without the found popup.
    /// </summary>
    public void Deactivate()
    {
        // No callback is passed, so nothing runs after the sound.
        InventoryManager.Instance.AddItem(this, null, true);
    }

    public class InventoryItemSaveData : ComponentSaveBase
    {
        public string   State;
        public string   ViewerHint;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new InventoryItemSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        InventoryItemSaveData data = (InventoryItemSaveData)baseData;
        data.State = CurrentState;
        data.ViewerHint = ViewerHintTexture;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        InventoryItemSaveData data = (InventoryItemSaveData)baseData;
        CurrentState = data.State;
        ViewerHintTexture = data.ViewerHint;
    }
}
