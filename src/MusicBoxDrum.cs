using UnityEngine;

/// <summary>
/// Turns the drum about world Y to one of ValidPositions and plays that position's clip. The chosen
/// position is saved.
/// </summary>
public class MusicBoxDrum : SaveableComponent
{
	public float[]  ValidPositions;
	
	public AudioClip[] ClipsForPositions;
	
	/// <summary>
	/// -1 means no position has been chosen. It saves as 0, and LoadData skips 0.
	/// </summary>
	int CurrentTarget = -1;
	int CurrentPosition = 0;
	int NextTarget = -1;
	
	float CurrentRotation;
	float CurrentVelocity = 0f;
    
    public float TransitionTime = 1f;
	float TimeLeftInTransition = 0f;
	
	public AudioClip RotateClip;
	AudioSource RotateSource;
	public float VelocityForMaxAudio = 1f;

	// Use this for initialization
	void Start ()
	{
		//set up rotating source
		RotateSource = Misc.CreateAudioSource(gameObject, RotateClip, true, true, 0f, 1f, "Music Box Drum Rotate");
		
		CurrentTarget = -1;
		CurrentPosition = 0;
		NextTarget = -1;
		CurrentRotation = transform.eulerAngles.y;
		CurrentVelocity = 0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(NextTarget != -1)
		{
			//check rotation
			float deltaAngle = (NextTarget - CurrentRotation);
			// The difference is wrapped into -180..180 so the drum takes the shorter way round.
			while(deltaAngle < -180f)
				deltaAngle += 360f;
			while(deltaAngle > 180f)
				deltaAngle -= 360f;
			
			Debug.Log("CR: " + CurrentRotation + ", NT: " + NextTarget + ", DR: " + deltaAngle);
			
			//see if we're going to undershoot - if so, clamp
			float targetVel = deltaAngle / TimeLeftInTransition * Time.deltaTime;
			float targetVelAfterClamp = targetVel.Clamp(-Mathf.Abs(CurrentVelocity), Mathf.Abs(CurrentVelocity));
			
			//if it was different, then we're about to clamp - determine how much is left and end the transition
			if(Mathf.Abs(targetVel - targetVelAfterClamp) > 0.0001f)
			{
				CurrentVelocity = 0f;
				NextTarget = -1;
				
				Debug.Log("END!");
			}
			
			//override CurrentVelocity depending on which way we're going
			float acceleration = (deltaAngle > 0f) ? Time.deltaTime * 180 / TransitionTime * 2f : -Time.deltaTime * 180 / TransitionTime * 2f;
			CurrentVelocity = (CurrentVelocity + acceleration).Clamp(-180 / TransitionTime, 180 / TransitionTime);
			
			// Time left comes from the remaining angle over the speed and is never allowed to
			// grow.
			TimeLeftInTransition = (deltaAngle / CurrentVelocity).Clamp(0f, TimeLeftInTransition);
		
		}
		else
		{
			//check if we've stopped
			if(Mathf.Abs(CurrentVelocity) > Time.deltaTime * 180 / TransitionTime * 2f)
			{
				CurrentVelocity = CurrentVelocity - Mathf.Sign(CurrentVelocity) * Time.deltaTime * 180 / TransitionTime * 2f;
			}
			else
				CurrentVelocity = 0f;
		}
		
		//update rotation and adjust current
		CurrentRotation += CurrentVelocity * Time.deltaTime;
		RotateSource.volume = Mathf.Clamp01(Mathf.Abs(CurrentVelocity) / VelocityForMaxAudio);
		// Rotation is kept in 0..360.
		while(CurrentRotation < 0f)
			CurrentRotation += 360f;
		while(CurrentRotation > 360f)
			CurrentRotation -= 360f;
		
		//apply rotation
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, CurrentRotation, transform.eulerAngles.z);
	}
	
	/// <summary>
	/// target is 1-based: 1 selects ValidPositions[0]. It must lie within 1..ValidPositions.Length.
	/// </summary>
	public void MoveToTarget(int target)
	{
		int position = target-1;
		
		//set current target
		CurrentTarget = position;
		CurrentPosition = position;
		// The int cast drops any fractional degrees of the position.
		NextTarget = (int)ValidPositions[position];
		
		//clip
		if(ClipsForPositions.Length > 0 && ClipsForPositions.Length > position)
			AudioSource.PlayClipAtPoint(ClipsForPositions[position], transform.position);
		
		try
		{
			//sort out time and aim for a hypothetical velocity (will be clamped later)
			TimeLeftInTransition = TransitionTime;
			// The drum starts at full speed the shorter way round, as Update steers it.
			CurrentVelocity = Mathf.Sign(Mathf.DeltaAngle(CurrentRotation, NextTarget)) * 180 / TransitionTime;
		}
		catch(UnityException e)
		{
			CurrentRotation = transform.eulerAngles.y;
			Debug.Log("RESET, " + CurrentRotation);
		
			MoveToTarget(target);
		}
	}
	
	protected override ComponentSaveBase CreateSaveData()
	{
		return new MusicBoxDrumSaveData();
	}

	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
		MusicBoxDrumSaveData data = baseData as MusicBoxDrumSaveData;
		
		// Saved 1-based to match MoveToTarget, so "no position" saves as 0.
		data.Position = CurrentTarget+1;
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		if(baseData == null)
			return;
		
		MusicBoxDrumSaveData data = baseData as MusicBoxDrumSaveData;
		// A saved 0 leaves the drum where Start put it.
		if(data.Position > 0)
			MoveToTarget(data.Position);
	}
	
	public class MusicBoxDrumSaveData : ComponentSaveBase
	{
		public int Position;
	}
}
