using UnityEngine;
using System.Collections.Generic;

public class EpiRotateMazeCorner : MonoBehaviour
{
	/// <summary>
	/// A squared distance, meaning a link reach of 0.03 units.
	/// </summary>
	const float MaxLinkDistSqr = 0.0009f;
	
	public List<EpiRotateMazeCorner> FixedConnections;
	
	public EpiRotateMazeCorner DynamicLink;
	
	public bool IsOpen;
	
	void Start ()
	{
		// Fixed links run both ways.
		foreach(EpiRotateMazeCorner corner in FixedConnections)
			if(!corner.FixedConnections.Contains(this))
				corner.FixedConnections.Add(this);
	}
	
	/// <summary>
	/// An open corner links to the other open corner lying on it, if any.
	/// </summary>
	public void UpdateConnections(List<EpiRotateMazeCorner> globalOpenCorners)
	{
		DynamicLink = null;
		if(!IsOpen)
			return;
		foreach(EpiRotateMazeCorner corner in globalOpenCorners)
			if(corner != this && Vector3.SqrMagnitude(corner.transform.position - transform.position) <= MaxLinkDistSqr)
				DynamicLink = corner;
	}
}
