/*
 * Solves an unscrew puzzle once the turned angle lands near UnscrewAngle in either direction, then
 * stops the spin.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Unscrew")]
public class PuzzleItemUnscrew : PuzzleItemRotateBase 
{
	public float UnscrewAngle;
	public float Tolerance;
	
	public override void Update()
	{
		base.Update();
		UpdateFromVelocity();
	}
	
	protected override void UpdateVelocity()
	{
		if(!IsSolved)
		{
			// Tolerance is the full width of the window: UnscrewAngle 720 with Tolerance 10
			// accepts angles strictly between 715 and 725, or strictly between -725 and -715.
			float halfTol = Tolerance/2;
			bool Solv1 	= TargetAngle < -UnscrewAngle + halfTol && TargetAngle > -UnscrewAngle - halfTol;
			bool Solv2 	= TargetAngle < UnscrewAngle  + halfTol && TargetAngle > UnscrewAngle  - halfTol;
			
			if(Solv1 || Solv2)
			{
				Solved = true; ItemSolved();
				CurrAngularVel.y = 0.0f;
			}
		}
	}
}
