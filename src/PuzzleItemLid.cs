/*
 * A lid built on the rotating puzzle base that plays a clip halfway open and solves at OpenAngle.
 * UpdateVelocity lets the finger drive the lid directly only inside an angle window, and otherwise
 * pushes it along the swipe direction at Acceleration.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Lid")]
public class PuzzleItemLid : PuzzleItemRotateBase
{
	public float OpenAngle = 105.0f;
	public float OpenTolerance = 0.5f;
	public float Acceleration = 10.0f;
	public AudioClip CrossHalfWayClip = null;
	public bool ForceSaveLocalTransform = false;
	
	public class PuzzleItemLidSaveData : PuzzleItemRotateBase.PuzzleItemRotateSaveData
	{
	}	

	// Update is called once per frame
	public override void Update ()
	{
        // With OpenAngle 105 the half mark is 52.5: an angle of 50 before the base update and 53
        // after plays the clip; closing past it does not.
        float lastAngle = Mathf.Abs(TargetAngle);
        base.Update();

        // CrossHalfWayClip plays as the lid opens past half of OpenAngle; at OpenAngle it is solved, once.
        if (CrossHalfWayClip != null && audio != null && lastAngle < OpenAngle * 0.5f && Mathf.Abs(TargetAngle) >= OpenAngle * 0.5f)
        {
            audio.PlayOneShot(CrossHalfWayClip);
        }
        if (!IsSolved && Mathf.Abs(TargetAngle) >= OpenAngle)
        {
            Solved = true; ItemSolved();
        }
	}

	protected override void UpdateVelocity ()
	{
		// The window tests the saved x angle modulo 180. With OpenTolerance 0.5, 100 or -100 falls
		// in (89.5, 179.5) and follows the finger, while 30 uses Acceleration.
		if (Mathf.Abs(ReferenceToSave.RestorePosition.x) % 180 > 90 - OpenTolerance && Mathf.Abs(ReferenceToSave.RestorePosition.x) % 180 < 180 - OpenTolerance)
        {
            Velocity = new Vector3(-FingerSwipe.normalized.z, 0.0f, FingerSwipe.normalized.x) * FingerSwipe.magnitude;
		}
		else
		{
            Velocity = new Vector3(-SwipeDir.z, 0.0f, SwipeDir.x) * Acceleration;
		}
	}

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemLidSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        PuzzleItemLidSaveData saveData = (PuzzleItemLidSaveData)baseData;
        base.SaveData(baseData);

    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        PuzzleItemLidSaveData saveData = (PuzzleItemLidSaveData)baseData;
        base.LoadData(baseData, version);
    }
}
