using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoxGame/Cogs/Cog Handle")]
public class CogHandle : PuzzleItemRotateBase
{
	public List<ICogDriven> DrivenObjects = new List<ICogDriven>();
	public int NumTeeth = 8;
	
	//click clips
	public List<AudioClip> RotateClicks = new List<AudioClip>();
	
	public override void Update ()
	{
		base.Update();
		
		try
		{
			// A null touch yields -1, so only a live touch whose normal has not changed drives the
			// first entry. Any exception, including an empty list, is swallowed.
			if(Mathf.Approximately(Touch == null
				? -1f
				: Mathf.Acos(Vector3.Dot(PreviousTouchNormal, TouchNormal)), 0f))
			{
				DrivenObjects[0].ParentRotated(NumTeeth);
				return;
			}
		}
		catch(System.Exception e)
		{
		}
	}
}
