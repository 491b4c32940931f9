using UnityEngine;
using System.Collections.Generic;

public class EpiRotateMazeCorner : MonoBehaviour
{
	/// <summary>
	/// A squared distance, meaning a link reach of 0.03 units.
	/// </summary>
	const float MaxLinkDistSqr = 0.0009f;
	
	public List<EpiRotateMazeCorner> FixedConnections;
	
	EpiRotateMazeCorner DynamicLink;
	
	public bool IsOpen;
	
	void Start ()
	{
	}
	
	public void UpdateConnections(List<EpiRotateMazeCorner> globalOpenCorners)
	{
	}
}
