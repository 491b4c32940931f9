using UnityEngine;

[RequireComponent(typeof(TouchInterface))]
public class LightBeamPuzzle_Mirror : PuzzleItemBase
{
	public float SlideLimit;
	public int InitialNotch = 0;
	
	
	public AudioClip SlidingClip;
	public float SpeedForMaxAudio;
	
	public float[] NotchPositions;
	
	public float MaxDistFromNotchToReflect;
	
	TouchInterface TouchInter;
	AudioSource SlideSource;
	
	public int CurrentNotch;
	
	/// <summary>
	/// Set by the beams: true while a lit beam falls on this mirror at its notch.
	/// </summary>
	public bool EnableMirror;
	
	/// <summary>
	/// The light beam puzzle this mirror belongs to; it sets this at its start.
	/// </summary>
	[HideInInspector]
	public PuzzleItemLightBeam ParentPuzzle;
	
	// Use this for initialization
	protected override void Start ()
	{
		base.Start();
		
		TouchInter = GetComponent<TouchInterface>();
		
		//create source
		SlideSource = Misc.CreateAudioSource(gameObject, SlidingClip, true, true, 0f, 1f, "Light Beam Slider Slide");
		
		// Every Start begins at InitialNotch.
		CurrentNotch = InitialNotch;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The mirror stays on its slide.
		Vector3 pos = transform.localPosition;
		pos.x = Mathf.Clamp(pos.x, 0f, SlideLimit);
		transform.localPosition = pos;
	}
	
	void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		// Touches are ignored unless the puzzle is running.
		if(ParentPuzzle.State != PuzzleStates.Running)
			return;
	}
	
	/// <summary>
	/// On release the mirror snaps to the nearest of NotchPositions (local X).
	/// </summary>
	void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
		if(ParentPuzzle.State != PuzzleStates.Running)
			return;
		
		SlideSource.volume = 0f;
		Vector3 pos = transform.localPosition;
		for(int i = 0; i < NotchPositions.Length; ++i)
			if(Mathf.Abs(NotchPositions[i] - pos.x) < Mathf.Abs(NotchPositions[CurrentNotch] - pos.x))
				CurrentNotch = i;
		pos.x = NotchPositions[CurrentNotch];
		transform.localPosition = pos;
	}
	
	/// <summary>
	/// The mirror follows the finger along its local X, like the notched slider.
	/// </summary>
	void TouchMove(ControlManagerBase.TouchInfo touch)
	{
		if(ParentPuzzle.State != PuzzleStates.Running)
			return;
		
		Vector3 move = Vector3.Project(FingerPosition - TouchStartPosition, Vector3.right);
		TouchStartPosition = FingerPosition;
		transform.localPosition += transform.localRotation * move;
		
		if(Time.deltaTime > 0f)
			SlideSource.volume = Mathf.Clamp01(move.magnitude / Time.deltaTime / SpeedForMaxAudio);
	}
	
	protected override ComponentSaveBase CreateSaveData()
	{
		return new LightBeamMirrorSliderSaveData();
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
		base.SaveData(baseData);
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		base.LoadData(baseData, version);
	}
	
	public class LightBeamMirrorSliderSaveData : PuzzleItemSaveData
	{
	}
}
