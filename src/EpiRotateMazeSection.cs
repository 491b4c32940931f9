/*
 * Collects the maze corners under this object, adds the open ones to a list shared with other
 * sections, and relinks every corner against that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class EpiRotateMazeSection : MonoBehaviour
{
	List<EpiRotateMazeCorner> Corners;
	List<EpiRotateMazeCorner> GlobalOpenCorners;
	
	protected void Awake ()
	{
		Corners = new List<EpiRotateMazeCorner>(GetComponentsInChildren<EpiRotateMazeCorner>());
	}
	
	/// <summary>
	/// Adds this section's open corners to the shared list once it is given.
	/// </summary>
	protected void Start ()
	{
		if(GlobalOpenCorners != null)
			RefreshConnections();
	}
	
	/// <summary>
	/// This must run before RefreshConnections, which passes GlobalOpenCorners on. Corners already
	/// in the list are skipped, so no corner is added twice.
	/// </summary>
	public void SetGlobalOpenCorners(List<EpiRotateMazeCorner> corners)
	{
		GlobalOpenCorners = corners;
		foreach(EpiRotateMazeCorner corner in Corners)
			if(corner.IsOpen && !corners.Contains(corner))
				corners.Add(corner);
	}
	
	public void RefreshConnections()
	{
		foreach(EpiRotateMazeCorner corner in Corners)
			corner.UpdateConnections(GlobalOpenCorners);
	}
}
