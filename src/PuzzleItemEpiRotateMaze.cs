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
	
	protected override void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	public void RevealSecondSlider()
	{
	}
	
	void TouchStart(ControlManagerBase.TouchInfo touch)
	{
	}
	
	protected override void OnSetState(PuzzleStates state)
	{
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
	}
	
	public class EpiRotateMazeSaveData : PuzzleItemSaveData
	{
		/// <summary>
		/// Records which of the two sliders is the current one.
		/// </summary>
		public bool CurrentSliderIsFirst;
	}
}
