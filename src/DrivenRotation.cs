/*
 * Each frame, copies one axis of a rotating puzzle item's total rotation, scaled by RotationMult,
 * onto one local Euler axis of this object. The other two axes keep their values.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Driven Rotation")]
public class DrivenRotation : MonoBehaviour
{
	public PuzzleItemRotateBase Driver;
	public float RotationMult = 1.0f;
	/// <summary>
	/// The driver axis is used as an index into the Vector3 from TotalRotation: X is 0, Y is 1, Z
	/// is 2.
	/// </summary>
	public Axis DriverRotateAxis;
	public Axis DrivenRotateAxis;
    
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
		switch(DrivenRotateAxis)
		{
		case Axis.X:
			// The angle is set outright, not added. A driver total of 90 with RotationMult 2 gives
			// 180 on every frame, whatever the earlier angle was.
			transform.localEulerAngles = new Vector3(Driver.TotalRotation()[(int)DriverRotateAxis] * RotationMult, transform.localEulerAngles.y, transform.localEulerAngles.z);
			break;
			
		case Axis.Y:
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, Driver.TotalRotation()[(int)DriverRotateAxis]  * RotationMult, transform.localEulerAngles.z);
			break;
			
		case Axis.Z:
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, Driver.TotalRotation()[(int)DriverRotateAxis] *RotationMult);
			break;
		}
	}
}
