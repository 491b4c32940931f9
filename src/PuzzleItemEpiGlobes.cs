using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(TouchInterface))]
public class PuzzleItemEpiGlobes : PuzzleItemBase
{
	public List<EpiGlobeGlobe> Globes;
	public List<EpiGlobePoint> Points;
	
	public EpiGlobeSlider Slider;
	
	public List<EpiGlobesTurnPath> TurnPaths;
	public AudioClip PathRevealClip;
	
	TouchInterface TouchInt;
	
	List<EpiGlobeGlobe> CurrentPathGlobes;
	EpiGlobePoint CurrentPathStartPoint;
	EpiGlobesTurnPath CurrentTurnPath;
	
	// Use this for initialization
	protected override void Start ()
	{
		base.Start();
		
		//register delegates
		Slider.OnSwitchedToPath += SliderSwitchedPath;
		Slider.OnPathProgress += SliderPathProgress;
		Slider.OnFinishedAutomove += SliderFinishedAutomove;
		
		foreach(var a in Globes)
			a.OnSolvedChanged += GlobeSolvedChanged;
		foreach(var a in TurnPaths)
			a.OnSolvedChanged += PathSolvedChanged;
		
		TouchInt = transform.GetComponent<TouchInterface>();
	}
	
	bool AllGlobesSolved;
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		// Touches are ignored unless the puzzle is running.
		if(State != PuzzleStates.Running)
			return;
	
		
	}
	
	void SliderSwitchedPath(EpiGlobePoint startPoint, EpiGlobePoint endPoint)
	{
		// Rebuilt on every switch. Only the first turn path touching either point is used.
		CurrentPathGlobes = new List<EpiGlobeGlobe>();
		CurrentTurnPath = null;
		CurrentPathStartPoint = startPoint;
		
		foreach(var a in TurnPaths)
			if(a.PointOnPath == startPoint || a.PointOnPath == endPoint)
			{
				CurrentTurnPath = a;
				break;
			}
		
		if(startPoint != null && endPoint != null)
			foreach(var a in Globes)
				if(a.Connections.Find(c => (c.ConnectedPoint1 == startPoint || c.ConnectedPoint1 == endPoint) && (c.ConnectedPoint2 == startPoint || c.ConnectedPoint2 == endPoint)) != null)
					CurrentPathGlobes.Add(a);
		
		foreach(var a in CurrentPathGlobes)
			a.SliderJoinedPath(startPoint);
	}
	
	void SliderPathProgress(EpiGlobePoint startPoint, EpiGlobePoint endPoint, float progress)
	{
		// Only the globes under the current path follow the slider; its first path is known from
		// its first report.
		if(CurrentPathGlobes == null)
			SliderSwitchedPath(startPoint, endPoint);
		foreach(var a in CurrentPathGlobes)
			a.SliderPathProgress(progress);
	}
	
	void GlobeSolvedChanged()
	{
		AllGlobesSolved = Globes.Find(a => !a.IsSolved) == null;
		PathSolvedChanged();
		if(CurrentTurnPath == null)
			return;
		
		// Reveals once every globe is solved and hides otherwise.
		if(!AllGlobesSolved)
			CurrentTurnPath.Hide();
		else
			CurrentTurnPath.Reveal();
	}
	
	/// <summary>
	/// The puzzle is solved once every globe and every turn path is.
	/// </summary>
	void PathSolvedChanged()
	{
		if(!Solved && AllGlobesSolved && TurnPaths.Find(a => !a.IsSolved) == null)
		{
			Solved = true;
			ItemSolved();
		}
	}
	
	void SliderFinishedAutomove()
	{
		if(CurrentTurnPath == null)
			return;
		
		CurrentTurnPath.SliderJoinedPath(CurrentPathStartPoint);
	}
}
