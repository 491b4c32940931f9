/*
 * A key handle that solves when its angle comes within UnlockTolerance of UnlockAngle on either
 * side of zero, and stops spinning at that moment.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Turn Key")]
public class PuzzleItemTurnKey : PuzzleItemRotateBase 
{
	//settings
	public float UnlockAngle = 0;
	public float UnlockTolerance = 5;
	
	public override void Update()
	{
		base.Update();
		UpdateFromVelocity();
	}
	
	protected override void UpdateVelocity()
	{
		if(!IsSolved)
		{
			// With UnlockAngle 90 and tolerance 5, angles strictly between 85 and 95, or strictly
			// between -95 and -85, count; the bounds themselves do not.
			bool LeftSolved 	= (TargetAngle < (UnlockAngle + UnlockTolerance)) &&  (TargetAngle > (UnlockAngle - UnlockTolerance));
			bool RightSolved 	= (TargetAngle < (-UnlockAngle + UnlockTolerance)) &&  (TargetAngle > (-UnlockAngle - UnlockTolerance));
			
			if(LeftSolved || RightSolved)
			{
				CurrAngularVel.y = 0.0f;
				Solved = true; ItemSolved();
			}
		}
	}
}
