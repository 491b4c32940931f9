/*
 * One slider of a set that is solved together. Each slider watches OtherSliders in Update. Once
 * all of them sit within SolvedTolerance of their SolvedPosition, it disables touch, glides itself
 * back to InitialPosition, goes Inactive and raises ItemSolved once. Touch moves set Velocity from
 * the finger's swipe, or drift it toward the limit when AlwaysMoveToLimit is set. Update adds
 * Velocity to the local position every frame. AllSolved and ReturningToStart are saved with the
 * solved position.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Multi Slider")]
[RequireComponent (typeof (TouchInterface))]
public class PuzzleItemMultiSlider : PuzzleItemBase
{
    public List<PuzzleItemMultiSlider> OtherSliders = new List<PuzzleItemMultiSlider>();
	public float SlideLimit = 0.2f;
	public float InitialPosition = 0;
	public float SolvedPosition = 0;
	public float SolvedTolerance = 0.01f;
	public float Damping = 1.0f;
	public bool AlwaysMoveToLimit = false;
	public float AutoMoveSpeed = 0.1f;
	public float AutoMoveFullSpeedTime = 0.9f;
	public AudioClip SlidingClip = null;
	public float SpeedForMaxAudio = 0.5f;
	
	private TouchInterface TouchInter;
	
	private AudioSource SlideSource;

	private bool AllSolved = false;

    private bool ReturningToStart = false;
	
	public class MultiSliderSaveData : PuzzleItemBase.PuzzleItemSaveData
	{
		public float SolvedPosition;
        public bool AllSolved;
        public bool ReturningToStart;
	}	
	
	// Use this for initialization
	protected override void Start ()
    {
		base.Start ();

		Vector3 New = transform.localPosition;
		// Only x is set; y and z keep their scene values.
		New.x = InitialPosition;
        transform.localPosition = New;
		
		if (AlwaysMoveToLimit)
        {
			Velocity = -transform.up * Damping;
        }
		
		TouchInter = GetComponentInChildren<TouchInterface>();
		if (TouchInter)
        {
			TouchInter.OnTouchStart += TouchStart;
			TouchInter.OnTouchMove += TouchMove;
			TouchInter.OnTouchEnd += TouchEnd;
		}
		
		if (SlidingClip)
		{
			SlideSource = gameObject.AddComponent<AudioSource>();
			SlideSource.clip = SlidingClip;
			SlideSource.loop = true;
		}
	}
	
	void Update ()
    {
		// Once every slider has been in place together the set stays solved while they slide back.
		if (!AllSolved)
		{
			// An empty OtherSliders list leaves AllSolved false here, and this slider's own
			// position is not checked.
			foreach (PuzzleItemMultiSlider other in OtherSliders)
			{
				// Positions are compared by absolute value, so with SolvedPosition -0.15 and
				// tolerance 0.01, any x whose size is 0.14 to 0.16 counts, on either side.
				if (Mathf.Abs(other.transform.localPosition.x) >= Mathf.Abs(other.SolvedPosition) - other.SolvedTolerance
	                && Mathf.Abs(other.transform.localPosition.x) <= Mathf.Abs(other.SolvedPosition) + other.SolvedTolerance)
	            {
	                AllSolved = true;
	            }
	            else
	            {
	                AllSolved = false;
	                break;
	            }
			}
		}

        // this isn't an else of the above because the last slider will reach the end first
        if (AllSolved)
        {
            if (ReturningToStart)
            {
                // Speed is proportional to distance from the local origin: with
                // AutoMoveFullSpeedTime 0.9 the factor is about 3.33, so at 0.2 away the slider
                // moves 0.67 per second.
                Velocity = -(3f / AutoMoveFullSpeedTime) * transform.localPosition;

                // It stops once nearer than one frame's worth of AutoMoveSpeed, e.g. 0.1 × 0.016 =
                // 0.0016.
                if (transform.localPosition.magnitude < AutoMoveSpeed * Time.deltaTime)
                {
                    Velocity = Vector3.zero;

                    SetState(PuzzleStates.Inactive);                    
                    if (!Solved)
                    {
                        Solved = true;
                        ItemSolved();
                    }
                }
            }
            else
            {
                TouchInter.Enabled = false;
                Vector3 SlidingTo = new Vector3(InitialPosition, 0.0f, 0.0f);
                Vector3 SlidingFrom = new Vector3(transform.localPosition.x, 0.0f, 0.0f);
                // Only x is steered, at 5% of the remaining gap per second: a gap of 0.2 gives
                // 0.01 per second, shrinking as it closes.
                Velocity = 0.05f * (SlidingTo - SlidingFrom);

                if ((SlidingTo - SlidingFrom).magnitude < AutoMoveSpeed * Time.deltaTime)
                {
                    Velocity = Vector3.zero;
                    if (!Solved)
                    {
                        SetState(PuzzleStates.Inactive);
                        Solved = true;
                        ItemSolved();
                    }
                }
            }
        }

        // The slider moves by its Velocity, in local units per second.
        transform.localPosition += Velocity * Time.deltaTime;
    }
	
	public void ReturnToStart()
    {		
		if (SlidingClip)
        {
			if (!SlideSource.isPlaying)
            {
				SlideSource.volume = settings.SfxVolume;
				SlideSource.Play();
			}
			
			// Volume is read from the Velocity of the previous call, before it is updated below.
			float SoundAmount = Velocity.magnitude / SpeedForMaxAudio;
            SlideSource.volume = settings.SfxVolume * SoundAmount;
		}
		
		if (transform.localPosition.magnitude >= AutoMoveSpeed * Time.deltaTime)
		{
			if (Velocity.magnitude < AutoMoveSpeed)
			{
            	// Below AutoMoveSpeed, the speed eases up by deltaTime / AutoMoveFullSpeedTime of
            	// the gap each call; at or above it, it snaps to exactly AutoMoveSpeed along -up.
            	Velocity = Vector3.Lerp(Velocity, -transform.up * AutoMoveSpeed, (Time.deltaTime/AutoMoveFullSpeedTime));
			}
			else
			{
				Velocity = -transform.up * AutoMoveSpeed;
			}
		}
		else
		{
			Velocity = Vector3.zero;
		}
		
		iTween.MoveUpdate(gameObject, new Vector3(transform.position.x, transform.position.y, transform.position.z) + Velocity, 5.0f * Time.deltaTime);	
	}

	
	protected override void OnSetState(PuzzleStates state)
	{
		// Becoming Active re-enables touch; any other state zeroes Velocity unless
		// AlwaysMoveToLimit keeps it drifting.
		if (PuzzleState == PuzzleStates.Active)
        {
			TouchInter.Enabled = true;
        }
        else if (!AlwaysMoveToLimit)
		{
			Velocity = Vector3.zero;
		}
	}	
	
	private void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		if (SlidingClip)
        {
			SlideSource.volume = 0f;
			SlideSource.Play();
		}
		
		TouchStartPosition = FingerPosition;        

		if (settings.TouchDebugging)
        {
			Debug.Log("Touch Start On object: " + gameObject.name);
        }
	}
	
	private void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
		// Running TouchStart restarts the slide sound at zero volume and resets
		// TouchStartPosition; the sound is stopped below.
		TouchStart(touch);
		
		if (AlwaysMoveToLimit)
        {
			Velocity = -transform.up * Damping;
        }
        else
        {
    		Velocity = Vector3.zero;
        }
	
	    if (SlidingClip)
        {
			SlideSource.Stop();
		}
	}
	
	private void TouchMove(ControlManagerBase.TouchInfo touch)
	{
		if (SlidingClip)
		{
			float SoundAmount = Velocity.magnitude / SpeedForMaxAudio;
            SlideSource.volume = settings.SfxVolume * SoundAmount;
		}
		
		if (AlwaysMoveToLimit)
        {
			Velocity = Vector3.Lerp(Velocity, -transform.up * AutoMoveSpeed, (6f/AutoMoveFullSpeedTime) * Time.deltaTime);
        }
        else
        {		
            // The swipe is turned a quarter turn in the horizontal plane: a swipe of (0, 0, 100)
            // becomes (100, 0, 0) × Damping. That is kept along right in 2D control and removed
            // entirely by the forward projection in 3D control.
            Vector3 FingerMovement = new Vector3(FingerSwipe.z, 0.0f, -FingerSwipe.x) * Damping;
            if (ControlManagerBase.Instance.Is3DControl)
            {
                FingerMovement = Vector3.Project(FingerMovement, Vector3.forward);
            }
            else
            {
                FingerMovement = Vector3.Project(FingerMovement, Vector3.right);
            }

		    Velocity = Vector3.Lerp(Velocity, FingerMovement, 10f * Time.deltaTime);
        }
		
		// Don't let us go past our limits
		if (transform.localPosition.x >= SlideLimit)
		{
			// Only the upper limit is enforced here, and hitting it also zeroes y and z.
			transform.localPosition = new Vector3(SlideLimit, 0.0f, 0.0f);
			Velocity = Vector3.zero;
		}

        // Bit wider than the slider's range
		if (transform.localPosition.x <= InitialPosition - 0.01f)
		{
			// ItemUnsolved is raised on every move event while x is at or below InitialPosition -
			// 0.01, without clearing Solved.
			ItemUnsolved();
		}

		if (settings.TouchDebugging)
        {
			Debug.Log("Touch moved over object: " + gameObject.name);
        }
	}
	
    protected override ComponentSaveBase CreateSaveData()
    {
        return new MultiSliderSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        MultiSliderSaveData saveData = (MultiSliderSaveData)baseData;
        base.SaveData(baseData);

        saveData.SolvedPosition = SolvedPosition;
		saveData.AllSolved = AllSolved;
        saveData.ReturningToStart = ReturningToStart;
    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        MultiSliderSaveData saveData = (MultiSliderSaveData)baseData;
        base.LoadData(baseData, version);

        SolvedPosition = saveData.SolvedPosition;
        AllSolved = saveData.AllSolved;
        ReturningToStart = saveData.ReturningToStart;
    }
}
