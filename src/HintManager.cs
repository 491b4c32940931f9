using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("BoxGame/Hints/Hint Manager")]
public class HintManager : SaveableComponent
{
    public enum eHintSpeed { Fast, Medium, Slow }

    /// <summary>
    /// Public query object; the HintObject records below stay private to the manager.
    /// </summary>
    public class HintInfoQuery
    {
        public bool             HasBeenFilledIn;
        public List<string>     Hints;
        public eHintSpeed       Speed;
    }

    private class HintObject
    {
        public GameObject       Owner;
        public List<string>     Hints;
        public eHintSpeed       Speed;
    }

    /// <summary>
    /// One shared instance is reached through this static.
    /// </summary>
    public static HintManager   Instance;

    private List<HintObject>    AvailableHintItems;
    private HintObject          CurrentHintItem;
    private int                 CurrentHintIndex;
    private float               TimeUntilNextHint;

    /// <summary>
    /// HintTimes is an array, while eHintSpeed has three values.
    /// </summary>
    public float[]              HintTimes;
    public AudioClip            HintAvailableClip;

    public void AddHintItem(GameObject owner)
    {
    }

    public void UseDebugAcceleratedHints()
    {
    }

    public void RemoveHintItem(GameObject owner)
    {
    }

    public void HintSetChanged(GameObject owner)
    {
    }

    void ChooseNewHint()
    {
    }

    void Awake()
    {
    }

    void Update()
    {
    }

    public void HintButtonPressed()
    {
    }

    public void DEBUG_ListCurrentHintItems()
    {
    }

    /// <summary>
    /// Hint owners are saved by name, not by reference, so they are restored through their names.
    /// </summary>
    public class HintManagerSaveData : ComponentSaveBase
    {
        public List<string>     HintObjectNames;
        public string           CurrentHintObject;
        public int              CurrentHintIndex;
        public float            TimeUntilNextHint;
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
    }
}
