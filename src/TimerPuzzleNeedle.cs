using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Timer Puzzle Needle")]
public class TimerPuzzleNeedle : MonoBehaviour
{
	public float FullDeflectionAngle = 30f;

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// def 1 turns local Y to FullDeflectionAngle. With the default of 30, 0.5 gives 15.
	/// </summary>
	public void SetDeflection (float def)
	{
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, def * FullDeflectionAngle, transform.localEulerAngles.z);
	}
}
