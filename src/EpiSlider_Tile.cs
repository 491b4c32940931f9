using UnityEngine;
using System.Collections.Generic;

public class EpiSlider_Tile : MonoBehaviour
{
	public InventoryItem AttachedItem;
	
	public AudioClip SlideClip;
	public float VelocityForMaxAudio;
	
	List<PuzzleItem_EpiSlider.Segment> AvailableSegments;
	EpiSlider_Space CurrentSpace;
	AudioSource SlideSource;
	
	/// <summary>
	/// Raised with the tile and the space it has moved to.
	/// </summary>
	public delegate void TileMovedToSpaceEvent(EpiSlider_Tile tile, EpiSlider_Space space);
	public event TileMovedToSpaceEvent OnTileMovedToSpace;
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	public void PrepareForTouch(List<PuzzleItem_EpiSlider.Segment> segments, EpiSlider_Space currentSpace)
	{
	}
	
	public void TouchStart(ControlManagerBase.TouchInfo touch)
	{
	}
	
	public void TouchMove(ControlManagerBase.TouchInfo touch)
	{
	}
	
	public void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
	}
}
