/*
 * Marks a turn path solved once its point gets a link towards a path start. It also plays the
 * path's switch animations forward or backward as the slider joins paths.
 */
using UnityEngine;
using System.Collections.Generic;

public class EpiGlobesTurnPath : MonoBehaviour
{
	public EpiGlobePoint PointOnPath;
	
	public float LerpSpeed;
	
	public List<Animation> SwitchAnimations;
	
	enum State{
		Hidden, Revealing, Revealed, Hiding
	}
	
	State CurrentState = State.Hidden;
	
	public bool IsSolved = false;
	public delegate void SolvedChangedDelegate();
	public event SolvedChangedDelegate OnSolvedChanged;
	
	// Use this for initialization
	public void Start ()
	{	
	}
	
	public void Update()
	{
		// IsSolved only goes from false to true here, so this raises the event at most once unless
		// something else resets it.
		if(!IsSolved && PointOnPath.PathToStart != null)
		{
			IsSolved = true;
			if(OnSolvedChanged != null)
				OnSolvedChanged();
		}
	}
	
	public void Reveal()
	{
		foreach(var a in SwitchAnimations)
			a.MoveForward();
	}
	
	public void Hide()
	{
		foreach(var a in SwitchAnimations)
			a.MoveBackward();
	}
    
	//path => slider
	public void SliderJoinedPath(EpiGlobePoint pathStart)
	{
		// A path must meet PointOnPath by a direct link, in either direction, to be considered. A
		// level path, or one starting two links back from PointOnPath, hides the switches, and any
		// other path reveals them.
		if(PointOnPath.PathToStart == pathStart || pathStart.PathToStart == PointOnPath)
		{
			try
			{
				if(PointOnPath.transform.position.y == pathStart.transform.position.y)
					Hide();
				else if(pathStart == PointOnPath.PathToStart.PathToStart)
					Hide();
				else
					Reveal();
			}
			catch(System.NullReferenceException e)
			{
				// This is reached when PointOnPath has no link of its own, so the two-links-back
				// test cannot be made.
				Hide();
			}
		}
		else
			Hide();
	}
	
	public void SliderLeftPath()
	{
		
	}
	
	public void SliderPathProgress(float progress)
	{
		
	}
}
