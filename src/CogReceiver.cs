using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Accepts one cog from ValidCogs through the inventory and switches its DrivenCog per
/// EnableCogWhenPlaced.
/// </summary>
[AddComponentMenu("BoxGame/Cogs/Cog Receiver")]
[RequireComponent(typeof(TouchInterface))]
[RequireComponent(typeof(VisibilitySaver))]
[RequireComponent(typeof(DrivenCog))]
public class CogReceiver : PuzzleItemReceiveInventory
{
	public List<InventoryItem> ValidCogs;
	public bool EnableCogWhenPlaced = true;
    public AudioClip CogRemovedAudio;
	
	InventoryItem CurrentCog;
	DrivenCog CogComp;
	
	VisibilitySaver VisSaver;
	
	public delegate void OnCogChanged();
	public event OnCogChanged CogPlaced;
	public event OnCogChanged CogRemoved;

	// Use this for initialization
	protected override void Start ()
	{
		base.Start();
		
		CogComp = GetComponent<DrivenCog>();
		VisSaver = GetComponent<VisibilitySaver>();
	}
	
	public override void ReceiveItem(InventoryItem item)
	{
		// Only the socket's own cogs fit; any other item is refused and stays in the inventory.
		if(item != null && !ValidCogs.Contains(item))
			return;

        if(PlayAudio != null)
			PlayAudio(PlaceItemClip);
		
		// The old cog is deactivated and CogRemoved is raised before CurrentCog is replaced.
		if(CurrentCog != null)
		{
			if(CogRemoved != null)
			    CogRemoved();
            if(PlayAudio != null)
			    PlayAudio(CogRemovedAudio);
			
			CurrentCog.Deactivate();
		}
		CurrentCog = item;
	    
		// A null item just clears the slot. No CogPlaced is raised.
		if(item != null)
		{
			if(CogPlaced != null)
			    CogPlaced();
            item.Remove();
		}
		
		// A null item leaves the driven cog off.
		CogComp.enabled = EnableCogWhenPlaced && item != null;
	}
   
	 public override void TouchStart (ControlManagerBase.TouchInfo touch)
	{
		// The inventory canvas is created on first touch and reused afterwards.
		if(Inventory == null)
			Inventory = (Instantiate(InventoryPrefab, transform.position, transform.rotation) as GameObject).GetComponent<Canvas_Inventory>();
		
		Inventory.SelectableItems = ValidCogs;
		Inventory.SelectingObject = this;
        Inventory.Show();
	}
    
    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemCogReceiverSaveData();
    }
    
    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        PuzzleItemCogReceiverSaveData data = baseData as PuzzleItemCogReceiverSaveData;
        base.SaveData(baseData);
        
        // An empty name stands for "no cog".
        data.CurrentCogName = (CurrentCog == null ? "" : CurrentCog.gameObject.name);
    }
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		base.LoadData(baseData, version);
		
		if(baseData == null)
			return;
		
		PuzzleItemCogReceiverSaveData data = baseData as PuzzleItemCogReceiverSaveData;
        if(data.CurrentCogName == null)
            return;
            
		// Acts only when the saved name differs from the cog now in place.
		if((data.CurrentCogName.Length == 0 && CurrentCog != null) || (data.CurrentCogName.Length > 0 && CurrentCog == null) || (CurrentCog != null && data.CurrentCogName != CurrentCog.gameObject.name))
		{
			// An empty name takes the cog now in place out.
			if(data.CurrentCogName.Length == 0)
			{
				ReceiveItem(null);
				return;
			}
			
			// Matched by GameObject name, so cog names in ValidCogs must be unique.
			foreach(var cog in ValidCogs)
			{
				if(data.CurrentCogName == cog.gameObject.name)
				{
					ReceiveItem(cog);
					return;
				}
			}
			
			//we weren;t able to find it! try to find it via loading from the name
			GameObject loadedItem = FileStorage.LoadPuzzleItem(data.CurrentCogName, transform.position);
			if(loadedItem == null)
				Debug.Log("ERRRRROOORRRR! SPECIFIED COG NOT FOUND: " + data.CurrentCogName, this);
			else
			{
				// The loaded cog was saved in this socket, so it fits it, and keeps its name for the next save.
				loadedItem.name = data.CurrentCogName;
				ValidCogs.Add(loadedItem.GetComponent<InventoryItem>());
				ReceiveItem(ValidCogs[ValidCogs.Count - 1]);
			}
		}
	}
	
	public class PuzzleItemCogReceiverSaveData : PuzzleItemBase.PuzzleItemSaveData
	{
		public string CurrentCogName;
	}
}
