using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(TouchInterface))]
public partial class EpiRotateMazeSlider : SaveableComponent
{
	public EpiRotateMazeCorner CurrentPoint1;
	public EpiRotateMazeCorner CurrentPoint2;
	
	public float MaxVel;
	
	public AudioClip SlidingClip;
	public List<AudioClip> HitEndClip;
	
	public EpiRotateMazeCorner SolutionPoint;
	public Transform MazeCenter;
	public string SuccessAnim;
	
	float CurrentDist;
	AudioSource SlideSource;
	
	bool CurrentPathIsCurved;
	float CurvedPathRadius;
	float VertOffset;
	
	/// <summary>
	/// Corners are saved as names. This delegate turns a name back into a corner.
	/// </summary>
	public delegate EpiRotateMazeCorner GetCornerFromNameDelegate(string name);
	public GetCornerFromNameDelegate GetCornerFromName;
	
	public event SliderHitSolutionDelegate OnHitSolution;
	
	void Awake ()
	{
	}
	
	void Start ()
	{
	}
	
	void OnDisable ()
	{
	}
	
	void LateUpdate ()
	{
	}
	
	public void SetFromLoad(float dist)
	{
	}
	
	void Align ()
	{
	}
	
	void CalculatePlaneNormal ()
	{
	}
	
	void TouchStart(ControlManagerBase.TouchInfo touch)
	{
	}
	
	void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
	}
	
	void TouchMove(ControlManagerBase.TouchInfo touch)
	{
	}
	
	void CalculateNewCorners(Vector3 touchPoint, Vector3 slidePoint)
	{
	}
	
	protected override void SaveData (SaveableComponent.ComponentSaveBase baseData)
	{
	}
	
	public override void LoadData (ComponentSaveBase baseData, int version)
	{
	}
	
	/// <summary>
	/// Points are stored by GameObject name, along with the distance along the current path and its
	/// curve.
	/// </summary>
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
