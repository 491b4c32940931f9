using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Driven Slider")]
public class DrivenSlider : MonoBehaviour
{
	public PuzzleItemNotchedSlider Driver;
	public bool NegateAxis;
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
		// This is the offset past the lowest point the slider has reached. One full unit maps to
		// 360 degrees, so 0.25 past that point gives 90.
		float val = (Driver.CurrentPos - Driver.MinPointReached) * 360f; //driver units are reversed, 0 is max, 1 is min. weird.
		// NegateAxis turns the drum the other way for the same slider motion.
		val = (NegateAxis) ? -val : val;
		
		switch(DrivenRotateAxis)
		{
		case Axis.X:
			transform.localEulerAngles = new Vector3(val, transform.localEulerAngles.y, transform.localEulerAngles.z);
			break;
			
		case Axis.Y:
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, val, transform.localEulerAngles.z);
			break;
			
		case Axis.Z:
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, val);
			break;
		}
	}
}
