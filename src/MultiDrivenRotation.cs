/*
 * Each frame, adds each driver's change in total rotation since the previous frame, scaled by its
 * RotationMult, onto one local Euler axis of this object. This lets several rotating items turn
 * one object together.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoxGame/Misc/Multi Driven Rotation")]
public class MultiDrivenRotation : MonoBehaviour
{
	public List<Driver> Drivers;
	
	[System.Serializable]
	public class Driver
	{
		public PuzzleItemRotateBase DriverObject;
		public Axis DriverRotateAxis;
		public Axis DrivenRotateAxis;
		public float RotationMult;
		
		[HideInInspector]
		public float PreviousTotalRot;
	}
	
	public enum Axis
	{
		X,
		Y,
		Z
	}
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{		
		// Every driver is applied before any previous total is updated. Two entries for the same
		// driver each keep their own previous total, so both add the change.
		for(int i=0; i<Drivers.Count; i++)
		{
			switch(Drivers[i].DrivenRotateAxis)
			{
				case Axis.X:
					// For example, a driver whose total goes from 30 to 40, with RotationMult 0.5,
					// adds 5 degrees.
					transform.localEulerAngles = new Vector3(transform.localEulerAngles.x + ((Drivers[i].DriverObject.TotalRotation()[(int)Drivers[i].DriverRotateAxis] - Drivers[i].PreviousTotalRot) * Drivers[i].RotationMult), transform.localEulerAngles.y, transform.localEulerAngles.z);
					break;
				
				case Axis.Y:
					transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + ((Drivers[i].DriverObject.TotalRotation()[(int)Drivers[i].DriverRotateAxis] - Drivers[i].PreviousTotalRot) * Drivers[i].RotationMult), transform.localEulerAngles.z);
					break;
				
				case Axis.Z:
					transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z + ((Drivers[i].DriverObject.TotalRotation()[(int)Drivers[i].DriverRotateAxis] - Drivers[i].PreviousTotalRot) * Drivers[i].RotationMult));
					break;
			}
		}
		
		
		for(int i=0; i<Drivers.Count; i++)
		{
			Drivers[i].PreviousTotalRot = Drivers[i].DriverObject.TotalRotation()[(int)Drivers[i].DriverRotateAxis];
		}
	}
}
