using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Driven Rotation Deflect")]
public class DrivenRotationDeflect : MonoBehaviour
{
	public Transform Driver;
	public Axis DriverRotateAxis;
	public Axis DrivenRotateAxis;
	public float DriverMaxDeflection;
	public float DriverDeflectionRange;
	public float DrivenDeflectionAngle;
	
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
		// The angle is wrapped into 0..360 before it is compared with the deflection range.
		float val = Driver.localEulerAngles[(int)DriverRotateAxis];
		while(val < 0f)
			val += 360f;
		while(val > 360f)
			val -= 360f;
		
		//is it the wrong side of the zero angle (past 270, approximately zero)
		bool offZero = Mathf.Abs(val - 0f) < DriverDeflectionRange;
		
		//we use the distance from zero to calculate rotation of the needle
		float valUsed = offZero ? val : DriverDeflectionRange-(val - DriverDeflectionRange); //0 at centre, DriverDeflectionRange at either end
		// Half the deflection range. A range of 30 gives 15.
		float zeroToMax = DriverDeflectionRange / 2f; //distance up to DriverMaxDeflection
		
		//lerp from zero to max rotation between zeroToMax
		float targetAngle = Mathf.Lerp(0f, DrivenDeflectionAngle, valUsed.InverseLerp(zeroToMax, 0f));
		
		// Only the chosen local axis is written. The other two keep their current values.
		switch (DrivenRotateAxis)
		{
		case Axis.X:
			transform.localEulerAngles = new Vector3(targetAngle, transform.localEulerAngles.y, transform.localEulerAngles.z);
			break;
			
		case Axis.Y:
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, targetAngle, transform.localEulerAngles.z);
			break;
			
		case Axis.Z:
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, targetAngle);
			break;
		}
	}
}
