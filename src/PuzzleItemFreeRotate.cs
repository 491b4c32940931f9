using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Free Rotate")]
public class PuzzleItemFreeRotate : PuzzleItemRotateBase
{
	public float Damping = 1.0f;
	public bool Gravity = false;
	public Transform Com;
	public float GravScale = 5;

	protected override void UpdateVelocity ()
	{
		Velocity = Vector3.Lerp(Velocity, new Vector3(-FingerSwipe.normalized.z, 0.0f, FingerSwipe.normalized.x) * FingerSwipe.magnitude, Damping * Time.deltaTime);
		
		if(Gravity)
		{
			Vector3 GravLine = Com.position - transform.position;
			Vector3 ForceDir = Vector3.Cross(GravLine.normalized, Vector3.up);
			Vector3 GravForce = Vector3.Project(Vector3.down, GravLine.normalized);
			// The weight at Com turns the item down about its axis, hardest when level with the
			// pivot. If it is straight above or below, the cross product is zero and the radial
			// projection is used.
			if(ForceDir.magnitude > 0)
			{
				GravForce = ForceDir;
			}
			// Gravity is scaled by 25 × GravScale. With the default of 5 that is 125 per second.
			Velocity += GravForce * Time.deltaTime * 25 * GravScale;
		}
	}
}
