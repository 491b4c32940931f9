using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(TouchInterface))]
public class PuzzleItem_EpiSlider : PuzzleItemBase
{
	public List<EpiSlider_Tile> Tiles;
	public List<EpiSlider_Space> Spaces;
	
	public float SpaceDetectionDistance;
	/// <summary>
	/// Squared copy of SpaceDetectionDistance, for comparison with squared distances.
	/// </summary>
	float SpaceDetectionDistanceSq;
	
	TouchInterface TouchInt;
	
	/// <summary>
	/// A link between two spaces, kept in the order given.
	/// </summary>
	public class Segment
	{
		public EpiSlider_Space space1;
		public EpiSlider_Space space2;
		
		public Segment(EpiSlider_Space spaceStart, EpiSlider_Space spaceEnd)
		{
			space1 = spaceStart;
			space2 = spaceEnd;
		}
	}
	
	protected override void Start ()
	{
		base.Start();
		
		SpaceDetectionDistanceSq = SpaceDetectionDistance * SpaceDetectionDistance;
		TouchInt = GetComponent<TouchInterface>();
		
		ValidateSetup();
		AssignInitialTileSpaces();
		
		foreach(EpiSlider_Tile tile in Tiles)
			tile.OnTileMovedToSpace += TileMovedToSpaceEvent;
	}
	
	/// <summary>
	/// Warns about one-way connections, which tiles could slide along only one way.
	/// </summary>
	void ValidateSetup ()
	{
		foreach(EpiSlider_Space space in Spaces)
			foreach(EpiSlider_Space other in space.ConnectedSpaces)
				if(!other.ConnectedSpaces.Contains(space))
					Debug.LogWarning("Space " + other.name + " is not connected back to " + space.name, other);
	}
	
	/// <summary>
	/// Each tile starts on the space within SpaceDetectionDistance of it.
	/// </summary>
	void AssignInitialTileSpaces ()
	{
		foreach(EpiSlider_Tile tile in Tiles)
			foreach(EpiSlider_Space space in Spaces)
				if(Vector3.SqrMagnitude(space.transform.position - tile.transform.position) <= SpaceDetectionDistanceSq)
				{
					space.CurrentTile = tile;
					tile.PrepareForTouch(null, space);
					break;
				}
	}
	
	void CalculatePlaneNormal ()
	{
	}
	
	/// <summary>
	/// A touched tile on a pickup space gives up its item; any other touched tile gets the paths
	/// through the empty spaces it can reach and follows the rest of the touch.
	/// </summary>
	public void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		foreach(EpiSlider_Tile t in Tiles)
		{
			TouchInt.OnTouchMove -= t.TouchMove;
			TouchInt.OnTouchEnd -= t.TouchEnd;
		}
		if(PuzzleState != PuzzleStates.Active)
			return;
		
		foreach(RaycastHit hit in touch.RayHits)
		{
			EpiSlider_Tile tile = hit.collider.GetComponent<EpiSlider_Tile>();
			if(tile == null || !Tiles.Contains(tile))
				continue;
			
			EpiSlider_Space space = Spaces.Find(a => a.CurrentTile == tile);
			if(space != null && space.AllowsPickup && tile.AttachedItem != null)
			{
				tile.AttachedItem.AddToInventory(null, false);
				return;
			}
			
			List<Segment> segments = new List<Segment>();
			GetAvailableSpacesRecursive(space, segments, new List<EpiSlider_Space>());
			tile.PrepareForTouch(segments, space);
			tile.TouchStart(touch);
			TouchInt.OnTouchMove += tile.TouchMove;
			TouchInt.OnTouchEnd += tile.TouchEnd;
			return;
		}
	}
	
	/// <summary>
	/// Adds a segment from startSpace to each connected empty space not yet visited, and goes on
	/// from there.
	/// </summary>
	void GetAvailableSpacesRecursive(EpiSlider_Space startSpace, List<Segment> segList, List<EpiSlider_Space> visited)
	{
		if(startSpace == null)
			return;
		visited.Add(startSpace);
		foreach(EpiSlider_Space space in startSpace.ConnectedSpaces)
		{
			if(space.CurrentTile != null || visited.Contains(space))
				continue;
			segList.Add(new Segment(startSpace, space));
			GetAvailableSpacesRecursive(space, segList, visited);
		}
	}
	
	/// <summary>
	/// Solved once every tile that carries an item sits on a space that allows pickup.
	/// </summary>
	void Update ()
	{
		if(Solved)
			return;
		foreach(EpiSlider_Tile tile in Tiles)
		{
			if(tile.AttachedItem == null)
				continue;
			EpiSlider_Space space = Spaces.Find(a => a.CurrentTile == tile);
			if(space == null || !space.AllowsPickup)
				return;
		}
		Solved = true;
		ItemSolved();
	}
	
	void TileMovedToSpaceEvent(EpiSlider_Tile tile, EpiSlider_Space space)
	{
		foreach(EpiSlider_Space a in Spaces)
			if(a.CurrentTile == tile)
				a.CurrentTile = null;
		space.CurrentTile = tile;
	}
	
	protected override ComponentSaveBase CreateSaveData()
	{
		return new EpiSliderSaveData();
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
		EpiSliderSaveData data = (EpiSliderSaveData)baseData;
		base.SaveData(baseData);
		
		data.TileSpacePairs = new SerializeDictionary.SerializableDictionary<string, string>();
		foreach(EpiSlider_Space space in Spaces)
			if(space.CurrentTile != null)
				data.TileSpacePairs[space.CurrentTile.name] = space.name;
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		EpiSliderSaveData data = (EpiSliderSaveData)baseData;
		base.LoadData(baseData, version);
		if(data.TileSpacePairs == null)
			return;
		
		foreach(EpiSlider_Space space in Spaces)
			space.CurrentTile = null;
		foreach(KeyValuePair<string, string> pair in data.TileSpacePairs)
		{
			EpiSlider_Tile tile = Tiles.Find(a => a.name == pair.Key);
			EpiSlider_Space space = Spaces.Find(a => a.name == pair.Value);
			if(tile == null || space == null)
				continue;
			space.CurrentTile = tile;
			tile.PrepareForTouch(null, space);
		}
	}
	
	public class EpiSliderSaveData : PuzzleItemSaveData
	{
		/// <summary>
		/// Tile-to-space pairs keyed by string.
		/// </summary>
		public SerializeDictionary.SerializableDictionary<string, string> TileSpacePairs;
	}
}
