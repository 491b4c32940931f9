using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Hinged Drawer Handle")]
[RequireComponent(typeof(TouchInterface))]
public class PuzzleItemHingedDrawerHandle : PuzzleItemBase
{
    /// <summary>
    /// Timing and velocity constants for the drawer physics.
    /// </summary>
    private const float SleepTime = 1f;
    private const float MinAwakeVelocity = 1f;

    public Transform Drawer;
    public Transform HandleCom;
    public float DrawerMoveLimit;
    public float DrawerMinSolvedPosition;
    public bool DrawerMoveable;
    public float AngularDamping;
    public float LinearDamping;
    public float MaxAngularVelocity;
    public AudioClip RotateAudioClip;
    public AudioClip SlideAudioClip;
    public float AngVelocityForMaxAudio;
    public float LinVelocityForMaxAudio;

    private float SleepTimer;
    private TouchInterface TouchInt;
    private float AngularVelocity;
    private float LinearVelocity;
    private Plane TouchPlane;
    private float TotalRotation;
    private float TotalLinearMovement;
    private AudioSource RotateAudio;
    private AudioSource SlideAudio;

    public class PuzzleItemHingedDrawerHandleSaveData : PuzzleItemBase.PuzzleItemSaveData
    {
        public float DrawerPosition;
        public bool DrawerMoveable;
    }

    // Use this for initialization
    protected override void Start()
    {
        base.Start();

        TouchInt = GetComponent<TouchInterface>();
        TouchInt.OnTouchStart += TouchStart;
        TouchInt.OnTouchMove += TouchMove;

        // Each clip gets its own looping source so rotate and slide sounds can overlap. Without a
        // clip the source stays null.
        if (RotateAudioClip)
        {
            RotateAudio = gameObject.AddComponent<AudioSource>();
            RotateAudio.clip = RotateAudioClip;
            RotateAudio.loop = true;
        }

        if (SlideAudioClip)
        {
            SlideAudio = gameObject.AddComponent<AudioSource>();
            SlideAudio.clip = SlideAudioClip;
            SlideAudio.loop = true;
        }
    }

    /// <summary>
    /// The handle turns about its local X axis (the hinge) and the drawer slides along its own
    /// forward axis, from 0 (closed) to DrawerMoveLimit. Pulling it past DrawerMinSolvedPosition
    /// solves the puzzle.
    /// </summary>
    void Update()
    {
        UpdateSleeping();
        if (SleepTimer >= SleepTime)
        {
            return;
        }

        SimGravity(1.0f, HandleCom.position);
        AngularVelocity -= AngularVelocity * Mathf.Clamp01(AngularDamping * Time.deltaTime);
        LinearVelocity -= LinearVelocity * Mathf.Clamp01(LinearDamping * Time.deltaTime);
        ApplyLimits();

        transform.Rotate(Vector3.right, AngularVelocity * Time.deltaTime);
        TotalRotation += AngularVelocity * Time.deltaTime;
        Drawer.localPosition += Drawer.localRotation * Vector3.forward * (LinearVelocity * Time.deltaTime);
        TotalLinearMovement += LinearVelocity * Time.deltaTime;

        if (!Solved && TotalLinearMovement >= DrawerMinSolvedPosition)
        {
            Solved = true;
            ItemSolved();
        }

        if (RotateAudio != null)
        {
            RotateAudio.volume = Mathf.Clamp01(Mathf.Abs(AngularVelocity) / AngVelocityForMaxAudio);
            if (!RotateAudio.isPlaying)
                RotateAudio.Play();
        }
        if (SlideAudio != null)
        {
            SlideAudio.volume = Mathf.Clamp01(Mathf.Abs(LinearVelocity) / LinVelocityForMaxAudio);
            if (!SlideAudio.isPlaying)
                SlideAudio.Play();
        }
    }

    /// <summary>
    /// Caps the turning speed and keeps the drawer's next step between closed and
    /// DrawerMoveLimit; a drawer that is not moveable does not slide.
    /// </summary>
    private void ApplyLimits()
    {
        AngularVelocity = Mathf.Clamp(AngularVelocity, -MaxAngularVelocity, MaxAngularVelocity);

        if (!DrawerMoveable)
        {
            LinearVelocity = 0.0f;
        }
        float next = TotalLinearMovement + LinearVelocity * Time.deltaTime;
        if (Time.deltaTime > 0.0f && (next < 0.0f || next > DrawerMoveLimit))
        {
            LinearVelocity = (Mathf.Clamp(next, 0.0f, DrawerMoveLimit) - TotalLinearMovement) / Time.deltaTime;
        }
    }

    /// <summary>
    /// Gravity pulling at com turns the handle towards hanging below its hinge.
    /// </summary>
    protected void SimGravity(float gravScale, Vector3 com)
    {
        Vector3 lever = (com - transform.position).normalized;
        AngularVelocity += Vector3.Dot(Vector3.Cross(lever, Vector3.down), transform.right) * gravScale * 180.0f * Time.deltaTime;
    }

    private void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        // Drags are measured on a plane facing the touch ray through the handle's centre of mass.
        TouchPlane = new Plane(-touch.TouchRay.direction, HandleCom.position);
        SleepTimer = 0.0f;
    }

    /// <summary>
    /// The finger's movement on the touch plane turns the handle the way its centre of mass
    /// moves, and pulls the drawer the way its axis runs, as the plane shows those directions.
    /// </summary>
    private void TouchMove(ControlManagerBase.TouchInfo touch)
    {
        if (Time.deltaTime <= 0.0f)
        {
            return;
        }
        Ray previous = Camera.main.ScreenPointToRay(new Vector3(touch.PreviousScreenPosition.x, touch.PreviousScreenPosition.y, 0.0f));
        float distNow, distBefore;
        TouchPlane.Raycast(touch.TouchRay, out distNow);
        TouchPlane.Raycast(previous, out distBefore);
        Vector3 delta = touch.TouchRay.GetPoint(distNow) - previous.GetPoint(distBefore);

        Vector3 lever = HandleCom.position - transform.position;
        Vector3 turn = OnTouchPlane(Vector3.Cross(transform.right, lever).normalized, 1.0f);
        AngularVelocity = Vector3.Dot(delta, turn) / lever.magnitude * Mathf.Rad2Deg / Time.deltaTime;
        LinearVelocity = Vector3.Dot(delta, OnTouchPlane(Drawer.forward, -1.0f)) / Time.deltaTime;
        SleepTimer = 0.0f;
    }

    /// <summary>
    /// A unit direction as the touch plane shows it. One that runs mostly along the view is shown
    /// as up the screen (down for towardsCameraUp -1) when it comes towards the camera.
    /// </summary>
    private Vector3 OnTouchPlane(Vector3 dir, float towardsCameraUp)
    {
        Vector3 shown = dir - Vector3.Project(dir, TouchPlane.normal);
        if (shown.sqrMagnitude < 0.25f)
        {
            shown = Camera.main.transform.up * towardsCameraUp * Vector3.Dot(dir, TouchPlane.normal);
        }
        return shown;
    }

    /// <summary>
    /// After SleepTime below MinAwakeVelocity the handle and drawer stop and fall silent.
    /// </summary>
    private void UpdateSleeping()
    {
        if (Mathf.Abs(AngularVelocity) < MinAwakeVelocity && Mathf.Abs(LinearVelocity) < MinAwakeVelocity)
        {
            SleepTimer += Time.deltaTime;
        }
        else
        {
            SleepTimer = 0.0f;
        }

        if (SleepTimer >= SleepTime)
        {
            AngularVelocity = 0.0f;
            LinearVelocity = 0.0f;
            if (RotateAudio != null)
                RotateAudio.Stop();
            if (SlideAudio != null)
                SlideAudio.Stop();
        }
    }

    public void SetDrawerMoveable(bool moveable)
    {
        // This flag is saved and restored with the drawer position.
        DrawerMoveable = moveable;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemHingedDrawerHandleSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        PuzzleItemHingedDrawerHandleSaveData saveData = (PuzzleItemHingedDrawerHandleSaveData)baseData;
        base.SaveData(baseData);

        // The drawer position is stored as the total linear movement.
        saveData.DrawerPosition = TotalLinearMovement;
        saveData.DrawerMoveable = DrawerMoveable;
    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        PuzzleItemHingedDrawerHandleSaveData saveData = (PuzzleItemHingedDrawerHandleSaveData)baseData;
        base.LoadData(baseData, version);

        Drawer.localPosition += Drawer.localRotation * Vector3.forward * (saveData.DrawerPosition - TotalLinearMovement);
        TotalLinearMovement = saveData.DrawerPosition;
        DrawerMoveable = saveData.DrawerMoveable;
    }
}
