/*
 * A hinged door that swings about its local Y axis, between the rotation it had at Start and
 * OpenAngle degrees, over OpenTime or CloseTime seconds. Open and Close only set the state, reset
 * the timer and play a clip, and Close also raises Closing. Update turns the time spent in the
 * state into an open fraction and writes the rotation every frame. Only the state is saved.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Animated Door")]
public class AnimatedDoor : SaveableComponent
{
    public enum eState { Opening, Open, Closing, Closed }

    public float        OpenAngle;
    public float        OpenTime;
    public float        CloseTime;
    public AudioClip    OpenClip;
    public AudioClip    CloseClip;

    private eState      State;
    private float       TimeInState;
    /// <summary>
    /// Captured in Start, so the pose the door is placed with counts as closed, and every rotation
    /// Update writes is built on it.
    /// </summary>
    private Quaternion  ClosedRotation;

    public delegate void DoorEvent();
    public event DoorEvent Closing;

    void Awake()
    {
        State = eState.Closed;
    }

    void Start()
    {
        ClosedRotation = transform.localRotation;
    }

    public void Open()
    {
        State = eState.Opening;
        TimeInState = 0f;
        if (OpenClip != null)
            AudioSource.PlayClipAtPoint(OpenClip, transform.position);
    }

    public void Close()
    {
        State = eState.Closing;
        TimeInState = 0f;
        if (CloseClip != null)
            AudioSource.PlayClipAtPoint(CloseClip, transform.position);
        if (Closing != null)
            Closing();
    }

    void Update()
    {
        TimeInState += Time.deltaTime;

        // The door swings about local Y between the closed pose and OpenAngle.
        float open = (State == eState.Open) ? 1f : 0f;
        if (State == eState.Opening)
        {
            // Fraction of the opening time passed, clamped: with OpenTime 2 and 0.5 s gone, open
            // is 0.25 and the door stands at a quarter of OpenAngle.
            open = Mathf.Clamp01(TimeInState / OpenTime);
            if (open >= 1f)
                State = eState.Open;
        }
        else if (State == eState.Closing)
        {
            open = 1f - Mathf.Clamp01(TimeInState / CloseTime);
            if (open <= 0f)
                State = eState.Closed;
        }
        // Composed onto the closed pose, so the swing is relative to how the door was placed, not
        // to world axes.
        transform.localRotation = ClosedRotation * Quaternion.AngleAxis(open * OpenAngle, Vector3.up);
    }

    public class AnimDoorSaveData : ComponentSaveBase
    {
        public eState State;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new AnimDoorSaveData();
    }

    protected override void SaveData(ComponentSaveBase data)
    {
        ((AnimDoorSaveData)data).State = State;
    }

    public override void LoadData(ComponentSaveBase data, int version)
    {
        // A door caught moving finishes its move from the start.
        State = ((AnimDoorSaveData)data).State;
        TimeInState = 0f;
    }
}
