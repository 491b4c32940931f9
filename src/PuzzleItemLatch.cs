using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Latch")]
public class PuzzleItemLatch : PuzzleItemRotateBase
{
    public float MaxAngle = 90;
	public float Damping = 1.0f;
	public float GravityScale = 5.0f;
	public Transform CenterOfMass = null;
	
	// Update is called once per frame
	public override void Update ()
	{
        base.Update ();
        
	}
        
	protected override void UpdateVelocity ()
	{
        // The reverse of the door: the finger drives the latch only while InitialMove is false.
        if (!InitialMove)
        {
        	Velocity = Vector3.Lerp(Velocity, new Vector3(-FingerSwipe.normalized.z, 0.0f, FingerSwipe.normalized.x) * FingerSwipe.magnitude, Damping * Time.deltaTime);
        }
        else
        {
            Velocity = Vector3.zero;
        }

		ApplyGravity();
	}
	
	private void ApplyGravity()
	{
		Vector3 GravLine = CenterOfMass.position - transform.position;
		// The weight at CenterOfMass swings the latch about its axis to hang below the pivot,
		// pulling hardest when level with it.
		Vector3 ForceDir = Vector3.Cross(GravLine.normalized, Vector3.up);
		Vector3 GravForce = Vector3.Project(Vector3.down, GravLine.normalized);
		if(ForceDir.magnitude > 0)
		{
			GravForce = ForceDir;
		}
		
		// Gravity is always added, scaled by 75 × GravityScale, which is 375 per second at the
		// default with the weight level. CenterOfMass must be set.
		Velocity += GravForce * Time.deltaTime * 75 * GravityScale;
	}
}
