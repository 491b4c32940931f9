using System.Collections.Generic;
using UnityEngine;

// This class is the base for all puzzle items
// It should capture all common behaviours (mainly state and events)
public abstract class PuzzleItemBase : SaveableComponent
{
    [System.Serializable]
    public class ExtraHintSet
    {
        public List<string> Hints = new List<string>();
    }

    /// <summary>
    /// Holds the base fields that every puzzle item saves. Subclasses extend it with their own
    /// fields.
    /// </summary>
    public class PuzzleItemSaveData : SaveableComponent.ComponentSaveBase
    {
        public bool Solved;
        public PuzzleItemBase.PuzzleStates State;
        public bool Enabled;
        public int CurrentHintSet;
        public bool HintAvailable;
    }

    public enum GoggleBehaviour
    {
        Both,
        OnlyGoggles,
        OnlyNotGoggles
    }

    public enum PuzzleStates
    {
        Hidden,
        Inactive,
        Active,
        Running,
        Available,
        Solved,
        Unsolved,
        AnimatedAndSolved
    }

    /// <summary>
    /// One delegate type is shared by the Solved, UnSolved and LockedTouch events.
    /// </summary>
    public delegate void uScriptPuzzleItemSolvedEvent(object sender, System.EventArgs args);

    public bool Solved = false;
    public PuzzleStates PuzzleState = PuzzleStates.Active;
    public bool SetHiddenOnSolved = false;
    public AudioClip[] SolvedClips = { };
    public bool RequiresMultiTouch = false;
    public GoggleBehaviour WithGoggles = GoggleBehaviour.Both;
    public Transform RestrictTouchDirection = null;
    public float MinDotForTouchDirection = 0.0f;

    // If we don't want to override it in the inspector we can just add hints in the code
    public List<string> Hints = new List<string>();
    public bool HintAvailable = false;
    public HintManager.eHintSpeed HintSpeed = HintManager.eHintSpeed.Normal;

    public List<ExtraHintSet> ExtraHintSets = new List<ExtraHintSet>();
    /// <summary>
    /// An index into ExtraHintSets. It is only read when that list is non-empty.
    /// </summary>
    private int CurrentHintSet = 0;

    [FriendlyName("On Solved")]
    public event uScriptPuzzleItemSolvedEvent SolvedEventHandler;

    [FriendlyName("On UnSolved")]
    public event uScriptPuzzleItemSolvedEvent UnSolvedEventHandler;

    [FriendlyName("LockedTouch")]
    public event uScriptPuzzleItemSolvedEvent LockedTouchEventHandler;


    // Use this for initialization
    protected virtual void Start ()
    {
        // ~PuzzleState is a value outside the enum, so it never equals the current state. Passing
        // false leaves HintAvailable as authored.
        UpdateObjectFromState(~PuzzleState, false);
        ApplyHintState();

        // An AudioSource is added only when there are solved clips, because ItemSolved plays
        // through it.
        if (SolvedClips.Length > 0)
        {
            if (GetComponent<AudioSource>() == null)
            {
                gameObject.AddComponent<AudioSource>();
            }
        }

        if (properties == null)
            properties = gameObject;

        // The finger data is kept up to date before the subclasses' own handlers run.
        TouchInterface touchInt = GetComponentInChildren<TouchInterface>();
        if (touchInt != null)
        {
            touchInt.OnTouchStart += FingerDown;
            touchInt.OnTouchMove += FingerMoved;
            touchInt.OnTouchEnd += FingerUp;
        }
	}

    private void UpdateObjectFromState(PuzzleStates oldState, bool updateHintState)
    {
        // Entering Active or Hidden clears the hint flag, while Inactive keeps it. This only
        // applies to calls from SetState.
        if (updateHintState && (PuzzleState == PuzzleStates.Active || PuzzleState == PuzzleStates.Hidden))
        {
            HintAvailable = false;
        }

        if (PuzzleState == PuzzleStates.Hidden)
        {
			// hide all renderers
			foreach (Renderer rend in gameObject.GetComponentsInChildren<Renderer>())
			{
				rend.enabled = false;
			}

            if (GetComponent<Collider>() != null)
            {
                GetComponent<Collider>().enabled = false;
            }
        }
        else
        {
			// show all renderers
			foreach (Renderer rend in gameObject.GetComponentsInChildren<Renderer>())
			{
				rend.enabled = true;
			}

            if (GetComponent<Collider>() != null)
            {
                GetComponent<Collider>().enabled = true;
            }
        }
    }

	protected virtual void OnSetState(PuzzleStates state)
	{
	}
	
	public void SetState(PuzzleStates state)
	{
		// PuzzleState is set before OnSetState runs, so subclasses see the new state. Visuals and
		// hints are updated afterwards.
		PuzzleStates oldState = PuzzleState;
		PuzzleState = state;
		OnSetState(state);
		UpdateObjectFromState(oldState, true);
		ApplyHintState();
	}

    protected void ItemSolved()
    {
        if(SolvedEventHandler != null)
            SolvedEventHandler( this, new uScriptPuzzleItemEventArgs() );

        if (SolvedClips.Length > 0)
        {
            // always pick the first clip in the array
            audio.PlayOneShot(SolvedClips[0]);
        }
    }

    protected void ItemUnsolved()
    {
        if( UnSolvedEventHandler != null )
            UnSolvedEventHandler( this, new uScriptPuzzleItemEventArgs() );
    }

    /// <summary>
    /// Only clears the flag. No event is raised and the state is unchanged.
    /// </summary>
    public void ResetToUnsolved()
    {
        Solved = false;
    }

    public void ResetPuzzle()
    {
        // Also returns to the first hint set and goes Inactive, which keeps HintAvailable.
        Solved = false;
        CurrentHintSet = 0;
        SetState(PuzzleStates.Inactive);
    }

    public void InactiveTouch()
    {
        if( LockedTouchEventHandler != null )
            LockedTouchEventHandler (this,new uScriptPuzzleItemEventArgs() );
    }

    public void SetHintAvailable(bool available)
    {
        HintAvailable = available;

        ApplyHintState();
    }

    public void GetHintInfo(HintManager.HintInfoQuery query)
    {
        query.Source = this;
        query.HintSpeed = HintSpeed;
        
        if (ExtraHintSets.Count > 0)
        {
            // CurrentHintSet must index ExtraHintSets. SetHintSet enforces that, but LoadData
            // assigns the saved value directly.
            query.Hints = ExtraHintSets[CurrentHintSet].Hints;
        }
        else
        {
            query.Hints = Hints;
        }
    }

    public void SetHintSet(int index)
    {
        // An out-of-range index falls back to set 0 rather than failing.
        if (index >= 0 && index < ExtraHintSets.Count)
        {
            CurrentHintSet = index;
        }
        else
        {
            CurrentHintSet = 0;
        }
    }

    public virtual void SetFaceHasFocus(bool hasFocus)
    {
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        PuzzleItemSaveData saveData = (PuzzleItemSaveData)baseData;
        base.SaveData(baseData);

        saveData.Solved = Solved;
        saveData.State = PuzzleState;
        saveData.Enabled = enabled;
        saveData.CurrentHintSet = CurrentHintSet;
        saveData.HintAvailable = HintAvailable;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        // baseData must be a PuzzleItemSaveData, or the cast throws.
        PuzzleItemSaveData saveData = (PuzzleItemSaveData)baseData;
        base.LoadData(baseData, version);

        Solved = saveData.Solved;
        enabled = saveData.Enabled;
        // SetState only runs on a change. HintAvailable is restored after it because SetState can
        // clear it.
        if (PuzzleState != saveData.State)
        {
            SetState(saveData.State);
        }
        CurrentHintSet = saveData.CurrentHintSet;
        HintAvailable = saveData.HintAvailable;
    }

    public bool IsSolved { get { return Solved; } }
    public PuzzleStates State { get { return PuzzleState; } }

    // The object that is the puzzle's body (transform, audio, rigidbody, children); this object unless set.
    public GameObject properties = null;
    public PuzzleSettings settings = new PuzzleSettings();

    // FingerPosition: where the finger points, on the plane through the grab point that faces the camera.
    // FingerSwipe: the finger's movement this frame as a world direction, sized in screen pixels per second.
    public Vector3 FingerPosition;
    public Vector3 TouchStartPosition;
    public Vector3 FingerSwipe;
    protected ControlManagerBase.TouchInfo FingerTouch = null;
    Plane FingerPlane;

    // Velocity records that it was set, so a subclass that drives it can be told from one that does not.
    protected Vector3 m_Velocity;
    protected bool VelocitySet = false;
    public Vector3 Velocity
    {
        get { return m_Velocity; }
        set { m_Velocity = value; VelocitySet = true; }
    }

    protected bool IsOnPuzzle(RaycastHit hit)
    {
        return hit.collider != null && hit.collider.transform.IsChildOf(transform);
    }

    void FingerDown(ControlManagerBase.TouchInfo touch)
    {
        FingerTouch = touch;
        Vector3 grab = transform.position;
        foreach (RaycastHit hit in touch.RayHits)
        {
            if (IsOnPuzzle(hit))
            {
                grab = hit.point;
                break;
            }
        }
        FingerPlane = new Plane(-touch.TouchRay.direction, grab);
        FingerPosition = grab;
        TouchStartPosition = grab;
        FingerSwipe = Vector3.zero;
    }

    void FingerMoved(ControlManagerBase.TouchInfo touch)
    {
        float enter;
        Vector3 last = FingerPosition;
        FingerTouch = touch;
        if (FingerPlane.Raycast(touch.TouchRay, out enter))
            FingerPosition = touch.TouchRay.GetPoint(enter);

        float pixels = (touch.ScreenPosition - touch.PreviousScreenPosition).magnitude;
        if (FingerPosition == last || Time.deltaTime <= 0.0f)
            FingerSwipe = Vector3.zero;
        else
            FingerSwipe = (FingerPosition - last).normalized * (pixels / Time.deltaTime);
    }

    void FingerUp(ControlManagerBase.TouchInfo touch)
    {
        FingerTouch = null;
        FingerSwipe = Vector3.zero;
    }

    // Tells the hint manager whether this puzzle offers a hint now.
    protected void ApplyHintState()
    {
        if (HintManager.Instance == null)
            return;

        if (HintAvailable && PuzzleState != PuzzleStates.Hidden)
            HintManager.Instance.AddHintItem(gameObject);
        else
            HintManager.Instance.RemoveHintItem(gameObject);
    }

    public virtual void ForceSolve()
    {
        Solved = true;
        ItemSolved();
    }

    public virtual void Reset()
    {
        Solved = false;
        ItemUnsolved();
    }

    // A tap counts on what is drawn as a solid object; materials in the transparent queue and above (highlights,
    // outlines) are only shown.
    public bool CheckTapInHighlight(int renderQueue)
    {
        return renderQueue < 3000;
    }

    // Restarts the named coroutine of this puzzle with the value, stopping a run of it still going.
    public void SmartStartCoroutine(string methodName, float value)
    {
        StopCoroutine(methodName);
        StartCoroutine(methodName, value);
    }

    // The Animation on the object or its children, else the nearest on its parents.
    protected Animation FindAnimation(GameObject obj)
    {
        for (Transform t = obj.transform; t != null; t = t.parent)
        {
            Animation anim = t.GetComponentInChildren<Animation>();
            if (anim != null)
                return anim;
        }
        return null;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemSaveData();
    }
}
