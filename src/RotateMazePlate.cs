using System;
using UnityEngine;
using System.Collections.Generic;

public class RotateMazePlate : PuzzleItemRotateSegments
{
    public List<AudioClip> RotateClicks;

    /// <summary>
    /// The plate counts as solved once its maze is, which makes it settle on a segment.
    /// </summary>
    public void SetParentPuzzle(PuzzleItemRotateMaze puzzle)
    {
        puzzle.SolvedEventHandler += ParentPuzzleSolved;
    }

    void ParentPuzzleSolved(object sender, EventArgs args)
    {
        Solved = true;
    }

    public override void Update()
    {
        //Do base Stuff
        base.Update();

        //do click
        if (TargetAngle > SegmentAngle * CurrentMovingToSegment + Mathf.Abs(SegmentAngle) * 0.25f)
        {
            if (SegmentAngle > 0)
                CurrentMovingToSegment++;
            else
                CurrentMovingToSegment--;

            //Play Sound
            if (TurningTheDirectionAnimationWillBePlayed(CurrentMovingToSegment))
                properties.audio.PlayOneShot(RotateClicks[UnityEngine.Random.Range(0, RotateClicks.Count)]);
        }
        else if(TargetAngle < SegmentAngle * CurrentMovingToSegment - Mathf.Abs(SegmentAngle) * 0.25f)
        {
            if (SegmentAngle > 0)
                CurrentMovingToSegment--;
            else
                CurrentMovingToSegment++;

            //Play Sound
            if (TurningTheDirectionAnimationWillBePlayed(CurrentMovingToSegment))
                properties.audio.PlayOneShot(RotateClicks[UnityEngine.Random.Range(0, RotateClicks.Count)]);
        }

        // Once solved, while more than 1% of a segment off one, picks a segment to settle on: the
        // next one along the current velocity, flipping SegmentAngle's sign if travel opposes it,
        // then the nearest one within half a segment; the snap then turns the plate onto it.
        if (IsSolved)
        {
            if (Mathf.Abs(TargetAngle - SegmentAngle * CurrentMovingToSegment) > Mathf.Abs(SegmentAngle) / 100.0f)
            {
                if (Mathf.Approximately(0, CurrAngularVel.y))
                {
                    if (SegmentAngle > 0)
                        CurrentMovingToSegment++;
                    else
                        CurrentMovingToSegment--;
                }
                else if (Mathf.Sign(CurrAngularVel.y) != Mathf.Sign(SegmentAngle))
                {
                    SegmentAngle = -SegmentAngle;
                    
                    if (SegmentAngle > 0)
                        CurrentMovingToSegment++;
                    else
                        CurrentMovingToSegment--;
                }

                while (TargetAngle / SegmentAngle > CurrentMovingToSegment + 0.5f)
                    CurrentMovingToSegment++;

                while (TargetAngle / SegmentAngle < CurrentMovingToSegment - 0.5f)
                    CurrentMovingToSegment--;
            }
        }
    }
}
