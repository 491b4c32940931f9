using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves between CurrentPoint1 and CurrentPoint2; PuzzleItemRotateMaze saves these by name and restores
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
    public float CurrentDist;
    PuzzleItemRotateMaze ParentPuzzle;
    AudioSource SlideSource;
    Vector3 PlaneNormal;

    void Start()
    {
        SlideSource = gameObject.AddComponent<AudioSource>();
        SlideSource.clip = SlidingClip;
        SlideSource.loop = true;
        Align();
    }

    void OnDisable()
    {
        if (SlideSource != null)
            SlideSource.Stop();
    }

    /// <summary>
    /// The corners turn with the plate, so the slider follows them after everything has moved.
    /// </summary>
    void LateUpdate()
    {
        Align();
    }

    public void SetFromLoad(float dist)
    {
        CurrentDist = dist;
        Align();
    }

    public void SetParentPuzzle(PuzzleItemRotateMaze puzzle)
    {
        ParentPuzzle = puzzle;
    }

    /// <summary>
    /// Places the slider CurrentDist along the path from CurrentPoint1 towards CurrentPoint2.
    /// </summary>
    void Align()
    {
        if (CurrentPoint1 == null || CurrentPoint2 == null)
            return;
        Vector3 path = CurrentPoint2.transform.position - CurrentPoint1.transform.position;
        CurrentDist = Mathf.Clamp(CurrentDist, 0f, path.magnitude);
        transform.position = CurrentPoint1.transform.position + path.normalized * CurrentDist;
    }

    /// <summary>
    /// Drags are measured on the plane of the slider's path and the camera's view of it.
    /// </summary>
    void CalculatePlaneNormal()
    {
        PlaneNormal = -Camera.main.transform.forward;
    }

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        CalculatePlaneNormal();
        SlideSource.volume = 0f;
        SlideSource.Play();
    }

    void TouchEnd(ControlManagerBase.TouchInfo touch)
    {
        SlideSource.Stop();
    }

    /// <summary>
    /// The slider follows the finger along its path at up to MaxVel; at a corner it turns onto
    /// the path nearest the finger's direction.
    /// </summary>
    void TouchMove(ControlManagerBase.TouchInfo touch)
    {
        if (ParentPuzzle != null && ParentPuzzle.PuzzleState != PuzzleItemBase.PuzzleStates.Active)
            return;

        Plane plane = new Plane(PlaneNormal, transform.position);
        float dist;
        if (!plane.Raycast(touch.TouchRay, out dist))
            return;
        Vector3 touchPoint = touch.TouchRay.GetPoint(dist);

        Vector3 path = CurrentPoint2.transform.position - CurrentPoint1.transform.position;
        float target = Vector3.Dot(touchPoint - CurrentPoint1.transform.position, path.normalized);
        float step = Mathf.Clamp(target - CurrentDist, -MaxVel * Time.deltaTime, MaxVel * Time.deltaTime);
        CurrentDist = Mathf.Clamp(CurrentDist + step, 0f, path.magnitude);
        Align();

        if (MaxVel > 0f && Time.deltaTime > 0f)
            SlideSource.volume = Mathf.Abs(step) / (MaxVel * Time.deltaTime);
        if (step != 0f && (CurrentDist <= 0f || CurrentDist >= path.magnitude) && HitEndClip.Count > 0)
            AudioSource.PlayClipAtPoint(HitEndClip[Random.Range(0, HitEndClip.Count)], transform.position);

        if (CurrentDist <= 0f || CurrentDist >= path.magnitude)
            CalculateNewCorners(touchPoint, transform.position);
    }

    /// <summary>
    /// At the corner the slider sits on, looks through that corner and the corners linked to it
    /// for a path that leads the way the finger points; without one the slider stays.
    /// </summary>
    void CalculateNewCorners(Vector3 touchPoint, Vector3 slidePoint)
    {
        RotateMazeCornerPoint corner = CurrentDist <= 0f ? CurrentPoint1 : CurrentPoint2;
        RotateMazeCornerPoint previous = CurrentDist <= 0f ? CurrentPoint2 : CurrentPoint1;
        Vector3 wanted = (touchPoint - slidePoint).normalized;

        corner.UpdateConnections();
        List<RotateMazeCornerPoint> starts = new List<RotateMazeCornerPoint>(corner.LinkedNodes);
        starts.Add(corner);

        RotateMazeCornerPoint bestStart = null, bestEnd = null;
        float bestDot = 0.5f;
        foreach (RotateMazeCornerPoint start in starts)
        {
            foreach (RotateMazeCornerPoint end in start.FixedConnections)
            {
                Vector3 dir = end.transform.position - start.transform.position;
                if (end == previous || !end.gameObject.activeInHierarchy || dir.sqrMagnitude < 0.0001f)
                    continue;
                if (Vector3.Dot(dir.normalized, wanted) > bestDot)
                {
                    bestDot = Vector3.Dot(dir.normalized, wanted);
                    bestStart = start;
                    bestEnd = end;
                }
            }
        }

        if (bestStart == null)
            return;
        CurrentPoint1 = bestStart;
        CurrentPoint2 = bestEnd;
        CurrentDist = 0f;
        Align();
    }
}
