using UnityEngine;

[RequireComponent(typeof(TouchInterface))]
public class EpiGlobeSlider : MonoBehaviour
{
	public EpiGlobePoint InitialPoint1;
	public EpiGlobePoint InitialPoint2;
	EpiGlobePoint Point1;
	EpiGlobePoint Point2;

    //the speed it will move when it
    //auto-adjusts to a specific point on a path
    public float MaxSliderVelocity;
    public float AutoMoveVelocity;
    public float TransitionDistSq;
	
	TouchInterface TouchInt;
	
	bool DoingAutoMove = false;
	
	public AudioClip SlideLoop;
	public float VelocityForMaxAudio;
	
	AudioSource SlideSource;
	Vector3 PreviousPosition;
	
	public delegate void SwitchedToPathDelegate(EpiGlobePoint startPoint, EpiGlobePoint endPoint);
	public delegate void PathProgressDelegate(EpiGlobePoint startPoint, EpiGlobePoint endPoint, float progress);
	public delegate void SliderFinishedAutomoveDelegate();
	
	public event SwitchedToPathDelegate OnSwitchedToPath;
	public event PathProgressDelegate OnPathProgress;
	public event SliderFinishedAutomoveDelegate OnFinishedAutomove;
	
	
	// Use this for initialization
	public void Start ()
	{
    	//initial and init always start at the same place
        Point1 = InitialPoint1;
        Point2 = InitialPoint2;
		
		TouchInt = GetComponent<TouchInterface>();
		
		//set up collider on nearest gear
		EpiGlobeGlobe nearestGlobe = FindNearestGlobe();
		if(nearestGlobe != null)
		{
			Collider coll = nearestGlobe.gameObject.GetComponent<Collider>();
			
			if(coll == null)
				Debug.LogWarning("No collider on globe " + nearestGlobe.name, nearestGlobe.gameObject);
			else
				TouchInt.ChangeCollider(coll);
		}
		
		
		//set up source
		SlideSource = Misc.CreateAudioSource(gameObject, SlideLoop, true, false);
	}
	
	public void Update()
	{
		//if autoMove, then do that instead
		if(DoingAutoMove)
		{
			//failsafe: if autoadjusting, and we come to a new point before reaching the old point (due to skipping the transition distance), brieftly re-set the point (without updating the path)
			//(check that distance to point1 is larger than distance bw points1 and 2)
			if(Vector3.SqrMagnitude(Point2.transform.position - Point1.transform.position) < Vector3.SqrMagnitude(Point2.transform.position - transform.position) && Vector3.SqrMagnitude(Point1.transform.position - Point2.transform.position) < Vector3.SqrMagnitude(Point1.transform.position - transform.position))
			{
				EpiGlobePoint temp = Point2;
				Point2 = Point1;
				Point1 = temp;
			}

			
			//rotate onto target path
			//adjust transform
			//event for finished adjustment
			//also check to see if we're close enough to reconnect to a new transition point
			
			Vector3 dest = Vector3.MoveTowards(transform.position, Point2.transform.position, AutoMoveVelocity * Time.deltaTime);
			
			float d1 = Vector3.SqrMagnitude(Point1.transform.position - Point2.transform.position);
			float d2 = Vector3.SqrMagnitude(Point2.transform.position - transform.position);
			
			transform.position = dest;
			
			// Pauses the editor if the slider ends up well outside the segment. Both values are
			// squared distances.
			if(d2 > d1 + 1)
			{
				Debug.LogWarning("OOPS - distances: A: " + d1 + ", T: " + d2);
				Debug.Break();
			}
			
			// Squared-distance test against 1.5 times TransitionDistSq. Arrival switches the path
			// before the move ends.
			if(Vector3.SqrMagnitude(dest - Point2.transform.position) <= TransitionDistSq*1.5f)
			{
				FindNewPath(Point2);
				UpdatePathProgressDelegate();
				DoingAutoMove = false;
				
				if(SlideSource.isPlaying)
					SlideSource.Stop();
				
				if(OnFinishedAutomove != null)
					OnFinishedAutomove();
			}
		}
	}
	
	private void UpdatePathProgressDelegate()
	{
		if(OnPathProgress != null)
			OnPathProgress(Point1, Point2, Vector3.Distance(transform.position, Point1.transform.position) / Vector3.Distance(Point1.transform.position, Point2.transform.position));
	}
	
	//going to replace the other point with the point passed in here, and create a path from the fixed point
	private void FindNewPath(EpiGlobePoint fixedPoint)
	{
		// The slider stays on fixedPoint. The other point becomes the start of a new chain.
		EpiGlobePoint newPoint = fixedPoint == Point1 ? Point2 : Point1;
		
		transform.position = fixedPoint.transform.position;
		
		// The links of earlier paths are cleared. Then each step links one more point that had no
		// link, and points already linked are skipped, so the walk ends after at most as many steps
		// as there are points.
		foreach(EpiGlobePoint point in FindObjectsOfType(typeof(EpiGlobePoint)))
			point.PathToStart = null;
		Point2 = fixedPoint;
			
		EpiGlobePoint currentPoint = newPoint;
		
		while(currentPoint != null)
		{
			EpiGlobePoint nextPoint = null;
			
			foreach(var a in currentPoint.Connections)
			{
				if(Mathf.Approximately(Vector3.Distance(currentPoint.transform.position, a.transform.position), 0f) && a != fixedPoint)
					Debug.LogWarning("Hmmmm this point is placed on top of another one!", a.gameObject);
				
				//we need to reduce the search space because it wil find links back to the start frequently
				if(a == fixedPoint || a.PathToStart != null)
					continue;
				
				nextPoint = a;
				break;
			}
			
			if(nextPoint == null)
			{
				Debug.LogWarning("Didn't select any start paths!");
				currentPoint = null;
			}
			else
			{
				nextPoint.PathToStart = currentPoint;
				
				currentPoint = nextPoint;
			}
		}
		
		if(OnSwitchedToPath != null)
			OnSwitchedToPath(Point1, Point2);
		
		UpdatePathProgressDelegate();
    }
    
    public void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		if(SlideLoop != null)
		{
			// The loop restarts silently from the beginning on each touch.
			SlideSource.volume = 0f;
			SlideSource.Stop();
			SlideSource.Play();
			PreviousPosition = transform.position;
		}
	}
	
	public void TouchMove(ControlManagerBase.TouchInfo touch)
	{
		FindNearestGlobe().SliderFollowing();
		
		// The slider follows the finger along its path, at most MaxSliderVelocity a frame. Resting
		// on Point2, it first sets off along the connection that leads the way the finger points.
		Plane plane = new Plane(-Camera.main.transform.forward, transform.position);
		float enter;
		if(!DoingAutoMove && plane.Raycast(touch.TouchRay, out enter))
		{
			Vector3 finger = touch.TouchRay.GetPoint(enter);
			if(transform.position == Point2.transform.position)
				SetOffTowards(finger);
			
			Vector3 path = Point2.transform.position - Point1.transform.position;
			float along = Mathf.Clamp(Vector3.Dot(finger - Point1.transform.position, path.normalized), 0f, path.magnitude);
			transform.position = Vector3.MoveTowards(transform.position, Point1.transform.position + path.normalized * along, MaxSliderVelocity);
		}
		
		//update path progress
		UpdatePathProgressDelegate();
		
		//play sound, as loud as the slider moved since the last touch move
		if(SlideSource.isPlaying)
			SlideSource.volume = (Vector3.Distance(PreviousPosition, transform.position)/Time.deltaTime).InverseLerp(0f, VelocityForMaxAudio);
		PreviousPosition = transform.position;
		
		// Auto-move starts once the slider is at or below the height of either point.
		if(transform.position.y <= Point1.transform.position.y || transform.position.y <= Point2.transform.position.y)
			DoingAutoMove = true;
	}
	
	void SetOffTowards(Vector3 finger)
	{
		EpiGlobePoint best = null;
		float bestDot = 0.5f;
		foreach(var a in Point2.Connections)
		{
			float dot = Vector3.Dot((a.transform.position - transform.position).normalized, (finger - transform.position).normalized);
			if(dot > bestDot)
			{
				best = a;
				bestDot = dot;
			}
		}
		
		if(best == null)
			return;
		Point1 = Point2;
		Point2 = best;
		
		if(OnSwitchedToPath != null)
			OnSwitchedToPath(Point1, Point2);
	}
	
	public void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
		//play sound
		if(SlideSource.isPlaying)
			SlideSource.Stop();
	}
	
	/// <summary>
	/// The globe whose centre is closest to the slider, or null when there is none.
	/// </summary>
	EpiGlobeGlobe FindNearestGlobe()
	{
		EpiGlobeGlobe nearest = null;
		foreach(EpiGlobeGlobe globe in FindObjectsOfType(typeof(EpiGlobeGlobe)))
			if(nearest == null || Vector3.SqrMagnitude(globe.transform.position - transform.position) < Vector3.SqrMagnitude(nearest.transform.position - transform.position))
				nearest = globe;
		return nearest;
	}
	
	public void ReturnToStart()
	{
		// The initial points go in swapped, so the slider sits on InitialPoint1 as the target.
		Point2 = InitialPoint1;
		Point1 = InitialPoint2;
		
		transform.position = Point2.transform.position;
		
		if(OnSwitchedToPath != null)
			OnSwitchedToPath(Point1, Point2);
		
		UpdatePathProgressDelegate();
	}
}
