using UnityEngine;

/// <summary>
/// Drives the game camera for the looks the puzzles ask for: turn to a view angle or to a
/// target, then return to where the look started; and turns it round the box by the player's drag.
/// </summary>
[AddComponentMenu("BoxGame/Camera/Camera Controller")]
public class CameraController : MonoBehaviour
{
    public static CameraController Instance = null;

    public Camera   _cam = null;
    // While locked no new look at an angle starts and a drag does not turn the view; ReturnView unlocks.
    public bool     LockMode = false;
    // In look mode 1 the camera keeps facing the target of the last cinematic look.
    public int      LookMode = 0;

    // Free look: a drag that no puzzle item takes turns the camera round the point OrbitDistance
    // ahead of it (the box), by TurnSpeed degrees a pixel.
    public float    OrbitDistance = 10.0f;
    public float    TurnSpeed = 0.25f;

    public event System.Action GetViewToAngleFinished;

    private Vector3     HomePosition;
    private Quaternion  HomeRotation;
    private bool        InLook = false;
    private Transform   LookTarget = null;

    private Quaternion  FromRotation;
    private Quaternion  ToRotation;
    private Vector3     FromPosition;
    private Vector3     ToPosition;
    private float       MoveDelay = 0.0f;
    private float       MoveTime = 0.0f;
    private float       MoveTimer = -1.0f;
    private bool        Returning = false;
    private int         ReturnLookMode = 0;
    private bool        FreeLook = false;

    public Camera GameCamera
    {
        get { return _cam; }
    }

    void Awake()
    {
        Instance = this;
        if (_cam == null)
        {
            _cam = GetComponent<Camera>();
        }
    }

    /// <summary>
    /// The touches come from the TouchInterface on the game camera, which the control manager
    /// hands every touch while its controls are enabled.
    /// </summary>
    void Start()
    {
        TouchInterface touchInt = _cam.GetComponent<TouchInterface>();
        if (touchInt != null)
        {
            touchInt.OnTouchStart += FreeLookStart;
            touchInt.OnTouchMove += FreeLookMove;
        }
    }

    void FreeLookStart(ControlManagerBase.TouchInfo touch)
    {
        FreeLook = true;
        foreach (RaycastHit hit in touch.RayHits)
        {
            if (TouchInterface.FindFor(hit.collider) != null)
            {
                FreeLook = false;
            }
        }
    }

    void FreeLookMove(ControlManagerBase.TouchInfo touch)
    {
        if (!FreeLook || LockMode || !ControlManagerBase.Instance.ControlsEnabled)
        {
            return;
        }
        Vector2 drag = touch.ScreenPosition - touch.PreviousScreenPosition;
        Transform cam = _cam.transform;
        Vector3 pivot = cam.position + cam.forward * OrbitDistance;
        cam.RotateAround(pivot, Vector3.up, drag.x * TurnSpeed);
        cam.RotateAround(pivot, cam.right, -drag.y * TurnSpeed);
    }

    void Update()
    {
        Transform cam = _cam.transform;
        if (MoveTimer < 0.0f)
        {
            if (LookMode == 1 && LookTarget != null)
            {
                cam.rotation = Quaternion.LookRotation(LookTarget.position - cam.position);
            }
            return;
        }
        if (MoveDelay > 0.0f)
        {
            MoveDelay -= Time.deltaTime;
            return;
        }

        MoveTimer += Time.deltaTime;
        float t = MoveTime > 0.0f ? Mathf.Clamp01(MoveTimer / MoveTime) : 1.0f;
        cam.rotation = Quaternion.Slerp(FromRotation, ToRotation, t);
        cam.position = Vector3.Lerp(FromPosition, ToPosition, t);
        if (t < 1.0f)
        {
            return;
        }

        MoveTimer = -1.0f;
        if (Returning)
        {
            Returning = false;
            InLook = false;
            LockMode = false;
            LookTarget = null;
            LookModeChangeCheck(ReturnLookMode);
        }
        else if (LookTarget == null && GetViewToAngleFinished != null)
        {
            GetViewToAngleFinished();
        }
    }

    public void LookModeChangeCheck(int mode)
    {
        LookMode = mode;
    }

    /// <summary>
    /// Turns the camera over time to look along the view's forward. Refused while locked or
    /// already in a look.
    /// </summary>
    public bool StartLookingAtAngle(Transform view, float time)
    {
        if (LockMode || InLook)
        {
            return false;
        }
        BeginLook(null);
        MoveTo(view.rotation, _cam.transform.position, time, 0.0f);
        return true;
    }

    public void StartCinematicLook(Transform target, float time)
    {
        BeginLook(target);
        MoveTo(Quaternion.LookRotation(target.position - _cam.transform.position), _cam.transform.position, time, 0.0f);
    }

    /// <summary>
    /// After the delay, moves the camera back over the time to where the look started, then
    /// unlocks and switches to the given look mode.
    /// </summary>
    public void ReturnView(float delay, float time, int lookMode)
    {
        if (!InLook)
        {
            return;
        }
        Returning = true;
        ReturnLookMode = lookMode;
        MoveTo(HomeRotation, HomePosition, time, delay);
    }

    void BeginLook(Transform target)
    {
        if (!InLook)
        {
            HomePosition = _cam.transform.position;
            HomeRotation = _cam.transform.rotation;
            InLook = true;
        }
        LookTarget = target;
        Returning = false;
    }

    void MoveTo(Quaternion rotation, Vector3 position, float time, float delay)
    {
        FromRotation = _cam.transform.rotation;
        FromPosition = _cam.transform.position;
        ToRotation = rotation;
        ToPosition = position;
        MoveTime = time;
        MoveDelay = delay;
        MoveTimer = 0.0f;
    }
}
