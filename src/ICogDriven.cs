using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base for anything a cog turns. Subclasses move in ParentRotated and save their own state on top
/// of the enabled flags.
/// </summary>
public abstract class ICogDriven : SaveableComponent
{
	//whether or not the cog will actually rotate when the parent is rotated
	//should be false when, for example, the cog has just been attached to its
	//parent, but it hasn;t locked in yet
	public bool CogEnabled = false;
	
	public List<string> Hints;
	public HintManager.eHintSpeed HintSpeed = HintManager.eHintSpeed.Normal;
    
	/// <summary>
	/// Subclasses decide this limit from the parent's tooth count.
	/// </summary>
	public abstract float GetRotationLimit(float numTeeth);
	
	public void SetHintActive(bool active)
	{
		if(active)
			HintManager.AddHintToList(Gui.Hints, HintSpeed, Hints);
		else
			HintManager.RemoveHintFromList(Gui.Hints, Hints);
	}
	
	//used to pass information about active and enabled status through to a HintItem
	public void GetHintInfo(HintManager.HintInfoQuery query)
	{
		// Always reports active. enabled follows the component.
		query.active = true;
		query.enabled = this.enabled;
		
		query.speed = (int)HintSpeed;
    }
	
	public void SetCogEnabled(bool enable)
	{
		CogEnabled = enable;
	}
	
	public abstract void ParentRotated(float numTeeth);
	
	/// <summary>
	/// Both the cog flag and the component's own enabled state are saved, and both are restored by
	/// LoadData.
	/// </summary>
	protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
	{
		PuzzleItemICogDrivenSaveData data = baseData as PuzzleItemICogDrivenSaveData;
		data.CogEnabled = CogEnabled;
        data.ComponentEnabled = enabled;
		data.Rotation = transform.localEulerAngles;
		data.Position = transform.localPosition;
	}
	
	public override void LoadData(ComponentSaveBase baseData, int version)
	{
		if(baseData == null)
			return;
		
		PuzzleItemICogDrivenSaveData data = baseData as PuzzleItemICogDrivenSaveData;
		CogEnabled = data.CogEnabled;
        enabled = data.ComponentEnabled;
	}
	
	public class PuzzleItemICogDrivenSaveData : ComponentSaveBase
	{
		public bool CogEnabled;
        public bool ComponentEnabled;
		public Vector3 Rotation;
		public Vector3 Position;
	}
}
