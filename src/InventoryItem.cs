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

    public void SetViewerHintTexture(string name)
    {
    }

    public void AddToInventory(FoundInventoryHud.DismissedDelegate callback, bool SuppressMessage)
    {
    }

    public void RemoveFromInventory()
    {
    }

    /// <summary>
    /// Only the state and viewer hint are saved. Icons, sounds and descriptions always come from
    /// the scene.
    /// </summary>
    public class InventoryItemSaveData : ComponentSaveBase
    {
        public string   State;
        public string   ViewerHint;
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
    }
}
