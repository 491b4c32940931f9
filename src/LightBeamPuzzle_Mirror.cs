using UnityEngine;

[RequireComponent(typeof(TouchInterface))]
public partial class LightBeamPuzzle_Mirror : PuzzleItemBase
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
	}
	
	void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		// Touches are ignored unless the puzzle is running.
		if(State != PuzzleStates.Running)
			return;
	}
	
	void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
	}
	
	void TouchMove(ControlManagerBase.TouchInfo touch)
	{
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
	}
	
	public class LightBeamMirrorSliderSaveData : PuzzleItemSaveData
	{
	}
}
