/// <summary>
/// Inspector properties of an inventory item.
/// </summary>
[System.Serializable]
public class InventoryItemProperties
{
    public string ItemName;
}
