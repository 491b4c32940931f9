/*
 * A piece matched to the device's tilt. Gyroscope control is on only while the puzzle is
 * Solveable, Active and its face has focus, checked on each state change and focus change. While
 * Active, unsolved and with the gyroscope enabled, Update solves it when its rotation comes within
 * Tolerance of the gyroscope's inverse attitude, and eases it toward that attitude.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Gyro")]
public class PuzzleItemGyro : PuzzleItemBase
{
    public float Tolerance = 0.001f;
    public float RotateScale = 0.005f;
    public bool Solveable = false;
    
    private bool FaceHasFocus = false;

	// Use this for initialization
	protected override void Start ()
    {
        base.Start();
	}

    protected override void OnSetState(PuzzleStates state)
    {
        if (Solveable == true && PuzzleState == PuzzleStates.Active && FaceHasFocus)
        {
            ControlManagerBase.Instance.EnableGyroscopeControl(true);
        }
        else
        {
            ControlManagerBase.Instance.EnableGyroscopeControl(false);
        }
    }

    public override void SetFaceHasFocus(bool hasFocus)
    {
        // Only a real change is acted on. While not Active the flag is stored but control is left
        // alone; focus turns control on only while Solveable.
        if (FaceHasFocus != hasFocus)
        {
            FaceHasFocus = hasFocus;

            if (PuzzleState == PuzzleStates.Active)
            {
                if (hasFocus == true && Solveable)
                {
                    ControlManagerBase.Instance.EnableGyroscopeControl(true);
                }
                else
                {
                    ControlManagerBase.Instance.EnableGyroscopeControl(false);
                }
            }
        }
    }

    void Update()
    {
        if (PuzzleState == PuzzleStates.Active && ControlManagerBase.Instance.IsGyroscopeEnabled)
        {
            if (!Solved)
            {
                // Only the x components of the two quaternions are compared, not angles: 0.7071
                // against 0.7075 differs by 0.0004, which is within the default 0.001.
                float Diff = Mathf.Abs(transform.localRotation.x - ControlManagerBase.Instance.gyroscope.inverseAttitude.x);
                if (Diff < Tolerance)
                {
                    Solved = true;
                    ItemSolved();
                }

                // The slerp fraction is RotateScale × deltaTime, e.g. 0.005 × 0.016 = 0.00008 per
                // frame, so each tween target lies very near the current rotation.
                iTween.RotateTo(gameObject, Quaternion.Slerp(transform.localRotation, ControlManagerBase.Instance.gyroscope.inverseAttitude, RotateScale * Time.deltaTime).eulerAngles, 50.0f * Time.deltaTime);
            }
        }
    }

    void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        foreach (RaycastHit hit in touch.RayHits)
        {
            if (hit.collider.gameObject == gameObject)
            {
                break;
            }
        }
    }
}
