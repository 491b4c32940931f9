using UnityEngine;

/// <summary>
/// Base of the puzzle items turned by a finger. The item turns the transform Rotate (this one
/// unless set) about its local RotateAxis; TargetAngle is the angle turned from the start pose.
/// A subclass that sets Velocity in UpdateVelocity (a swipe-like drive, in screen pixels per
/// second) is driven by it; otherwise the item follows the finger round its pivot on the screen.
/// </summary>
public abstract class PuzzleItemRotateBase : PuzzleItemBase
{
    public class PuzzleItemRotateSaveData : PuzzleItemBase.PuzzleItemSaveData
    {
        public float TargetAngle;
        public bool InitialMove;
    }

    public delegate float TensionDelegate();

    //settings
    public Transform Rotate = null;
    public Vector3 RotateAxis = Vector3.right;
    // Degrees per second for a drive of one screen height per second; also the speed cap used by subclasses.
    public float ForceToWorldUnitMult = 360.0f;

    //state
    public float TargetAngle = 0.0f;
    // y holds the turning speed about the axis in degrees per second.
    public Vector3 CurrAngularVel = Vector3.zero;
    // True until the first touch on the item has ended.
    public bool InitialMove = true;
    // 0..1: how hard the item is being turned (its speed against ForceToWorldUnitMult), unless HasTensionMethod says.
    public float tension = 0.0f;
    public TensionDelegate HasTensionMethod = null;
    public SpringConnection SpringConnect = new SpringConnection();
    public RotationReference ReferenceToSave = new RotationReference();

    protected Transform m_ObjectToApplyForceTo = null;
    protected int m_RotDirection = 1;
    protected float LastFrameAngle = 0.0f;
    protected Vector3 TouchNormal = Vector3.zero;
    protected Vector3 PreviousTouchNormal = Vector3.zero;
    // The direction of the last swipe; kept after the finger lifts.
    protected Vector3 SwipeDir = Vector3.zero;

    Quaternion StartRotation;
    float AppliedAngle = 0.0f;
    bool Asleep = false;
    bool WasTouched = false;
    ControlManagerBase.TouchInfo DragTouch = null;
    Vector2 DragScreen;

    protected ControlManagerBase.TouchInfo Touch
    {
        get { return FingerTouch; }
    }

    protected Vector3 CamaraToPuzzleDir
    {
        get { return Camera.main == null ? Vector3.forward : (m_ObjectToApplyForceTo.position - Camera.main.transform.position).normalized; }
    }

    Vector3 AxisWorld
    {
        get { return m_ObjectToApplyForceTo.TransformDirection(RotateAxis).normalized; }
    }

    // The total turn about each local axis.
    public Vector3 TotalRotation()
    {
        return RotateAxis.normalized * TargetAngle;
    }

    // How far the item is tilted from its start pose, in degrees.
    public float TotalTiltAngle
    {
        get { return Quaternion.Angle(StartRotation, m_ObjectToApplyForceTo.localRotation); }
    }

    protected override void Start()
    {
        base.Start();
        InitRotation();
    }

    void InitRotation()
    {
        if (m_ObjectToApplyForceTo != null)
            return;

        if (Rotate == null)
            Rotate = transform;
        m_ObjectToApplyForceTo = Rotate;
        StartRotation = Rotate.localRotation;
        ReferenceToSave.RestorePosition = Rotate.localEulerAngles;
    }

    public virtual void Update()
    {
        float dt = Time.deltaTime;
        ControlManagerBase.TouchInfo touch = Touch;

        if (touch != null)
        {
            PreviousTouchNormal = TouchNormal;
            foreach (RaycastHit hit in touch.RayHits)
            {
                if (IsOnPuzzle(hit))
                {
                    TouchNormal = hit.normal;
                    break;
                }
            }
            if (FingerSwipe != Vector3.zero)
                SwipeDir = FingerSwipe.normalized;
        }

        VelocitySet = false;
        UpdateVelocity();

        if (VelocitySet)
        {
            CurrAngularVel.y = Vector3.Dot(-Velocity, AxisWorld) / Screen.height * ForceToWorldUnitMult;
            TargetAngle += CurrAngularVel.y * dt;
        }
        else if (touch != null)
        {
            float delta = m_RotDirection * DragAngle(touch);
            TargetAngle += delta;
            CurrAngularVel.y = dt > 0.0f ? delta / dt : 0.0f;
        }
        else if (DragTouch != null)
        {
            // a dragged item stops where the finger leaves it
            CurrAngularVel.y = 0.0f;
        }

        if (touch == null)
        {
            DragTouch = null;
            if (WasTouched)
                InitialMove = false;
        }
        WasTouched = touch != null;

        if (SpringConnect.velocity != Vector3.zero)
        {
            TargetAngle += SpringConnect.angularVelocity * dt;
            SpringConnect.Step(dt);
        }

        // an item that does not drive Velocity reports its spin in it
        if (!VelocitySet)
            m_Velocity = AxisWorld * (CurrAngularVel.y + SpringConnect.angularVelocity);

        ApplyRotation();

        if (HasTensionMethod != null)
            UpdateTension();

        bool moving = touch != null || Mathf.Abs(CurrAngularVel.y) > 0.01f || SpringConnect.velocity != Vector3.zero;
        if (moving == Asleep)
        {
            Asleep = !moving;
            if (Asleep)
                OnSleep();
            else
                OnAwake();
        }
    }

    // The finger's turn round the pivot on the screen since the last frame, in degrees (counter-clockwise).
    float DragAngle(ControlManagerBase.TouchInfo touch)
    {
        if (DragTouch != touch)
        {
            DragTouch = touch;
            DragScreen = touch.StartScreenPosition;
        }

        Camera cam = Camera.main;
        if (cam == null)
            return 0.0f;

        Vector3 pivot = cam.WorldToScreenPoint(m_ObjectToApplyForceTo.position);
        Vector2 from = DragScreen - new Vector2(pivot.x, pivot.y);
        Vector2 to = touch.ScreenPosition - new Vector2(pivot.x, pivot.y);
        DragScreen = touch.ScreenPosition;

        if (from.sqrMagnitude < 1.0f || to.sqrMagnitude < 1.0f)
            return 0.0f;
        return Mathf.DeltaAngle(Mathf.Atan2(from.y, from.x) * Mathf.Rad2Deg, Mathf.Atan2(to.y, to.x) * Mathf.Rad2Deg);
    }

    protected void ApplyRotation()
    {
        if (TargetAngle != AppliedAngle)
        {
            m_ObjectToApplyForceTo.Rotate(RotateAxis, TargetAngle - AppliedAngle);
            AppliedAngle = TargetAngle;
        }
        ReferenceToSave.RestorePosition = m_ObjectToApplyForceTo.localEulerAngles;
    }

    // A subclass sets Velocity here to drive the item, or changes CurrAngularVel; by default the
    // finger alone turns it.
    protected virtual void UpdateVelocity()
    {
    }

    // Carries on turning at the current speed while no finger holds the item.
    protected void UpdateFromVelocity()
    {
        if (Touch == null)
        {
            TargetAngle += CurrAngularVel.y * Time.deltaTime;
            ApplyRotation();
        }
    }

    protected void ForceNewVelocity(float velocity)
    {
        CurrAngularVel.y = velocity;
    }

    protected void UpdateTension()
    {
        if (HasTensionMethod != null)
            tension = HasTensionMethod();
        else
            tension = Mathf.Clamp01(Mathf.Abs(CurrAngularVel.y) / ForceToWorldUnitMult);
    }

    // A finger on the item: a drag turns it the way the finger goes round the pivot, seen from either side.
    public virtual void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        if (Vector3.Dot(AxisWorld, CamaraToPuzzleDir) < 0)
            m_RotDirection = -1;
        else
            m_RotDirection = 1;

        ForceNewVelocity(0);
        LastFrameAngle = TargetAngle;
    }

    // Called when the item comes to rest, and when it starts moving again.
    protected virtual void OnSleep()
    {
    }

    protected virtual void OnAwake()
    {
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemRotateSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        PuzzleItemRotateSaveData saveData = (PuzzleItemRotateSaveData)baseData;
        base.SaveData(baseData);

        saveData.TargetAngle = TargetAngle;
        saveData.InitialMove = InitialMove;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        PuzzleItemRotateSaveData saveData = (PuzzleItemRotateSaveData)baseData;
        base.LoadData(baseData, version);

        InitRotation();
        TargetAngle = saveData.TargetAngle;
        AppliedAngle = TargetAngle;
        LastFrameAngle = TargetAngle;
        InitialMove = saveData.InitialMove;
        CurrAngularVel = Vector3.zero;
        m_ObjectToApplyForceTo.localRotation = StartRotation * Quaternion.AngleAxis(TargetAngle, RotateAxis);
        ReferenceToSave.RestorePosition = m_ObjectToApplyForceTo.localEulerAngles;
    }
}
