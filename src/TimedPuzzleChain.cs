/*
 * One timed room in a chain of rooms. OpenNextDoorAndStartTimer opens the next link's door and
 * puzzles and starts both timers, and the next link's door closing stops this link's timer. When a
 * running timer reaches zero, the link closes its door, resets its puzzles and raises
 * TimedOutDelegate, which makes its previous link time out as well, so a timeout runs back down
 * the chain. ChainComplete stops the timers forward along the chain. The save keeps the flags, the
 * timer and the neighbours by name, and a load finds the neighbours again and hooks them up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TimedPuzzleChain : SaveableComponent
{
    [Serializable]
    public class ControlledPuzzle
    {
        public PuzzleItemBase   puzzle;
        public bool             enabled;
        public Animation        TurnOnAnim;
    }

    public class TimedPuzzleChainSaveData : ComponentSaveBase
    {
        public bool[]   PuzzlesEnabled;
        public bool[]   PuzzleActive;
        public bool     TimerRunning;
        public float    TimeRemaining;
        public string   PreviousInChain;
        public string   NextInChain;
    }

    //settings

    public List<ControlledPuzzle> ControlledPuzzles;
    public TimerPuzzleNeedle TimerNeedle;
    public AnimatedDoor Door;
    public float TimeLimit;
    public Camera DoorCam;
    public List<AudioClip>  Ticks;
    public AudioClip        FiveSecondsLeftClip;

    //internal
    bool TimerRunning;
    TimedPuzzleChain PreviousInChain;
    TimedPuzzleChain NextInChain;
    float TimeRemaining;
    AudioSource FiveSecondsSource;

    public delegate void OnChainTimeOut();
    public event OnChainTimeOut TimedOutDelegate;

    void Start()
    {
        TimeRemaining = TimeLimit;
        // The warning clip loops for as long as the component exists; Update only changes its
        // volume.
        FiveSecondsSource = FiveSecondsLeftClip.Play(Vector3.zero, transform);
        FiveSecondsSource.loop = true;
    }

    void Update()
    {
        // The warning is silent while the timer is stopped.
        if (!TimerRunning)
        {
            FiveSecondsSource.volume = 0;
            return;
        }

        TimeRemaining -= Time.deltaTime;

        // Below five seconds, the warning's volume rises by 3 per second, reaching full volume
        // about a third of a second later, since an AudioSource's volume tops out at 1.
        if (TimeRemaining < 5)
            FiveSecondsSource.volume += Time.deltaTime * 3.0f;

        if(TimeRemaining < 0)
        {
            TimeRemaining = 0;
            // TimeExpired sets TimeRemaining back to TimeLimit, so after a timeout the needle
            // shows a full timer.
            TimeExpired();
        }

        TimerNeedle.DoTick(TimeRemaining);
    }

    public void SetPuzzleEnabled(int index, bool enabled)
    {
        // An index outside the list is ignored.
        if (index < 0 || index >= ControlledPuzzles.Count)
            return;

        ControlledPuzzle cp = ControlledPuzzles[index];

        cp.puzzle.enabled = enabled;

        if (enabled)
        {
            if (cp.TurnOnAnim != null)
                cp.TurnOnAnim.Play();
        }
        else
        {
            // A puzzle that is switched off is forced into the solved state; only the puzzle
            // component's enabled flag changes here, not ControlledPuzzle.enabled.
            cp.puzzle.ForceSolve();
        }
    }

    /// <summary>
    /// Opening the door also enables every controlled puzzle and plays each TurnOnAnim.
    /// </summary>
    public void Open()
    {
        Door.Open();

        for (int i = 0; i < ControlledPuzzles.Count; i++)
            SetPuzzleEnabled(i, true);
    }

    public void OpenNextDoorAndStartTimer(TimedPuzzleChain next)
    {
        next.Open();

        // Both timers run, and this link's timer keeps going until the next link's door closes.
        TimerRunning = true;
        next.TimerRunning = true;
        
        next.PreviousInChain = this;

        NextInChain = next;
        // Taken off first, so a link opened again after a timeout hears each event once.
        NextInChain.TimedOutDelegate -= NextInChain.PreviousTimedOut;
        NextInChain.TimedOutDelegate += NextInChain.PreviousTimedOut;

        NextInChain.Door.Closing -= NextPuzzleSolved;
        // When the next link's door closes, NextPuzzleSolved stops this link's timer.
        NextInChain.Door.Closing += NextPuzzleSolved;
    }

    public void NextPuzzleSolved()
    {
        TimerRunning = false;
    }

    void TimeExpired()
    {
        Door.Close();

        // Every controlled puzzle is reset as the door closes.
        foreach (ControlledPuzzle cp in ControlledPuzzles)
            cp.puzzle.Reset();

        // The handler here is PreviousTimedOut, which makes the previous link expire and raise its
        // own event; this goes on until a link with no handler is reached.
        if(TimedOutDelegate != null)
            TimedOutDelegate();

        TimerRunning = false;
        TimeRemaining = TimeLimit;
        // This runs once for each link as the timeout passes back down the chain.
        BonusTimeMarker.Instance.Reset();
    }

    void PreviousTimedOut()
    {
        // PreviousInChain is set whenever this handler is attached, either in
        // OpenNextDoorAndStartTimer or on load.
        PreviousInChain.ChainTimedOut();
    }

    void ChainTimedOut()
    {
        TimeExpired();
    }

    public void ChainComplete()
    {
        TimerRunning = false;

        // Passes forward link by link until a link with no NextInChain is reached.
        if (NextInChain != null)
            NextInChain.ChainComplete();
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new TimedPuzzleChainSaveData();
    }

    protected override void SaveData(ComponentSaveBase data)
    {
        TimedPuzzleChainSaveData SavedData = (TimedPuzzleChainSaveData)data;

        SavedData.TimerRunning = TimerRunning;
        SavedData.TimeRemaining = TimeRemaining;

        // The arrays are rebuilt at the current list size on every save.
        SavedData.PuzzlesEnabled = new bool[ControlledPuzzles.Count];
        SavedData.PuzzleActive = new bool[ControlledPuzzles.Count];

        for (int i = 0; i < ControlledPuzzles.Count; i++)
        {
            // The two flags are kept separately: ControlledPuzzle.enabled, and the puzzle
            // component's own enabled flag, which SetPuzzleEnabled changes.
            SavedData.PuzzlesEnabled[i] = ControlledPuzzles[i].enabled;
            SavedData.PuzzleActive[i] = ControlledPuzzles[i].puzzle.enabled;
        }

        if (PreviousInChain != null)
            SavedData.PreviousInChain = PreviousInChain.name;

        if (NextInChain != null)
            SavedData.NextInChain = NextInChain.name;
    }

    public override void LoadData(ComponentSaveBase data, int version)
    {
        TimedPuzzleChainSaveData SavedData = (TimedPuzzleChainSaveData)data;

        TimerRunning = SavedData.TimerRunning;
        TimeRemaining = SavedData.TimeRemaining;

        // The saved arrays must have at least ControlledPuzzles.Count entries, so the list must
        // not grow between saving and loading.
        for (int i = 0; i < ControlledPuzzles.Count; i++)
        {
            ControlledPuzzles[i].enabled = SavedData.PuzzlesEnabled[i];
            ControlledPuzzles[i].puzzle.enabled = SavedData.PuzzleActive[i];
        }

        // The neighbours are found again by name, and this link hears its next link's timeout and
        // door closing again.
        if (!string.IsNullOrEmpty(SavedData.PreviousInChain))
            PreviousInChain = GameObject.Find(SavedData.PreviousInChain).GetComponent<TimedPuzzleChain>();

        // GameObject.Find only finds active objects, and the neighbour's name must be unique; if
        // it is not found, the GetComponent call throws.
        if (!string.IsNullOrEmpty(SavedData.NextInChain))
        {
            NextInChain = GameObject.Find(SavedData.NextInChain).GetComponent<TimedPuzzleChain>();
            NextInChain.TimedOutDelegate -= NextInChain.PreviousTimedOut;
            NextInChain.TimedOutDelegate += NextInChain.PreviousTimedOut;
            NextInChain.Door.Closing -= NextPuzzleSolved;
            NextInChain.Door.Closing += NextPuzzleSolved;
        }
    }
}
