/*
 * Keeps hint sources in the order they were registered, each with its hints and a speed. Update
 * makes the first source with hints current and counts its wait down, playing a clip when a hint
 * becomes ready. HintButtonPressed then shows it through TextManager and starts the wait for the
 * next. Sources are objects asked by message, or bare lists added through AddHintToList. Removing
 * or changing the current source drops it, so Update chooses again.
 */
using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("BoxGame/Hints/Hint Manager")]
public class HintManager : SaveableComponent
{
    public enum eHintSpeed { Fast, Medium, Slow, Normal }

    /// <summary>
    /// Passed to an owner's GetHintInfo handler to be filled in. A non-null Source marks the
    /// puzzle-item form; otherwise the int speed is used.
    /// </summary>
    public class HintInfoQuery
    {
        public bool             HasBeenFilledIn;
        public List<string>     Hints;
        public eHintSpeed       Speed;
        public PuzzleItemBase   Source;
        public eHintSpeed       HintSpeed;
        public bool             active;
        public bool             enabled;
        public int              speed;
    }

    /// <summary>
    /// Owner is null for lists added by AddHintToList.
    /// </summary>
    private class HintObject
    {
        public GameObject       Owner;
        public List<string>     Hints;
        public eHintSpeed       Speed;
    }

    public static HintManager   Instance;

    /// <summary>
    /// Order matters: ChooseNewHint takes the first entry that has hints.
    /// </summary>
    private List<HintObject>    AvailableHintItems;
    private HintObject          CurrentHintItem;
    /// <summary>
    /// Index of the next hint to show from CurrentHintItem.Hints.
    /// </summary>
    private int                 CurrentHintIndex;
    /// <summary>
    /// Seconds until the current hint is ready. At zero or below, the button shows it.
    /// </summary>
    private float               TimeUntilNextHint;

    /// <summary>
    /// HintTimes is indexed by eHintSpeed, so it needs an entry for each of its four values.
    /// </summary>
    public float[]              HintTimes;
    public AudioClip            HintAvailableClip;

    public void AddHintItem(GameObject owner)
    {
        // At most one entry per owner object.
        foreach (HintObject item in AvailableHintItems)
        {
            if (item.Owner == owner)
                return;
        }

        HintObject newItem = new HintObject();
        newItem.Owner = owner;
        FillIn(newItem);
        AvailableHintItems.Add(newItem);
    }

    /// <summary>
    /// Adds a hint list that has no owner object (cogs), once per list.
    /// </summary>
    public static void AddHintToList(HintManager manager, eHintSpeed speed, List<string> hints)
    {
        foreach (HintObject item in manager.AvailableHintItems)
        {
            // Matched by list reference, not by contents.
            if (item.Hints == hints)
                return;
        }

        HintObject newItem = new HintObject();
        newItem.Hints = hints;
        newItem.Speed = speed;
        manager.AvailableHintItems.Add(newItem);
    }

    /// <summary>
    /// Takes away a hint list that AddHintToList added.
    /// </summary>
    public static void RemoveHintFromList(HintManager manager, List<string> hints)
    {
        for (int i = manager.AvailableHintItems.Count - 1; i >= 0; i--)
        {
            // Only ownerless entries match, so an owner's entry is never removed this way.
            if (manager.AvailableHintItems[i].Owner == null && manager.AvailableHintItems[i].Hints == hints)
            {
                if (manager.AvailableHintItems[i] == manager.CurrentHintItem)
                    manager.CurrentHintItem = null;
                manager.AvailableHintItems.RemoveAt(i);
            }
        }
    }

    // The owner answers GetHintInfo: a puzzle item fills Source/HintSpeed/Hints, a cog fills speed.
    void FillIn(HintObject item)
    {
        HintInfoQuery query = new HintInfoQuery();
        item.Owner.SendMessage("GetHintInfo", query, SendMessageOptions.DontRequireReceiver);
        // A handler that sets only speed = 2 leaves Source null, so the speed becomes
        // (eHintSpeed)2, Slow. Hints stays null, so that source is never chosen.
        query.HasBeenFilledIn = (query.Source != null);
        item.Hints = query.Hints;
        item.Speed = query.HasBeenFilledIn ? query.HintSpeed : (eHintSpeed)query.speed;
    }

    public void UseDebugAcceleratedHints()
    {
        for (int i = 0; i < HintTimes.Length; i++)
        {
            // Scales the stored times in place, so every call makes hints ten times faster again:
            // 60 s becomes 6, then 0.6.
            HintTimes[i] *= 0.1f;
        }
        TimeUntilNextHint *= 0.1f;
    }

    public void RemoveHintItem(GameObject owner)
    {
        for (int i = AvailableHintItems.Count - 1; i >= 0; i--)
        {
            if (AvailableHintItems[i].Owner == owner)
            {
                if (AvailableHintItems[i] == CurrentHintItem)
                    CurrentHintItem = null;
                AvailableHintItems.RemoveAt(i);
            }
        }
    }

    public void HintSetChanged(GameObject owner)
    {
        foreach (HintObject item in AvailableHintItems)
        {
            if (item.Owner == owner)
            {
                // Asks the owner again. If it was current it is dropped, and Update restarts from
                // the first source with hints, at index 0.
                FillIn(item);
                if (item == CurrentHintItem)
                    CurrentHintItem = null;
            }
        }
    }

    // The oldest source with hints is hinted first; its first hint comes after HintTimes[speed] seconds.
    void ChooseNewHint()
    {
        CurrentHintItem = null;
        CurrentHintIndex = 0;
        foreach (HintObject item in AvailableHintItems)
        {
            if (item.Hints != null && item.Hints.Count > 0)
            {
                CurrentHintItem = item;
                // Indexed by the enum value: Fast 0, Medium 1, Slow 2, Normal 3.
                TimeUntilNextHint = HintTimes[(int)item.Speed];
                return;
            }
        }
    }

    void Awake()
    {
        Instance = this;
        AvailableHintItems = new List<HintObject>();
    }

    void Update()
    {
        if (CurrentHintItem == null)
        {
            // Nothing is timed while no source has hints.
            ChooseNewHint();
            if (CurrentHintItem == null)
                return;
        }

        if (TimeUntilNextHint > 0.0f)
        {
            TimeUntilNextHint -= Time.deltaTime;
            // The clip plays once per hint, on the frame the wait crosses zero, and only when
            // there is an AudioSource.
            if (TimeUntilNextHint <= 0.0f && HintAvailableClip != null && audio != null)
            {
                audio.PlayOneShot(HintAvailableClip);
            }
        }
    }

    /// <summary>
    /// Shows the current hint once its time has run out; the next hint of the same source then
    /// starts its own wait. The last hint stays readable.
    /// </summary>
    public void HintButtonPressed()
    {
        if (CurrentHintItem == null || TimeUntilNextHint > 0.0f)
            return;

        TextManager.Instance.SetText(CurrentHintItem.Hints[CurrentHintIndex], 5.0f, false);

        // With three hints, presses show hints 0 and 1, each followed by a fresh wait of HintTimes
        // for the source's speed, then hint 2 with no wait after it.
        if (CurrentHintIndex < CurrentHintItem.Hints.Count - 1)
        {
            CurrentHintIndex++;
            TimeUntilNextHint = HintTimes[(int)CurrentHintItem.Speed];
        }
    }

    public void DEBUG_ListCurrentHintItems()
    {
        foreach (HintObject item in AvailableHintItems)
        {
            Debug.Log("Hint item: " + (item.Owner != null ? item.Owner.name : "(list)") + " speed " + item.Speed + " hints " + (item.Hints != null ? item.Hints.Count : 0) + (item == CurrentHintItem ? " (current)" : ""));
        }
    }

    public class HintManagerSaveData : ComponentSaveBase
    {
        public List<string>     HintObjectNames;
        public string           CurrentHintObject;
        public int              CurrentHintIndex;
        public float            TimeUntilNextHint;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new HintManagerSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        HintManagerSaveData data = (HintManagerSaveData)baseData;

        data.HintObjectNames = new List<string>();
        foreach (HintObject item in AvailableHintItems)
        {
            // Ownerless list sources are left out of the save.
            if (item.Owner != null)
                data.HintObjectNames.Add(item.Owner.name);
        }
        // Empty when there is no current source or it has no owner.
        data.CurrentHintObject = (CurrentHintItem != null && CurrentHintItem.Owner != null) ? CurrentHintItem.Owner.name : "";
        data.CurrentHintIndex = CurrentHintIndex;
        data.TimeUntilNextHint = TimeUntilNextHint;
    }

    /// <summary>
    /// Saved owners are added back by name to what the puzzles have already registered.
    /// </summary>
    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        HintManagerSaveData data = (HintManagerSaveData)baseData;

        foreach (string name in data.HintObjectNames)
        {
            // GameObject.Find only finds active objects. Names it cannot find are skipped.
            GameObject owner = GameObject.Find(name);
            if (owner != null)
                AddHintItem(owner);
        }

        // If several owners share the name, the last match wins. When nothing matches, the current
        // choice stays as it was.
        foreach (HintObject item in AvailableHintItems)
        {
            if (item.Owner != null && item.Owner.name == data.CurrentHintObject)
            {
                CurrentHintItem = item;
                CurrentHintIndex = data.CurrentHintIndex;
                TimeUntilNextHint = data.TimeUntilNextHint;
            }
        }
    }
}
