using UnityEngine;
using System;
using System.Xml.Serialization;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Two Way Switch")]
public class PuzzleItemTwoWaySwitch : PuzzleItemRotateBase
{
	//settings
	public float MinAngle;
	public float MaxAngle;
	public float Acceleration;

	//internal
	int PreviousPosition;
	bool IsAtLimit;
	
    /// <summary>
    /// Adds PreviousPosition to the rotate save data; it is listed in ComponentSaveBase's
    /// XmlInclude set, which the serialiser needs.
    /// </summary>
    public class PuzzleItemTwoWaySwitchSaveData : PuzzleItemRotateSaveData
    {
        public int PreviousPosition;
		
		public PuzzleItemTwoWaySwitchSaveData()
        {
        }
	}
	
	public delegate void TwoWaySwitchChanged(object sender, EventArgs args);
	public event TwoWaySwitchChanged OnTwoWaySwitchChanged = delegate { };
	
	protected override void Start()
	{
		base.Start();
		
		// PreviousPosition is -1 at the negative end, 0 in the middle, and 1 at the positive end;
		// it starts in the middle.
		PreviousPosition = 0;
		IsAtLimit = false;
	}
	
	protected override void UpdateVelocity() 
	{
		// Changes are reported before and after the switch is solved.
		// Inside the ±MinAngle band and not latched at a limit, crossing zero away from a set
		// end resets to the middle and raises a change.
		if(!IsAtLimit && TargetAngle <= MinAngle && TargetAngle >= -MinAngle)
		{
			// Just passing switch point
			if(TargetAngle <= 0 && PreviousPosition == 1)
			{
				PreviousPosition = 0;
				OnTwoWaySwitchChanged(this, EventArgs.Empty);
			}
			else if(TargetAngle >= 0 && PreviousPosition == -1)
			{
				PreviousPosition = 0;
				OnTwoWaySwitchChanged(this, EventArgs.Empty);
			}
		}
	
		// Near the middle, speed is capped at Acceleration*deltaTime each frame and small
		// speeds are zeroed, so the switch cannot coast; e.g. 60 at 60 fps caps at 1.
		if(TargetAngle < MinAngle + 1f && TargetAngle > -MinAngle - 1f)
		{
			IsAtLimit = false;
			
			float speed =  CurrAngularVel.y;
			if(speed < -Acceleration * Time.deltaTime)
			{
				ForceNewVelocity(-Acceleration * Time.deltaTime);
			}
			else
			{
				if(speed > Acceleration * Time.deltaTime)
				{
					ForceNewVelocity(Acceleration * Time.deltaTime);
				}
				else
				{
					ForceNewVelocity(0);
					CurrAngularVel.y = 0;
				}
			}
		}
		else
		{
			IsAtLimit = true;
		}
		
		// Past ±MaxAngle the position latches to that end, the change event fires when arriving
		// from elsewhere, and the first end reached solves.
		if(IsAtLimit)
		{
			if(TargetAngle >= MaxAngle)
			{
				if(PreviousPosition != 1)
				{
					OnTwoWaySwitchChanged(this, EventArgs.Empty);
				}
				PreviousPosition = 1;
				if(!IsSolved) { Solved = true; ItemSolved(); }
			}
			else if(TargetAngle <= -MaxAngle)
			{
				if(PreviousPosition != -1)
				{
					OnTwoWaySwitchChanged(this, EventArgs.Empty);
				}
				PreviousPosition = -1;
				if(!IsSolved) { Solved = true; ItemSolved(); }
			}
		}
		
		CurrAngularVel.y = Mathf.Clamp(CurrAngularVel.y, -ForceToWorldUnitMult, ForceToWorldUnitMult);
	}

	public override void TouchStart(ControlManagerBase.TouchInfo touch)
	{
        // Rotation sign comes from whether the switch's local right faces away from the camera, so
        // a drag feels the same from either side.
        if (Vector3.Dot(m_ObjectToApplyForceTo.TransformDirection(Vector3.right), CamaraToPuzzleDir) < 0)
			m_RotDirection = -1;
		else
			m_RotDirection = 1;

		ForceNewVelocity(0);
		LastFrameAngle = TargetAngle;
	}
	
    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemTwoWaySwitchSaveData();
    }

    /// <summary>
    /// baseData must be the switch's own save type; base fields are written first, then
    /// PreviousPosition.
    /// </summary>
    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
		PuzzleItemTwoWaySwitchSaveData customData = baseData as PuzzleItemTwoWaySwitchSaveData;

		base.SaveData(baseData);
		
		customData.PreviousPosition		= PreviousPosition;
	}
	
	public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
	{
		PuzzleItemTwoWaySwitchSaveData customData = baseData as PuzzleItemTwoWaySwitchSaveData;
		
		base.LoadData(baseData, version);
		
		PreviousPosition		= customData.PreviousPosition;
	}
}
