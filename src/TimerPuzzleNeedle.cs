using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Timer Puzzle Needle")]
public class TimerPuzzleNeedle : MonoBehaviour
{
	public float FullDeflectionAngle = 30f;
	
	float FullTime = 0f;

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Shows the time left as a fraction of the longest time this needle has been given, which is
	/// the time limit of a full timer.
	/// </summary>
	public void DoTick (float timeRemaining)
	{
		FullTime = Mathf.Max(FullTime, timeRemaining);
		SetDeflection(FullTime > 0f ? timeRemaining / FullTime : 0f);
	}
	
	/// <summary>
	/// def 1 turns local Y to FullDeflectionAngle. With the default of 30, 0.5 gives 15.
	/// </summary>
	public void SetDeflection (float def)
	{
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, def * FullDeflectionAngle, transform.localEulerAngles.z);
	}
}
