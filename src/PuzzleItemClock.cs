using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Clock")]
public class PuzzleItemClock : PuzzleItemRotateBase
{
    public Transform MinuteHand = null;
    public Transform HourHand = null;
    public float InitialHourOffset = 0;
    public float MinuteRotateMult = 1;
	public float Damping = 1.0f;
	public bool HasSolution = false;

	float StartYaw;

	public class PuzzleItemClockSaveData : PuzzleItemRotateBase.PuzzleItemRotateSaveData
    {
        public bool HasSolution;
	}
	
	// Use this for initialization
	protected override void Start ()
    {
		StartYaw = transform.localEulerAngles.y;
		base.Start ();
		
		if(HasSolution)
			MoveHandsToStartPosition ();
	}
	
	protected void MoveHandsToStartPosition ()
    {
		MoveHandsByRotation (Rotate.localRotation.x);
    }
	
	
	public override void Update ()
    {
        //clock hands
        MinuteHand.localRotation = Quaternion.AngleAxis(BodyAngle(), Vector3.right);
        HourHand.localRotation = Quaternion.AngleAxis(BodyAngle() / MinuteRotateMult + InitialHourOffset, Vector3.right);

        // Skipping base.Update freezes the clock while a solution is set.
        if(HasSolution == false)
		    base.Update();
	}

	// The body's angle about its local x. Past 90° eulerAngles folds x back and turns y by 180°
	// instead, so that is unfolded against the start pose's y.
	float BodyAngle ()
	{
		Vector3 euler = transform.localEulerAngles;
		return Mathf.Abs(Mathf.DeltaAngle(euler.y, StartYaw)) > 90.0f ? Mathf.Repeat(180.0f - euler.x, 360.0f) : euler.x;
	}

	public void MoveHandsByRotation (float baseRotation)
	{
        MinuteHand.localRotation = Quaternion.AngleAxis(BodyAngle(), Vector3.right);
		HourHand.localRotation = Quaternion.AngleAxis(BodyAngle() / MinuteRotateMult + InitialHourOffset, Vector3.right);
		
		//this orientation is precalculated and wont change no matter what base to work with
		transform.localRotation = Quaternion.Euler(170, -90, -90);
	}
	
	// use this method to change the HasSolution bool.
	public void SetHasSolution(bool hasSolution)
    {
		HasSolution = hasSolution;
		// Setting the flag to true also snaps the hands.
		if(HasSolution)
		{
			MoveHandsToStartPosition ();
		}
	}

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemClockSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        PuzzleItemClockSaveData saveData = (PuzzleItemClockSaveData)baseData;
        base.SaveData(baseData);

        saveData.HasSolution = HasSolution;
    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        PuzzleItemClockSaveData saveData = (PuzzleItemClockSaveData)baseData;
        base.LoadData(baseData, version);

        // This only restores the flag. SetHasSolution is what also moves the hands.
        HasSolution = saveData.HasSolution;
    }
}
