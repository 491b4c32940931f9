/*
 * Moves a slider along the edges of a rotating maze. The edge from CurrentPoint1 to CurrentPoint2
 * is a straight line, or an arc about MazeCenter when both ends are about the same distance from
 * it. CurrentDist holds the slider's place on the edge: a drag changes it, and Align turns it into
 * a position. When the slider is at an end, the next edge is picked from that corner's fixed links
 * and its dynamic link. Reaching SolutionPoint plays SuccessAnim and raises OnHitSolution. Corners
 * are saved by name, and the owner supplies GetCornerFromName to find them again.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(TouchInterface))]
public class EpiRotateMazeSlider : SaveableComponent
{
	public EpiRotateMazeCorner CurrentPoint1;
	public EpiRotateMazeCorner CurrentPoint2;
	
	public float MaxVel;
	
	public AudioClip SlidingClip;
	public List<AudioClip> HitEndClip;
	
	public EpiRotateMazeCorner SolutionPoint;
	public Transform MazeCenter;
	public string SuccessAnim;
	
	/// <summary>
	/// The distance travelled from CurrentPoint1 along the current edge, kept between 0 and
	/// PathLength by Align.
	/// </summary>
	float CurrentDist;
	AudioSource SlideSource;
	
	bool CurrentPathIsCurved;
	float CurvedPathRadius;
	/// <summary>
	/// The height of the slider above its edge along PlaneNormal, fixed at Start from where the
	/// slider was placed.
	/// </summary>
	float VertOffset;
	Vector3 PlaneNormal;
	
	public delegate EpiRotateMazeCorner GetCornerFromNameDelegate(string name);
	/// <summary>
	/// This must be set before LoadData runs, because LoadData calls it for both saved corner
	/// names.
	/// </summary>
	public GetCornerFromNameDelegate GetCornerFromName;
	
	public delegate void SliderHitSolutionDelegate(object sender, System.EventArgs args);
	public event SliderHitSolutionDelegate OnHitSolution;
	
	void Awake ()
	{
		// Start needs PlaneNormal to measure VertOffset, so it is computed in Awake, which runs
		// first.
		CalculatePlaneNormal();
	}
	
	void Start ()
	{
		SlideSource = Misc.CreateAudioSource(gameObject, SlidingClip, true, false);
		VertOffset = Vector3.Dot(transform.position - CurrentPoint1.transform.position, PlaneNormal);
		UpdatePathShape();
		Align();
	}
	
	void OnDisable ()
	{
		if(SlideSource != null)
			SlideSource.Stop();
	}
	
	void LateUpdate ()
	{
		// The corners can move as the maze turns, so the slider is placed again from their current
		// positions after each frame's updates.
		Align();
	}
	
	public void SetFromLoad(float dist)
	{
		CurrentDist = dist;
		Align();
	}
	
	float PathLength()
	{
		if(CurrentPathIsCurved)
			return Vector3.Angle(CurrentPoint1.transform.position - MazeCenter.position, CurrentPoint2.transform.position - MazeCenter.position) * Mathf.Deg2Rad * CurvedPathRadius;
		return Vector3.Distance(CurrentPoint1.transform.position, CurrentPoint2.transform.position);
	}
	
	Vector3 PointOnPath(float dist)
	{
		// A zero-length edge maps every distance to its first corner and avoids dividing by zero.
		float t = PathLength() > 0f ? Mathf.Clamp01(dist / PathLength()) : 0f;
		if(!CurrentPathIsCurved)
			return Vector3.Lerp(CurrentPoint1.transform.position, CurrentPoint2.transform.position, t);
		
		Vector3 from = CurrentPoint1.transform.position - MazeCenter.position;
		Vector3 to = CurrentPoint2.transform.position - MazeCenter.position;
		// Vector3.Angle has no sign, so the sign of the cross product picks the way round
		// PlaneNormal that turns from CurrentPoint1 towards CurrentPoint2.
		float sign = Mathf.Sign(Vector3.Dot(Vector3.Cross(from, to), PlaneNormal));
		return MazeCenter.position + Quaternion.AngleAxis(sign * Vector3.Angle(from, to) * t, PlaneNormal) * from.normalized * CurvedPathRadius;
	}
	
	/// <summary>
	/// Places the slider CurrentDist along its path, VertOffset above it.
	/// </summary>
	void Align ()
	{
		CurrentDist = Mathf.Clamp(CurrentDist, 0f, PathLength());
		transform.position = PointOnPath(CurrentDist) + PlaneNormal * VertOffset;
	}
	
	/// <summary>
	/// The maze lies in the plane across MazeCenter's up axis.
	/// </summary>
	void CalculatePlaneNormal ()
	{
		PlaneNormal = MazeCenter.up;
	}
	
	/// <summary>
	/// A path whose ends keep the same distance from MazeCenter runs round the centre.
	/// </summary>
	void UpdatePathShape ()
	{
		// End distances from the centre that differ by less than 0.03 count as equal. An angle of
		// at most 1 degree keeps nearly coincident ends straight.
		CurrentPathIsCurved = Mathf.Abs((CurrentPoint1.transform.position - MazeCenter.position).magnitude - (CurrentPoint2.transform.position - MazeCenter.position).magnitude) < 0.03f
			&& Vector3.Angle(CurrentPoint1.transform.position - MazeCenter.position, CurrentPoint2.transform.position - MazeCenter.position) > 1f;
		// The radius is taken from CurrentPoint1, and it is only read when the edge is curved.
		CurvedPathRadius = (CurrentPoint1.transform.position - MazeCenter.position).magnitude;
	}
	
	void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		if(!enabled)
			return;
		// Volume starts at zero; TouchMove raises it from the slide speed.
		SlideSource.volume = 0f;
		SlideSource.Play();
	}
	
	void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
		SlideSource.Stop();
	}
	
	/// <summary>
	/// The slider follows the finger along its path at up to MaxVel; at a corner it turns onto
	/// the path nearest the finger's direction.
	/// </summary>
	void TouchMove(ControlManagerBase.TouchInfo touch)
	{
		if(!enabled)
			return;
		float dist;
		if(!new Plane(PlaneNormal, transform.position).Raycast(touch.TouchRay, out dist))
			return;
		Vector3 touchPoint = touch.TouchRay.GetPoint(dist);
		Vector3 slidePoint = PointOnPath(CurrentDist);
		
		// The tangent is sampled 0.01 either side of the slider. At an end, PointOnPath clamps one
		// sample to that end, and the direction along the edge still comes out right.
		Vector3 tangent = (PointOnPath(CurrentDist + 0.01f) - PointOnPath(CurrentDist - 0.01f)).normalized;
		// The finger's offset from the slider, projected on the tangent, is how far the finger
		// wants the slider to move. The raycast plane passes through the slider, so both points
		// lie in it.
		float wanted = Vector3.Dot(touchPoint - (slidePoint + PlaneNormal * VertOffset), tangent);
		// The step is limited to MaxVel per second. With MaxVel 0.5 and a 0.02 s frame, the slider
		// moves at most 0.01 in that frame.
		float step = Mathf.Clamp(wanted, -MaxVel * Time.deltaTime, MaxVel * Time.deltaTime);
		float before = CurrentDist;
		CurrentDist = Mathf.Clamp(CurrentDist + step, 0f, PathLength());
		Align();
		
		if(MaxVel > 0f && Time.deltaTime > 0f)
			SlideSource.volume = Mathf.Abs(CurrentDist - before) / (MaxVel * Time.deltaTime);
		
		// Only a move that brings the slider to an end hits it.
		bool atStart = CurrentDist <= 0f, atEnd = CurrentDist >= PathLength();
		// Requiring a change from before keeps the clip and the solution check from repeating
		// while the finger keeps pushing against an end.
		if(CurrentDist != before && (atStart || atEnd))
		{
			if(HitEndClip.Count > 0)
				AudioSource.PlayClipAtPoint(HitEndClip[Random.Range(0, HitEndClip.Count)], transform.position);
			// At distance 0 the corner reached is CurrentPoint1; otherwise it is CurrentPoint2.
			if((atStart ? CurrentPoint1 : CurrentPoint2) == SolutionPoint)
			{
				if(animation != null && !string.IsNullOrEmpty(SuccessAnim))
					animation.Play(SuccessAnim);
				if(OnHitSolution != null)
					OnHitSolution(this, System.EventArgs.Empty);
			}
		}
		// This runs even when the slider did not move, so a slider resting at an end turns onto a
		// new edge once the finger points along one.
		if(atStart || atEnd)
			CalculateNewCorners(touchPoint, transform.position);
	}
	
	/// <summary>
	/// From the corner the slider sits on, or the open corner linked to it, takes the fixed path
	/// that leads most nearly the way the finger points.
	/// </summary>
	void CalculateNewCorners(Vector3 touchPoint, Vector3 slidePoint)
	{
		EpiRotateMazeCorner corner = CurrentDist <= 0f ? CurrentPoint1 : CurrentPoint2;
		// The edge's other corner is excluded as an end, so the slider does not turn straight back
		// the way it came.
		EpiRotateMazeCorner previous = CurrentDist <= 0f ? CurrentPoint2 : CurrentPoint1;
		Vector3 wanted = (touchPoint - slidePoint).normalized;
		
		EpiRotateMazeCorner bestStart = null, bestEnd = null;
		// Only edges within 60 degrees of the finger's direction, a dot product above 0.5, are
		// taken.
		float bestDot = 0.5f;
		// Starting from the dynamic link lets the slider cross where two open corners of different
		// sections meet.
		foreach(EpiRotateMazeCorner start in new EpiRotateMazeCorner[] { corner, corner.DynamicLink })
		{
			if(start == null)
				continue;
			foreach(EpiRotateMazeCorner end in start.FixedConnections)
			{
				Vector3 dir = (end.transform.position - start.transform.position).normalized;
				if(end != previous && Vector3.Dot(dir, wanted) > bestDot)
				{
					bestDot = Vector3.Dot(dir, wanted);
					bestStart = start;
					bestEnd = end;
				}
			}
		}
		if(bestStart == null)
			return;
		
		CurrentPoint1 = bestStart;
		CurrentPoint2 = bestEnd;
		// The new edge begins at bestStart, so the distance restarts at 0.
		CurrentDist = 0f;
		UpdatePathShape();
		Align();
	}
	
	protected override ComponentSaveBase CreateSaveData()
	{
		return new RotateMazeSliderSaveData();
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
		RotateMazeSliderSaveData data = (RotateMazeSliderSaveData)baseData;
		data.CurrentDist = CurrentDist;
		data.CurrentPathIsCurved = CurrentPathIsCurved;
		data.CurvedPathRadius = CurvedPathRadius;
		data.CurrentPoint1 = CurrentPoint1.name;
		data.CurrentPoint2 = CurrentPoint2.name;
		data.Enabled = enabled;
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
		RotateMazeSliderSaveData data = (RotateMazeSliderSaveData)baseData;
		CurrentPoint1 = GetCornerFromName(data.CurrentPoint1);
		CurrentPoint2 = GetCornerFromName(data.CurrentPoint2);
		// Path shape is restored from the save rather than recomputed. VertOffset keeps its value
		// from Start.
		CurrentPathIsCurved = data.CurrentPathIsCurved;
		CurvedPathRadius = data.CurvedPathRadius;
		enabled = data.Enabled;
		SetFromLoad(data.CurrentDist);
	}
	
	public class RotateMazeSliderSaveData : ComponentSaveBase
	{
		public float CurrentDist;
		public bool CurrentPathIsCurved;
		public float CurvedPathRadius;
		public string CurrentPoint1;
		public string CurrentPoint2;
		public bool Enabled;
	}
}
