using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("BoxGame/Inventory/Inventory Manager")]
[RequireComponent(typeof(TouchInterface))]
public partial class InventoryManager : SaveableComponent
{
    public List<InventoryItem>  Items;
    public bool                 InventoryEnabled;
    public AudioClip            ItemCollectedNoise;
    public AudioClip            EnterExaminationNoise;
    public AudioClip            ExitExaminationNoise;

    private TouchInterface      TouchInt;
    private Goggles             GogglesComp;
    private InventoryItem       ItemBeingViewed;
    private BoxGame             FaceManager;
    private bool                ExaminationEnabled;
    private bool                BackEnabled;
    private bool                Shown;

    /// <summary>
    /// One shared instance is reached through this static.
    /// </summary>
    public static InventoryManager Instance = null;

    /// <summary>
    /// FriendlyName gives uScript a label and a description for this event.
    /// </summary>
    [FriendlyName("On Item Examined", "Raised when the player taps an item to examine it")]
    public event InventoryItemExaminedDelegate OnItemExamined;

    [FriendlyName("On Exit Examined", "Raised when the player exits from examining an item")]
    public event InventoryItemExaminedDelegate OnExitExamined;

    public void SetExaminationEnabled(bool enable)
    {
    }

    void Awake()
    {
    }

    void Start()
    {
    }

    public void SetInventoryEnabled(bool enabled)
    {
    }

    public void SetInventoryShown(bool shown)
    {
    }

    public void SetBackEnabled(bool enable)
    {
    }

    public void Update()
    {
    }

    public void InventoryItemDraggedCallback(string itemName, Vector2 screenPos)
    {
    }

    public void InventoryItemClickedDialog(string name)
    {
    }

    public void ViewInventoryItem(InventoryItem item)
    {
    }

    /// <summary>
    /// SuppressMessage is passed through to skip the found-item popup.
    /// </summary>
    public void AddItem(InventoryItem item, FoundInventoryHud.DismissedDelegate callback, bool SuppressMessage)
    {
    }

    public void RemoveItem(InventoryItem item)
    {
    }

    public void InventoryBackClicked()
    {
    }

    /// <summary>
    /// Contents are saved as strings rather than object references.
    /// </summary>
    public class InventorySaveData : ComponentSaveBase
    {
        public List<string> InventoryContents;
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
    }
}
