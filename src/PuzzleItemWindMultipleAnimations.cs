/*
 * The same wind-up handle as the single-animation version, extended to every AnimInfo in AnimList:
 * each listed animation is scrubbed by TargetAngle / MaxAngle, and its audio follows the shared
 * tension. Solving, spring-back and velocity clamping work the same way. Start and LoadData turn
 * the handle by 360 - MaxAngle degrees. On load every animation is posed again from the restored
 * angle, with no flag to skip this, and no extra save record beyond the base one.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Wind Multiple Animations")]
public class PuzzleItemWindMultipleAnimations : PuzzleItemRotateBase
{
	[System.Serializable]
	public class AnimInfo
	{
		public Animation ObjectToAnimate;
		public string AnimName;
	}
	
	//settings
	public float MaxAngle		= 180.0f;
	public float Tolerance		= 2.0f;
	public float Damping		= 3.0f;
	public AnimInfo[] AnimList;
	public bool PreventBackwardsWind;

	protected override void Start()
	{
		base.Start();

		for(int i = 0; i < AnimList.Length; ++i)
		{
			// Null entries are replaced with an empty AnimInfo, which every later loop skips
			// because its ObjectToAnimate is null.
			if(AnimList[i] != null)
			{
				if(AnimList[i].ObjectToAnimate != null)
				{
					AnimList[i].ObjectToAnimate[AnimList[i].AnimName].wrapMode = WrapMode.Once;
					AnimList[i].ObjectToAnimate[AnimList[i].AnimName].normalizedTime = (TargetAngle / MaxAngle);
					AnimList[i].ObjectToAnimate.audio.time = 0.0f;
					AnimList[i].ObjectToAnimate.audio.Play();
                    AnimList[i].ObjectToAnimate.audio.Pause();
					// Expects an AnimationSaver on each animated object.
					AnimationSaver anim = AnimList[i].ObjectToAnimate.GetComponent<AnimationSaver>();
					anim.SetPlayedAnim(AnimList[i].AnimName, true, WrapMode.Once);
				}
				else
				{
					// An entry with no animation takes one found from this GameObject; it gets no
					// wrap mode or audio set-up here, but Update drives it from the next frame on.
					AnimList[i].ObjectToAnimate = FindAnimation(gameObject);
				}
			}
			else
			{
				AnimList[i] = new AnimInfo();
			}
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

		for(int i = 0; i < AnimList.Length; ++i)
		{
			if(AnimList[i] != null)
			{
				if(AnimList[i].ObjectToAnimate != null)
				{
					if(PreventBackwardsWind)
					{
						// Each entry is checked on its own, so the tension may be recomputed once
						// for each entry that moves back.
						if(AnimList[i].ObjectToAnimate[AnimList[i].AnimName].normalizedTime > (TargetAngle / MaxAngle))
						{
							UpdateTension();
							AnimList[i].ObjectToAnimate[AnimList[i].AnimName].normalizedTime = (TargetAngle / MaxAngle);
						}
					}
					else
					{
						AnimList[i].ObjectToAnimate[AnimList[i].AnimName].normalizedTime = (TargetAngle / MaxAngle);
					}

					if(AnimList[i].ObjectToAnimate.wrapMode != WrapMode.Once)
					{
						AnimList[i].ObjectToAnimate.wrapMode = WrapMode.Once;
					}
					
					// With no tension method, the tension is recomputed once per entry each frame.
					if ( HasTensionMethod == null )
						UpdateTension();

                    AnimList[i].ObjectToAnimate.audio.volume = tension;
				}
			}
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
		for(int i = 0; i < AnimList.Length; ++i)
		{
			if(AnimList[i] != null)
			{
				if(AnimList[i].ObjectToAnimate != null)
				{
					// Sampling before disabling keeps each pose on screen while its animation is
					// off.
					AnimList[i].ObjectToAnimate.Sample();
					AnimList[i].ObjectToAnimate.enabled = false;
				}
			}
		}
	}
	
	protected override void OnAwake()
	{
		// Only switches the animations back on, without posing them again.
		for(int i = 0; i < AnimList.Length; ++i)
		{
			if(AnimList[i] != null)
			{
				if(AnimList[i].ObjectToAnimate != null)
				{
					// make sure it's not playing
					AnimList[i].ObjectToAnimate.enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// This class does not override SaveData, so only the base rotate record is saved, and every
	/// listed animation is posed from the loaded angle.
	/// </summary>
	public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
	{
		base.LoadData(baseData, version);
		
		for(int i = 0; i < AnimList.Length; ++i)
		{
			if(AnimList[i] != null)
			{
				if(AnimList[i].ObjectToAnimate != null)
				{
					// The animation is posed and sampled at once, so the restored pose shows
					// without waiting for Update.
					AnimList[i].ObjectToAnimate[AnimList[i].AnimName].normalizedTime = (TargetAngle / MaxAngle);
					AnimList[i].ObjectToAnimate.Sample();
				}
			}
		}
		
		// do this so the angle is set correctly - 
		transform.Rotate(Vector3.right, 360 - MaxAngle);
		
		Goggles.CalcOutlineOnObject(gameObject);
	}
}
