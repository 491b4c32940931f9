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

    void Update()
    {
    }

    private void ApplyLimits()
    {
    }

    protected void SimGravity(float gravScale, Vector3 com)
    {
    }

    private void TouchStart(ControlManagerBase.TouchInfo touch)
    {
    }

    private void TouchMove(ControlManagerBase.TouchInfo touch)
    {
    }

    private void UpdateSleeping()
    {
    }

    public void SetDrawerMoveable(bool moveable)
    {
        // This flag is saved and restored with the drawer position.
        DrawerMoveable = moveable;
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

        // Restores the movement value only. The Drawer transform is not moved here.
        TotalLinearMovement = saveData.DrawerPosition;
        DrawerMoveable = saveData.DrawerMoveable;
    }
}
