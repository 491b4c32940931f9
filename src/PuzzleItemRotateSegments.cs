using UnityEngine;

/// <summary>
/// A rotating puzzle item that rests only at whole segments of SegmentAngle: the finger turns it
/// freely, and once let go it turns on to the segment it is moving to.
/// </summary>
public abstract class PuzzleItemRotateSegments : PuzzleItemRotateBase
{
    public class PuzzleItemRotateSegmentsData : PuzzleItemRotateBase.PuzzleItemRotateSaveData
    {
        public int CurrentMovingToSegment;
        public float SegmentAngle;
    }

    //settings
    public float SegmentAngle = 90.0f;
    // How quickly a released item closes on its segment, per second.
    public float SnapSpeed = 5.0f;

    public int CurrentMovingToSegment = 0;
    int RestingSegment = 0;

    protected override void UpdateVelocity()
    {
        if (Touch != null)
            return;

        float target = SegmentAngle * CurrentMovingToSegment;
        if (Mathf.Abs(target - TargetAngle) < 0.01f)
        {
            TargetAngle = target;
            CurrAngularVel.y = 0.0f;
            RestingSegment = CurrentMovingToSegment;
            return;
        }

        CurrAngularVel.y = (target - TargetAngle) * SnapSpeed;
        TargetAngle += CurrAngularVel.y * Time.deltaTime;
    }

    // True when moving to the segment turns the item away from the segment it last rested at.
    protected bool TurningTheDirectionAnimationWillBePlayed(int segment)
    {
        return segment != RestingSegment;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemRotateSegmentsData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        PuzzleItemRotateSegmentsData saveData = (PuzzleItemRotateSegmentsData)baseData;
        base.SaveData(baseData);

        saveData.CurrentMovingToSegment = CurrentMovingToSegment;
        saveData.SegmentAngle = SegmentAngle;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        PuzzleItemRotateSegmentsData saveData = (PuzzleItemRotateSegmentsData)baseData;
        base.LoadData(baseData, version);

        CurrentMovingToSegment = saveData.CurrentMovingToSegment;
        RestingSegment = CurrentMovingToSegment;
        SegmentAngle = saveData.SegmentAngle;
    }
}
