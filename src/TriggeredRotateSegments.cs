using UnityEngine;
using System.Xml.Serialization;

[AddComponentMenu("BoxGame/Puzzle Items/Triggered Rotate Segments")]
public class TriggeredRotateSegments : PuzzleItemBase
{
    public class TriggeredRotateSegmentSaveData : PuzzleItemBase.PuzzleItemSaveData
    {
        public int CurrentTargetSegment;
    }

    //Settings
    public int NumSegments;
    public int InitialSegment;
    public int SolvedSegment;
    public int RotateDirection;
    public float LerpSpeed;
    public AudioClip RotateClip;

    float CurrentAngle;
    int CurrentTargetSegment;

    protected override void Start()
    {
        base.Start();

        // Each step is 360 / NumSegments degrees; e.g. 7 gives 51.43 degrees per step.
        RotateToAngle(InitialSegment * (360f / NumSegments));
        CurrentTargetSegment = InitialSegment;
    }

    private void RotateToAngle(float angle)
    {
        // Transform.Rotate is relative, so it turns by the change from the current angle.
        properties.transform.Rotate(Vector3.up, angle - CurrentAngle);
        CurrentAngle = angle;
    }

    public void TriggerRotation()
    {
        // RotateDirection's sign and size set the step, wrapped into 0..NumSegments-1; physics is
        // off while turning and comes back once the turn settles.
        CurrentTargetSegment = ((CurrentTargetSegment + RotateDirection) % NumSegments + NumSegments) % NumSegments;

        properties.rigidbody.isKinematic = true;
        properties.collider.enabled = false;

        RotateClip.Play(properties.transform.position);
    }

    void Update()
    {
        float target = CurrentTargetSegment * (360f / NumSegments);

        // Wraps the target into 0..360; e.g. segment -2 of 4 gives -180 and becomes 180.
        while (target < 0)
            target += 360;

        while (target > 360)
            target -= 360;

        // Within 0.01 degrees counts as arrived: physics is restored and the first arrival at the
        // solved segment solves it.
        if (Mathf.Abs(Mathf.DeltaAngle(CurrentAngle, target)) > 0.01f)
        {
            float nextAngle = Mathf.LerpAngle(CurrentAngle, target, LerpSpeed * Time.deltaTime);

            RotateToAngle(nextAngle);
        }
        else
        {
            if (!properties.collider.enabled)
                properties.collider.enabled = true;

            if (properties.rigidbody.isKinematic)
                properties.rigidbody.isKinematic = false;

            if(CurrentTargetSegment == SolvedSegment && !Solved)
            {
                Solved = true; ItemSolved();
            }
        }
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new TriggeredRotateSegmentSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        TriggeredRotateSegmentSaveData customData = baseData as TriggeredRotateSegmentSaveData;

        base.SaveData(baseData);

        customData.CurrentTargetSegment = CurrentTargetSegment;
    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        TriggeredRotateSegmentSaveData customData = baseData as TriggeredRotateSegmentSaveData;
        base.LoadData(baseData, version);

        // Only the target is restored; Update then turns toward it.
        CurrentTargetSegment = customData.CurrentTargetSegment;
    }
}
