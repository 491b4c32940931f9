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
