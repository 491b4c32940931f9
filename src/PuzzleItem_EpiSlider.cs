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
	}
	
	void ValidateSetup ()
	{
	}
	
	void AssignInitialTileSpaces ()
	{
	}
	
	void CalculatePlaneNormal ()
	{
	}
	
	public void TouchStart(ControlManagerBase.TouchInfo touch)
	{
	}
	
	void GetAvailableSpacesRecursive(EpiSlider_Space startSpace, List<Segment> segList, List<EpiSlider_Space> visited)
	{
	}
	
	void Update ()
	{
	}
	
	void TileMovedToSpaceEvent(EpiSlider_Tile tile, EpiSlider_Space space)
	{
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
	}
	
	public class EpiSliderSaveData : PuzzleItemSaveData
	{
		/// <summary>
		/// Tile-to-space pairs keyed by string.
		/// </summary>
		public SerializeDictionary.SerializableDictionary<string, string> TileSpacePairs;
	}
}
