using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves between CurrentPoint1 and CurrentPoint2; RotateMazePuzzle saves these by name and restores
/// them before calling SetFromLoad.
/// </summary>
[RequireComponent(typeof(TouchInterface))]
public class RotateMazeSlider : MonoBehaviour
{
    //settings
    public RotateMazeCornerPoint CurrentPoint1;
    public RotateMazeCornerPoint CurrentPoint2;
    public float MaxVel;
    public AudioClip SlidingClip;
    public List<AudioClip> HitEndClip;

    //internal
    float CurrentDist;
    PuzzleItemRotateMaze ParentPuzzle;
    AudioSource SlideSource;

    void Start()
    {
    }

    void OnDisable()
    {
    }

    void LateUpdate()
    {
    }

    public void SetFromLoad(float dist)
    {
    }

    public void SetParentPuzzle(PuzzleItemRotateMaze puzzle)
    {
    }

    void Align()
    {
    }

    void CalculatePlaneNormal()
    {
    }

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
    }

    void TouchEnd(ControlManagerBase.TouchInfo touch)
    {
    }

    void TouchMove(ControlManagerBase.TouchInfo touch)
    {
    }

    void CalculateNewCorners(Vector3 touchPoint, Vector3 slidePoint)
    {
    }
}
