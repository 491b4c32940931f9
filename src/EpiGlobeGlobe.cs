using UnityEngine;
using System.Collections.Generic;

public class EpiGlobeGlobe : MonoBehaviour
{
	[System.Serializable]
	public class Connection
	{
		public EpiGlobePoint ConnectedPoint1;
		public EpiGlobePoint ConnectedPoint2;
		
		//only used on the exist and other ends of the globe; marks the "vertical" path
		//where the slider will be moving along the globe's surface
		public bool PathIsLeftOfGear = false;
		
		[HideInInspector]
		public EpiGlobePoint LowerConnectedPoint;
	}
	
	public List<Connection> Connections;
	
	public Transform Gear;
	
	//so we can rotate the gear smoothly
	public float LerpSpeed;
	
	public AudioClip RotateClip;
	
	bool StartPointIsLower = true;
	
	Connection CurrentConnection;
	
	public bool IsSolved = false;
	bool DoingAutoRotate = false;
	public delegate void SolvedChangedDelegate();
	public event SolvedChangedDelegate OnSolvedChanged;

	// Use this for initialization
	void Start ()
	{
		// Only the first two connections are expected. Start always begins on Connections[0].
		if(Connections.Count > 2)
			Debug.LogWarning("Globes should only have two connections!", this);
		
		StartPointIsLower = true;
		CurrentConnection = Connections[0];
	}
		
	public void SliderJoinedPath(EpiGlobePoint pathStart)
	{
		//determine if the start of the path (as passed in) is the lower of the two points for
		//the path we're using on this globe
		
		//determine which ofthe points is lower
		EpiGlobePoint topPoint = CurrentConnection.ConnectedPoint1.transform.position.y > CurrentConnection.ConnectedPoint2.transform.position.y ? CurrentConnection.ConnectedPoint1 : CurrentConnection.ConnectedPoint2;
		
		// The start counts as lower unless it is the higher of the current connection's two
		// points.
		StartPointIsLower = topPoint != pathStart;
		
		Debug.Log("Slider joined globe " + gameObject.name + ", with lower point: " + (StartPointIsLower == true ? CurrentConnection.ConnectedPoint1.name : CurrentConnection.ConnectedPoint2.name), gameObject);
	}
	
	public void SliderLeftPath(int exitEnd)
	{
		//extra chech that the exit end is indeed going to be the lower end
		//are whe left at end 1 or end 2?
		if(StartPointIsLower && exitEnd == 0 || !StartPointIsLower && exitEnd == 1)
		{
			Debug.Log("Slider might have left globe " + gameObject.name + " on the wrong end!", this);
			StartPointIsLower = !StartPointIsLower;
		}
	}
	
	public void SliderPathProgress(float progress)
	{
		//if the slider is at the ends, then return
		if(progress < -0.1f || progress > 1.1f)
			return;
		
		//determine if progress is from bottom to top, or reverse
		//seem odd, but the point here is the lower point is the START point!
		progress = (StartPointIsLower ? progress : 1f - progress);
        
		//we want to make sure that we're rotation towards the correct connection, and
		//if the lower of the two points is the POINT we're moving to, then that's the
		//other connection
		foreach(Connection c in Connections)
			c.LowerConnectedPoint = c.ConnectedPoint1.transform.position.y < c.ConnectedPoint2.transform.position.y
				? c.ConnectedPoint1
				: c.ConnectedPoint2;
		
		CurrentConnection = Connections.Find(a => a.LowerConnectedPoint == CurrentConnection.ConnectedPoint1 || a.LowerConnectedPoint == CurrentConnection.ConnectedPoint2);
		
		// If no connection matches, it falls back to the first one so CurrentConnection is never
		// left null.
		if(CurrentConnection == null)
		{
			Debug.LogWarning("Couldn;t find correct connection on " + gameObject.name, gameObject);
			CurrentConnection = Connections[0];
		}
		
		// Progress maps to 0..180 degrees. For example, 0.25 gives 45 when the path is left of the
		// gear and 135 when it is right.
		float targetAngle = CurrentConnection.PathIsLeftOfGear
			? progress * 180f
			: (1f - progress) * 180f;
		
		//play clip - we'll need to track the previous target angle to do an angular displacement measurement
		//so setting the velocity is easy, as the slider moves, which him, it will be the same as we're using in
		//DelayImpulse (the same as the cogs use in CogHandle)
		

		targetAngle = targetAngle.NextNotch(PreviousClickAngle);
		// Kept as the base for snapping the next call's angle.
		PreviousClickAngle = targetAngle;
		
		Movement move = Gear.gameObject.GetSafeComponent<Movement>();
        
		move.target.z = targetAngle;
		// The velocity is recomputed for every new target so the gear heads straight there.
		move.currentVelocity.z = move.ApproxVelocityToReachTarget(null);

		// Unsolved again once both ends' PathToStart are set and either points more than 45 degrees
		// away from the line between the two points.
		if(IsSolved && CurrentConnection.ConnectedPoint1.PathToStart != null && CurrentConnection.ConnectedPoint2.PathToStart != null && (Vector3.Angle(CurrentConnection.ConnectedPoint1.PathToStart.transform.position - CurrentConnection.ConnectedPoint1.transform.position, CurrentConnection.ConnectedPoint2.transform.position - CurrentConnection.ConnectedPoint1.transform.position) > 45 || Vector3.Angle(CurrentConnection.ConnectedPoint2.PathToStart.transform.position - CurrentConnection.ConnectedPoint2.transform.position, CurrentConnection.ConnectedPoint1.transform.position - CurrentConnection.ConnectedPoint2.transform.position) > 45))
		{
			IsSolved = false;
			if(OnSolvedChanged != null)
				OnSolvedChanged();
		}
	}
	
	/// <summary>
	/// The slider is being dragged along this globe, so any automatic turn gives way to it.
	/// </summary>
	public void SliderFollowing()
	{
		DoingAutoRotate = false;
	}
	
	public void TurnBackToStart()
	{
		//play clip - we'll need to track the previous target angle to do an angular displacement measurement
		//so setting the velocity is easy, as the slider moves, which him, it will be the same as we're using in
		//DelayImpulse (the same as the cogs use in CogHandle)

		PreviousClickAngle = 0f;
		
		Movement move = Gear.gameObject.GetSafeComponent<Movement>();
        
		move.target.z = 0f;
		move.currentVelocity.z = move.ApproxVelocityToReachTarget(null);
	}
	
	public void Update()
	{
		// Solved when, at both ends, PathToStart lies within 45 degrees of the line toward the
		// other point.
		if(!IsSolved && CurrentConnection != null && CurrentConnection.ConnectedPoint1.PathToStart != null && CurrentConnection.ConnectedPoint2.PathToStart != null && Vector3.Angle(CurrentConnection.ConnectedPoint1.PathToStart.transform.position - CurrentConnection.ConnectedPoint1.transform.position, CurrentConnection.ConnectedPoint2.transform.position - CurrentConnection.ConnectedPoint1.transform.position) <= 45 && Vector3.Angle(CurrentConnection.ConnectedPoint2.PathToStart.transform.position - CurrentConnection.ConnectedPoint2.transform.position, CurrentConnection.ConnectedPoint1.transform.position - CurrentConnection.ConnectedPoint2.transform.position) <= 45)
		{
			IsSolved = true;
			if(OnSolvedChanged != null)
				OnSolvedChanged();
		}
	}
	
	float PreviousClickAngle;
}
