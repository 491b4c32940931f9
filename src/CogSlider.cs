using UnityEngine;

[AddComponentMenu("BoxGame/Cogs/Cog Slider")]
public class CogSlider : ICogDriven
{
	//how many in-game units it moves to reach end of slide
	//sgn indicates direction: + is up, - is down relative to parent cog
	//in local space, i.e. will not move according to parent rotation
	public float MoveDistance;
	
	//between 0 and 1 - sets where the slider starts out
	public float StartPosition;
	
	//how many teeth the parent cog has
	public int  NumTeeth;

	///so we can track what position it's in - 0 is z 0, 1 is the end of the slide (the top, or the bottom when MoveDistance is negative)
	float CurrentPosition = 0f;
    
    bool TestLimit = false;
	
	public delegate void CogSliderHitLimitEvent(object sender, System.EventArgs args);
	public event CogSliderHitLimitEvent OnHitTopLimit;
	public event CogSliderHitLimitEvent OnHitBottomLimit;
	
	// Use this for initialization
	public void Start ()
	{
		CurrentPosition = StartPosition;
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, Mathf.Lerp(0f, MoveDistance, StartPosition));
        
        TestLimit = true;
	}
	
	/// <summary>
	/// Moves along local Z at MoveDistance * (360 / numTeeth) / 45 per second, clamped between 0
	/// and MoveDistance whatever its sign. With numTeeth 8 that is one MoveDistance per second.
	/// Errors are swallowed.
	/// </summary>
	public override void ParentRotated(float numTeeth)
	{
        //go up or down depending on rotation direction of parent, based on angle between teethTrack and CennectedCog
		try { if(CogEnabled) transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, Mathf.Clamp(transform.localPosition.z + Time.deltaTime * MoveDistance * (360f/numTeeth)/45f, Mathf.Min(0f, MoveDistance), Mathf.Max(0f, MoveDistance))); }
		catch(System.Exception e) {}
		
		// The slider only travels towards MoveDistance, so its end is reported once on arrival: the
		// top limit when it moves up, the bottom limit when MoveDistance is negative.
		CurrentPosition = transform.localPosition.z / MoveDistance;
		if(TestLimit && CurrentPosition >= 1f)
		{
			TestLimit = false;
			CogSliderHitLimitEvent limit = MoveDistance > 0f ? OnHitTopLimit : OnHitBottomLimit;
			if(limit != null)
				limit(this, System.EventArgs.Empty);
		}
	}
	
	/// <summary>
	/// How far the parent cog can still turn, in its degrees, before the slider reaches the top.
	/// The parent turns 360/45 degrees in the time the slider moves MoveDistance * (360/numTeeth)/45.
	/// </summary>
	public override float GetRotationLimit(float numTeeth)
	{
		return (1f - CurrentPosition) * numTeeth;
	}
	
	protected override ComponentSaveBase CreateSaveData()
	{
		return new PuzzleItemCogSliderSaveData();
	}

	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
		PuzzleItemCogSliderSaveData data = baseData as PuzzleItemCogSliderSaveData;
		base.SaveData(baseData);
		data.CurrentPosition = CurrentPosition;
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		if(baseData == null)
			return;
		
		PuzzleItemCogSliderSaveData data = baseData as PuzzleItemCogSliderSaveData;
		base.LoadData(baseData, version);
		// The saved fraction places Z by lerping from 0 to MoveDistance. X and Y come from the
		// saved Position.
		CurrentPosition = data.CurrentPosition;
		transform.localPosition = new Vector3(data.Position.x, data.Position.y, Mathf.Lerp(0f, MoveDistance, data.CurrentPosition));
	}
	
	public class PuzzleItemCogSliderSaveData : PuzzleItemICogDrivenSaveData
	{
		public float CurrentPosition;
	}
}
