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
		SlideSource = Misc.CreateAudioSource(gameObject, SlideClip, true, false);
	}
	
	/// <summary>
	/// A tile that is not being dragged glides onto its space.
	/// </summary>
	void Update ()
	{
		if(AvailableSegments == null && CurrentSpace != null)
			transform.position = Vector3.MoveTowards(transform.position, CurrentSpace.transform.position, VelocityForMaxAudio * Time.deltaTime);
	}
	
	/// <summary>
	/// Gives the tile its space and, for a drag, the segments it may slide along (null when not
	/// dragged).
	/// </summary>
	public void PrepareForTouch(List<PuzzleItem_EpiSlider.Segment> segments, EpiSlider_Space currentSpace)
	{
		AvailableSegments = segments;
		CurrentSpace = currentSpace;
	}
	
	public void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		SlideSource.volume = 0f;
		SlideSource.Play();
	}
	
	/// <summary>
	/// The tile goes to the point of its segments nearest the finger, on a plane through the tile
	/// facing the camera.
	/// </summary>
	public void TouchMove(ControlManagerBase.TouchInfo touch)
	{
		if(AvailableSegments == null || CurrentSpace == null)
			return;
		
		float dist;
		if(!new Plane(-touch.TouchRay.direction, transform.position).Raycast(touch.TouchRay, out dist))
			return;
		Vector3 finger = touch.TouchRay.GetPoint(dist);
		
		Vector3 best = CurrentSpace.transform.position;
		foreach(PuzzleItem_EpiSlider.Segment seg in AvailableSegments)
		{
			Vector3 a = seg.space1.transform.position;
			Vector3 ab = seg.space2.transform.position - a;
			Vector3 point = a + ab * Mathf.Clamp01(Vector3.Dot(finger - a, ab) / ab.sqrMagnitude);
			if(Vector3.SqrMagnitude(point - finger) < Vector3.SqrMagnitude(best - finger))
				best = point;
		}
		
		if(Time.deltaTime > 0f && VelocityForMaxAudio > 0f)
			SlideSource.volume = Mathf.Clamp01((best - transform.position).magnitude / Time.deltaTime / VelocityForMaxAudio);
		transform.position = best;
	}
	
	/// <summary>
	/// On release the tile settles on the nearest space it can reach and reports a new space.
	/// </summary>
	public void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
		SlideSource.Stop();
		if(AvailableSegments == null || CurrentSpace == null)
			return;
		
		EpiSlider_Space nearest = CurrentSpace;
		foreach(PuzzleItem_EpiSlider.Segment seg in AvailableSegments)
			if(Vector3.SqrMagnitude(seg.space2.transform.position - transform.position) < Vector3.SqrMagnitude(nearest.transform.position - transform.position))
				nearest = seg.space2;
		
		AvailableSegments = null;
		if(nearest != CurrentSpace)
		{
			CurrentSpace = nearest;
			if(OnTileMovedToSpace != null)
				OnTileMovedToSpace(this, nearest);
		}
	}
}
