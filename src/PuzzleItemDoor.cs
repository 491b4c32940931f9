using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Door")]
public class PuzzleItemDoor : PuzzleItemRotateBase
{
    public float OpenAngle = 90;
    public float MaxAngle = 110;
	public float Damping = 1.0f;
	public bool RequireReleaseToSolve = false;
	
	// Update is called once per frame
	public override void Update ()
	{
		
        base.Update ();
		
        // The door stops at MaxAngle either way, and counts as solved once opened to OpenAngle
        // (with RequireReleaseToSolve, once the finger has let go there).
        if (Mathf.Abs(TargetAngle) > MaxAngle)
        {
            TargetAngle = Mathf.Clamp(TargetAngle, -MaxAngle, MaxAngle);
            Velocity = Vector3.zero;
            ApplyRotation();
        }
        if (!IsSolved && Mathf.Abs(TargetAngle) >= OpenAngle && (!RequireReleaseToSolve || Touch == null))
        {
            Solved = true; ItemSolved();
        }
	}
	
	protected override void UpdateVelocity ()
	{
        // The door follows the finger only while InitialMove is set. The swipe (x,z) becomes
        // rotation about (-z,0,x), eased by Damping.
        if (InitialMove)
        {
    		Velocity = Vector3.Lerp(Velocity, new Vector3(-FingerSwipe.normalized.z, 0.0f, FingerSwipe.normalized.x) * FingerSwipe.magnitude, Damping * Time.deltaTime);
        }
        else
        {
		    Velocity = Vector3.zero;
        }
	}
}
