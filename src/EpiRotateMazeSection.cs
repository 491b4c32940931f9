using UnityEngine;
using System.Collections.Generic;

public class EpiRotateMazeSection : MonoBehaviour
{
	List<EpiRotateMazeCorner> Corners;
	List<EpiRotateMazeCorner> GlobalOpenCorners;
	
	protected void Awake ()
	{
	}
	
	protected void Start ()
	{
	}
	
	/// <summary>
	/// Receives the shared list of open corners.
	/// </summary>
	public void SetGlobalOpenCorners(List<EpiRotateMazeCorner> corners)
	{
	}
	
	public void RefreshConnections()
	{
	}
}
