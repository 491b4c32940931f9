/*
 * Drives a wind-up handle: turning it scrubs a named animation by the ratio TargetAngle / MaxAngle
 * and sets that object's audio volume from the tension, while an unwound handle springs back
 * toward zero. Reaching within Tolerance of MaxAngle solves the puzzle and stops the handle. Start
 * and LoadData turn the handle by 360 - MaxAngle degrees about its right axis, for example 180 for
 * the default. The animation is sampled and disabled when the item sleeps, and posed again when it
 * wakes or loads, unless PreventSetAnimPosOnLoad has been called; that flag is saved along with
 * the base rotate record.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item WindAnimation")]
public class PuzzleItemWindAnimation : PuzzleItemRotateBase
{
	//settings
	public float MaxAngle		= 180.0f;
	public float Tolerance		= 2.0f;
	public float Damping		= 3.0f;
	public Animation ObjectToAnimate;
	public string AnimName;
	public bool PreventBackwardsWind;

	//internal
	bool DontSetAnimOnLoad;
	
    public class PuzzleItemWindAnimSaveData : PuzzleItemRotateSaveData
    {
		public bool DontSetAnimOnLoad;
        
		public PuzzleItemWindAnimSaveData() : base()
        {
        }
    }
	
	protected override void Start()
	{
		base.Start();

		if(ObjectToAnimate != null)
		{
			ObjectToAnimate[AnimName].wrapMode = WrapMode.Once;
			// The animation shows the handle's progress: TargetAngle 90 with MaxAngle 180 poses it
			// halfway, at 0.5.
			ObjectToAnimate[AnimName].normalizedTime = (TargetAngle / MaxAngle);
			ObjectToAnimate.audio.time = 0.0f;
			ObjectToAnimate.audio.Play();
            ObjectToAnimate.audio.Pause();
			// Expects an AnimationSaver on the animated object; marking the clip as played forward
			// lets that saver record it.
			AnimationSaver anim = ObjectToAnimate.GetComponent<AnimationSaver>();
			anim.SetPlayedAnim(AnimName, true, WrapMode.Once);
		}
		else
		{
			// An animation is looked up from this GameObject only when none is assigned, and the
			// one found is not given a wrap mode or audio set-up here.
			ObjectToAnimate = FindAnimation(gameObject);
		}
		
		// default tension value
		UpdateTension();

		// dunno want to move a handle to a saved position.. I think just animate it instead
		transform.Rotate(Vector3.right, 360 - MaxAngle);
		Goggles.CalcOutlineOnObject(gameObject);
	}
	
    public override void Update() 
	{
		base.Update();
		
		if(ObjectToAnimate != null)
		{
			if(PreventBackwardsWind)
			{
				// With PreventBackwardsWind, the pose follows the handle only when the handle's
				// ratio falls below the animation's current time, and the tension is recomputed at
				// that point. Otherwise the pose tracks the handle every frame.
				if(ObjectToAnimate[AnimName].normalizedTime > (TargetAngle / MaxAngle))
				{
					UpdateTension();
					ObjectToAnimate[AnimName].normalizedTime = (TargetAngle / MaxAngle);
				}
			}
			else
			{
				ObjectToAnimate[AnimName].normalizedTime = (TargetAngle / MaxAngle);
			}

			if(ObjectToAnimate.wrapMode != WrapMode.Once)
			{
				ObjectToAnimate.wrapMode = WrapMode.Once;
			}
			
			// With no tension method, the tension is recomputed every frame before it becomes the
			// audio volume.
			if ( HasTensionMethod == null )
				UpdateTension();
            
            ObjectToAnimate.audio.volume = tension;
		}
		UpdateFromVelocity();
	}
	
    protected override void UpdateVelocity() 
	{
		if(!IsSolved)
		{
			// With MaxAngle 180 and Tolerance 2, any angle below 178 still counts as unwound.
			bool NotFullyWound 	= TargetAngle < (MaxAngle - Tolerance);
			
			if(NotFullyWound)
			{
				// Damping subtracts a steady amount per second from the spin, pulling the handle
				// back toward zero.
				CurrAngularVel.y -= Damping * Time.deltaTime;
				// the handle springs back no further than where it started
				if(TargetAngle <= 0.0f && CurrAngularVel.y < 0.0f)
				{
					TargetAngle = 0.0f;
					CurrAngularVel.y = 0.0f;
				}
			}
			else
			{
				Solved = true; ItemSolved();
				CurrAngularVel.y = 0.0f;
			}
			
        	// The spin is kept within plus or minus ForceToWorldUnitMult.
        	CurrAngularVel.y = Mathf.Clamp(CurrAngularVel.y, -ForceToWorldUnitMult, ForceToWorldUnitMult);
		}
	}
	
	protected override void OnSleep()
	{
		if(ObjectToAnimate != null)
		{
			// Sampling before disabling keeps the current pose on screen while the animation is
			// off.
			ObjectToAnimate.Sample();
			ObjectToAnimate.enabled = false;
		}
	}
	
	protected override void OnAwake()
	{
		if(ObjectToAnimate != null)
		{
			// make sure it's not playing
			ObjectToAnimate.enabled = true;
			
			// This is skipped after PreventSetAnimPosOnLoad, so the animation keeps whatever pose
			// it has.
			if(!DontSetAnimOnLoad)
			{
				ObjectToAnimate[AnimName].normalizedTime = (TargetAngle / MaxAngle);
				ObjectToAnimate.Sample();
			}
		}
	}
	
	public void PreventSetAnimPosOnLoad()
	{
		DontSetAnimOnLoad = true;
	}
	
    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemWindAnimSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
		PuzzleItemWindAnimSaveData customData = baseData as PuzzleItemWindAnimSaveData;

		base.SaveData(baseData);
		
		// The flag is saved, so a later load still leaves the pose alone.
		customData.DontSetAnimOnLoad = DontSetAnimOnLoad;
	}
	
	public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
	{
		PuzzleItemWindAnimSaveData customData = baseData as PuzzleItemWindAnimSaveData;
		
		base.LoadData(baseData, version);

		DontSetAnimOnLoad = customData.DontSetAnimOnLoad;
		
		if(ObjectToAnimate != null)
		{
			if(!DontSetAnimOnLoad)
			{
				ObjectToAnimate[AnimName].normalizedTime = (TargetAngle / MaxAngle);
				ObjectToAnimate.Sample();
			}
		}
		
		// do this so the angle is set correctly - 
		transform.Rotate(Vector3.right, 360 - MaxAngle);
		
		Goggles.CalcOutlineOnObject(gameObject);
	}
}
