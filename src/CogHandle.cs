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
			// A null touch yields 0, so only a live touch whose normal turned with the handle drives
			// the entries. An exception is logged.
			if(!Mathf.Approximately(Touch == null
				? 0f
				: Vector3.Angle(PreviousTouchNormal, TouchNormal), 0f))
			{
				foreach(ICogDriven driven in DrivenObjects)
					driven.ParentRotated(NumTeeth);
				return;
			}
		}
		catch(System.Exception e)
		{
			Debug.LogException(e);
		}
	}
}
