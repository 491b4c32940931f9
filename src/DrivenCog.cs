using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoxGame/Cogs/Driven Cog")]
public partial class DrivenCog : ICogDriven
{
	public List<ICogDriven> DrivenObjects;
	
	public int NumTeeth = 8;
	public float WobbleScale = 0.5f;
	public float StartToothOffset = 0f;
	
	//rotation in degrees
	public float HitZeroTolerance = 5f;
	
	float TotalRotation = 0f;
	
	DrivenCog CogToAlign;
	float AlignSpeed;
	
	public delegate void CogHitZeroRotationEvent();
	public event CogHitZeroRotationEvent OnHitZero;
	
	// Use this for initialization
	void Start ()
	{
		// StartToothOffset is measured in teeth. An offset of 1 with 8 teeth gives 45 degrees.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, StartToothOffset * 360f / NumTeeth, transform.localEulerAngles.z);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(CogToAlign != null)
		{
			// The remaining misalignment is taken within one tooth pitch of the other cog. With 8
			// teeth, the pitch is 45.
			float degToGo = Mathf.Abs(CogToAlign.transform.localEulerAngles.y - transform.localEulerAngles.y) % (360f/CogToAlign.NumTeeth);
			degToGo = (degToGo > 180f) ? 360f - degToGo : degToGo;
			
			if(Mathf.Approximately(degToGo, 0f))
			{
				CogToAlign.SetCogEnabled(true);
				return;
			}
			
			float adjustToAlign = AlignSpeed * Time.deltaTime;
			float thisCogRotation = transform.localEulerAngles.y;
			
			// Each step is capped at degToGo so it never passes alignment. The result is kept
			// below 360.
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, (thisCogRotation + (adjustToAlign > degToGo ? degToGo : adjustToAlign)) % 360f, transform.localEulerAngles.z);
		}
	}
	
	public override void ParentRotated(float numTeeth)
	{
        //should potentially apply to local z or world z, as local z can tilt, i.e. teeth then won;t be in alignment properly
        try{ if(CogEnabled) transform.Rotate(0f, 0f, -(360f / NumTeeth) * numTeeth / 45f * Time.deltaTime); }
        catch(System.Exception e){}
        try{ if(CogEnabled) foreach(ICogDriven driven in DrivenObjects) driven.ParentRotated(NumTeeth); }
        catch(System.Exception e){}
		
		// TotalRotation keeps counting even while CogEnabled is false. For example, 8 teeth here
		// and numTeeth 8 adds 8 degrees per second.
		TotalRotation += (360f / NumTeeth) * numTeeth / 45f * Time.deltaTime;
		
		// Fires whenever the total, rounded to 0.1, is within 0.1 past a multiple of the tooth
		// pitch.
		if(OnHitZero != null && TotalRotation.RoundTo(0.1f) % (360f / NumTeeth) <= 0.1f)
			OnHitZero();
	}
	
	/// <summary>
	/// A cog turns freely; only what it drives limits it. A limit in this cog's degrees is worth
	/// NumTeeth / numTeeth of that in the parent's.
	/// </summary>
	public override float GetRotationLimit(float numTeeth)
	{
		float limit = Mathf.Infinity;
		foreach(ICogDriven driven in DrivenObjects)
			limit = Mathf.Min(limit, driven.GetRotationLimit(NumTeeth) * NumTeeth / numTeeth);
		return limit;
	}
	
	public void AlignToCog(DrivenCog cog)
	{
		if(cog == null)
			return;
		
		CogToAlign = cog;
		
		// The target cog stops following its parent until Update finds the two aligned.
		cog.SetCogEnabled(false);
		
		//calculate rotation such that cog will be at next tooth in <= 0.75 sec
		AlignSpeed = 360f / cog.NumTeeth / 0.75f;
	}
	
	protected override ComponentSaveBase CreateSaveData()
	{
		return new PuzzleItemDrivenCogSaveData();
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
		PuzzleItemDrivenCogSaveData data = baseData as PuzzleItemDrivenCogSaveData;
		base.SaveData(baseData);
		// Only local Y is saved. On load, X comes from the base Rotation and Z is kept.
		data.CurrentRotation = transform.localEulerAngles.y;
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		if(baseData == null)
			return;
		
		PuzzleItemDrivenCogSaveData data = baseData as PuzzleItemDrivenCogSaveData;
		base.LoadData(baseData, version);
		transform.localEulerAngles = new Vector3(data.Rotation.x, data.CurrentRotation, transform.localEulerAngles.z);
	}
	
	public class PuzzleItemDrivenCogSaveData : PuzzleItemICogDrivenSaveData
	{
		public float CurrentRotation;
	}
}
