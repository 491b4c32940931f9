using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoxGame/Cogs/Driven Cog")]
public class DrivenCog : ICogDriven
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
		// StartToothOffset is measured in teeth. An offset of 1 with 8 teeth gives 45 degrees about
		// local Z, the axis the cog turns on.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, StartToothOffset * 360f / NumTeeth);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(CogToAlign != null)
		{
			// The remaining misalignment is taken to the nearest tooth of the other cog, either way,
			// so it is within half a pitch. With 8 teeth, the pitch is 45.
			float pitch = 360f/CogToAlign.NumTeeth;
			float degToGo = Mathf.DeltaAngle(transform.localEulerAngles.z, CogToAlign.transform.localEulerAngles.z);
			degToGo -= pitch * Mathf.Round(degToGo / pitch);
			
			if(Mathf.Abs(degToGo) < 0.01f)
			{
				CogToAlign.SetCogEnabled(true);
				CogToAlign = null;
				return;
			}
			
			float adjustToAlign = AlignSpeed * Time.deltaTime;
			float thisCogRotation = transform.localEulerAngles.z;
			
			// Each step is capped at degToGo so it never passes alignment. The result is kept
			// below 360.
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, (thisCogRotation + Mathf.Clamp(degToGo, -adjustToAlign, adjustToAlign)) % 360f);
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
		float lastTooth = Mathf.Floor(TotalRotation / (360f / NumTeeth));
		TotalRotation += (360f / NumTeeth) * numTeeth / 45f * Time.deltaTime;
		
		// Fires each time the total passes a multiple of the tooth pitch.
		if(OnHitZero != null && Mathf.Floor(TotalRotation / (360f / NumTeeth)) != lastTooth)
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
		// The turn about local Z is saved. On load, X and Y come from the base Rotation.
		data.CurrentRotation = transform.localEulerAngles.z;
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		if(baseData == null)
			return;
		
		PuzzleItemDrivenCogSaveData data = baseData as PuzzleItemDrivenCogSaveData;
		base.LoadData(baseData, version);
		transform.localEulerAngles = new Vector3(data.Rotation.x, data.Rotation.y, data.CurrentRotation);
	}
	
	public class PuzzleItemDrivenCogSaveData : PuzzleItemICogDrivenSaveData
	{
		public float CurrentRotation;
	}
}
