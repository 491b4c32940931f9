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

    void Start()
    {
    }

    public void Open()
    {
    }

    public void Close()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Only the state is saved; TimeInState is not.
    /// </summary>
    public class AnimDoorSaveData : ComponentSaveBase
    {
        public eState State;
    }

    protected override void SaveData(ComponentSaveBase data)
    {
    }

    public override void LoadData(ComponentSaveBase data, int version)
    {
    }
}
