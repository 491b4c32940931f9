using UnityEngine;
using System.Collections.Generic;

public class PuzzleItemEpiRotateMaze : PuzzleItemBase
{
	public List<EpiRotateMazeSection> Sections;
	public List<EpiRotateMazeCorner> BaseCorners;
	
	public EpiRotateMazeSlider FirstSlider;
	public EpiRotateMazeSlider SecondSilder;
	
	public Animation RotatingCenter;
	public EpiRotateMazeCorner SolvePosition;
	
	List<EpiRotateMazeCorner> OpenCorners;
	TouchInterface TouchInt;
	EpiRotateMazeSlider CurrentSlider;
	bool NeedToUpdateSections;
	
	/// <summary>
	/// Gathers the open corners, starts with the first slider (the second stays hidden until
	/// revealed) and lets the sliders find corners by name.
	/// </summary>
	protected override void Start ()
	{
		base.Start();
		
		TouchInt = GetComponent<TouchInterface>();
		OpenCorners = new List<EpiRotateMazeCorner>();
		foreach(EpiRotateMazeCorner corner in BaseCorners)
			if(corner.IsOpen)
				OpenCorners.Add(corner);
		foreach(EpiRotateMazeSection section in Sections)
			section.SetGlobalOpenCorners(OpenCorners);
		
		FirstSlider.GetCornerFromName = FindCorner;
		SecondSilder.GetCornerFromName = FindCorner;
		if(CurrentSlider == null)
		{
			CurrentSlider = FirstSlider;
			SecondSilder.gameObject.SetActive(false);
		}
		NeedToUpdateSections = true;
	}
	
	/// <summary>
	/// Corners link up again once the centre has stopped turning.
	/// </summary>
	void Update ()
	{
		if(RotatingCenter.isPlaying)
		{
			NeedToUpdateSections = true;
			return;
		}
		if(!NeedToUpdateSections)
			return;
		
		NeedToUpdateSections = false;
		foreach(EpiRotateMazeSection section in Sections)
			section.RefreshConnections();
		foreach(EpiRotateMazeCorner corner in BaseCorners)
			corner.UpdateConnections(OpenCorners);
	}
	
	public void RevealSecondSlider()
	{
		SecondSilder.gameObject.SetActive(true);
		CurrentSlider = SecondSilder;
	}
	
	/// <summary>
	/// A touch on the maze turns the centre one step, unless it is turning already.
	/// </summary>
	void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		if(PuzzleState != PuzzleStates.Active || RotatingCenter.isPlaying)
			return;
		RotatingCenter.Play();
		NeedToUpdateSections = true;
	}
	
	/// <summary>
	/// The sliders take touches only while the maze is Active.
	/// </summary>
	protected override void OnSetState(PuzzleStates state)
	{
		FirstSlider.enabled = state == PuzzleStates.Active;
		SecondSilder.enabled = state == PuzzleStates.Active;
	}
	
	EpiRotateMazeCorner FindCorner(string name)
	{
		foreach(EpiRotateMazeCorner corner in GetComponentsInChildren<EpiRotateMazeCorner>(true))
			if(corner.name == name)
				return corner;
		return null;
	}
	
	protected override ComponentSaveBase CreateSaveData()
	{
		return new EpiRotateMazeSaveData();
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
		base.SaveData(baseData);
		((EpiRotateMazeSaveData)baseData).CurrentSliderIsFirst = CurrentSlider != SecondSilder;
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		base.LoadData(baseData, version);
		if(((EpiRotateMazeSaveData)baseData).CurrentSliderIsFirst)
			CurrentSlider = FirstSlider;
		else
			RevealSecondSlider();
	}
	
	public class EpiRotateMazeSaveData : PuzzleItemSaveData
	{
		/// <summary>
		/// Records which of the two sliders is the current one.
		/// </summary>
		public bool CurrentSliderIsFirst;
	}
}
