/*
 * A slider that rests on evenly spaced notches along its local x, from 0 to SlideLimit. Touch
 * moves drag it by the finger's movement, and Update clamps it to its range and tracks the lowest
 * fraction reached. A touch that ends over it snaps it to the nearest notch, raises
 * OnStoppedOnNotch and solves it on SolvedNotch. With PlacedAtSolvedPosition set and
 * ReleaseToSolve not set, Start and ChangeSolvedNotch count it as solved at once.
 */
using System;
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Notched Slider")]
[RequireComponent(typeof(TouchInterface))]
public class PuzzleItemNotchedSlider : PuzzleItemBase
{
    public int NumNotches = 4;
	public float SlideLimit = 0.2f;
	public int InitialNotch = 0;
	public int SolvedNotch = 3;
	public AudioClip SlidingClip = null;
	public AudioClip ChangeNotchClip = null;
	public float SpeedForMaxAudio = 0.5f;
	public bool PlacedAtSolvedPosition = false;
	public bool DisableWhenSolved = false;
    public bool ReleaseToSolve = false;
	
	private float NotchDistance = 0;

    /// <summary>
    /// The slide position as a fraction of SlideLimit, and the lowest fraction it has reached.
    /// </summary>
    public float CurrentPos { get { return transform.localPosition.x / SlideLimit; } }
    public float MinPointReached = 0;
	
	private TouchInterface TouchInter;
	
	private AudioSource SlideSource;

    public class StoppedOnNotchEventArgs : EventArgs
    {
        public int Notch;

        public StoppedOnNotchEventArgs(int notch)
        {
            Notch = notch;
        }
    }

    public delegate void StoppedOnNotchEvent(object sender, StoppedOnNotchEventArgs args);

    public event StoppedOnNotchEvent OnStoppedOnNotch = null;
	
    public class PuzzleItemNotchedSliderSaveData : PuzzleItemBase.PuzzleItemSaveData
    {
    }
	
	// Use this for initialization
	protected override void Start ()
	{
		base.Start();

		// Notches sit at both ends and evenly between: SlideLimit 0.2 with 4 notches gives 0.0667
		// spacing, at 0, 0.0667, 0.1333 and 0.2. NumNotches must be at least 2.
		NotchDistance = SlideLimit / (NumNotches - 1);
		
		Vector3 New = transform.localPosition;
		New.x = NotchDistance * InitialNotch;
        transform.localPosition = New;
        // MinPointReached starts at the initial fraction, e.g. 1 for notch 3 of 4, and only falls
        // from there.
        MinPointReached = CurrentPos;
		
		TouchInter = GetComponentInChildren<TouchInterface>();
		TouchInter.OnTouchStart += TouchStart;
		TouchInter.OnTouchMove += TouchMove;
		TouchInter.OnTouchEnd += TouchEnd;
		
		if (SlidingClip)
		{
			SlideSource = gameObject.AddComponent<AudioSource>();
			SlideSource.clip = SlidingClip;
			SlideSource.loop = true;
		}
		
		if (PlacedAtSolvedPosition == true && ReleaseToSolve == false)
		{	
			// Solved is set without ItemSolved and the slider is not moved; OnStoppedOnNotch still
			// reports SolvedNotch.
			Solved = true;
            if (OnStoppedOnNotch != null)
            {
                OnStoppedOnNotch(this, new StoppedOnNotchEventArgs(SolvedNotch));
            }
            if (!DisableWhenSolved)
            {
                SetState(PuzzleStates.Active);
            }
            else
            {
			    SetState(PuzzleStates.Inactive);
            }
		}
	}
	
	void Update ()
	{
		// Clamp our slider!
		Vector3 Pos = transform.localPosition;
        // The clamp runs every frame, so a drag past either end is pulled back on the next frame.
        if (Pos.x < 0)
		    Pos.x = 0;
        if (Pos.x > SlideLimit)
		    Pos.x = SlideLimit;
		
		transform.localPosition = Pos;

		MinPointReached = Mathf.Min(MinPointReached, CurrentPos);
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
		// The slide sound stops wherever the touch ends.
		if (SlidingClip) 
		{
			SlideSource.Stop();
		}

		// Only a touch ending over the slider snaps it; one ending elsewhere leaves it between
		// notches.
		foreach (RaycastHit hit in touch.RayHits)
		{
			if (hit.collider.gameObject == gameObject)
			{
				// Rounding picks the nearest notch: x = 0.09 with spacing 0.0667 is 1.35 notches,
				// so it snaps to notch 1 at 0.0667.
				float NewPos = Mathf.RoundToInt(transform.localPosition.x / NotchDistance) * NotchDistance;
				Vector3 Pos = transform.localPosition;
				Pos.x = NewPos;
				transform.localPosition = Pos;

                if (OnStoppedOnNotch != null)
                {
                    OnStoppedOnNotch(this, new StoppedOnNotchEventArgs((int)Math.Round(transform.localPosition.x / NotchDistance)));
                }

				if (NewPos >= (SolvedNotch * NotchDistance) - settings.PositionTolerance
						&& NewPos <= (SolvedNotch * NotchDistance) + settings.PositionTolerance)
				{
					// Solved stays set; ItemSolved is raised only when the slider was not solved yet.
					if (!Solved)
					{
						Solved = true;
						ItemSolved();
					}
					if (DisableWhenSolved)
					{
						SetState(PuzzleStates.Inactive);
					}
				}
				break;
			}
		}
	}
	
	private void TouchMove(ControlManagerBase.TouchInfo touch)
	{
		// TouchStartPosition is reused as the previous finger point, so each move applies only the
		// change since the last event.
		Vector3 FingerMovement = FingerPosition - TouchStartPosition;

		TouchStartPosition = FingerPosition;

        if (ControlManagerBase.Instance.Is3DControl)
        {
            FingerMovement = Vector3.Project(FingerMovement, Vector3.forward);
            // In 3D control the finger's travel along world forward drives x, reversed: moving
            // 0.05 toward -z slides +0.05.
            FingerMovement.x = -FingerMovement.z;
            FingerMovement.z = 0;
        }
        else
        {
            FingerMovement = Vector3.Project(FingerMovement, Vector3.right);
        }

		if (SlidingClip)
		{
			// Volume scales with the distance moved per event, not per second.
			float SoundAmount = FingerMovement.magnitude / SpeedForMaxAudio;
            SlideSource.volume = settings.SfxVolume * SoundAmount;
		}
		
        // Only the x part is applied, turned by the slider's local rotation.
        transform.localPosition += transform.localRotation * Vector3.Project(FingerMovement, Vector3.right);
		
		foreach (RaycastHit hit in touch.RayHits)
		{
			if (hit.collider.gameObject == gameObject)
			{
				// Check if we're on a Notch
				for (int i = 0; i < NumNotches; ++i)
				{
					// Each notch within 0.01 of x restarts the notch clip, so it repeats on every
					// move event spent near a notch.
					if (transform.localPosition.x >= (NotchDistance * i) - 0.01f && transform.localPosition.x <= (NotchDistance * i) + 0.01f)
					{
						if (ChangeNotchClip)
						{
							if(audio.isPlaying)
							{
								audio.Stop();
							}
							audio.clip = ChangeNotchClip;
							audio.volume = settings.SfxVolume;
							audio.Play();
						}
					}
				}
				
		        if (settings.TouchDebugging)
		        {
		            Debug.Log("Touch moved over object: " + gameObject.name);
		        }
			}
		}
	}

    public void ChangeSolvedNotch(int newNotch)
    {
        SolvedNotch = newNotch;
		// Changing the solved notch re-applies the Start rule, so with PlacedAtSolvedPosition set,
		// the slider counts as solved on the new notch wherever it is.
		if (PlacedAtSolvedPosition == true && ReleaseToSolve == false)
		{	
			Solved = true;
            if (OnStoppedOnNotch != null)
            {
                OnStoppedOnNotch(this, new StoppedOnNotchEventArgs(SolvedNotch));
            }
            if (!DisableWhenSolved)
                SetState(PuzzleStates.Active);
            else
			    SetState(PuzzleStates.Inactive);
		}
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemNotchedSliderSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        PuzzleItemNotchedSliderSaveData saveData = (PuzzleItemNotchedSliderSaveData)baseData;
        base.SaveData(baseData);
    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        PuzzleItemNotchedSliderSaveData saveData = (PuzzleItemNotchedSliderSaveData)baseData;
        base.LoadData(baseData, version);
    }
}
