/*
 * Exercises PuzzleItemBase's state changes, events, hint sets, touch tracking and coroutine
 * restart, and the finger-rotated puzzles built on PuzzleItemRotateBase. Fresh resets the host and
 * adds a main camera and a ControlManager. Make places a puzzle with a renderer, a collider and a
 * TouchInterface ten units ahead, so a press at the screen centre hits it. Tests run one frame
 * after building, so the components start before any call or touch. They then drive the puzzles
 * with direct calls or Pointer's Mouse moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;

// The life-cycle every puzzle runs through (PuzzleItemBase) and the rotate-by-finger base. A game
// camera sits at the origin looking along +z; puzzles stand 10 units in front of it.
public class PuzzleItemBaseTests
{
    /// <summary>
    /// Count is private and is reached only by name through SmartStartCoroutine. It waits one frame
    /// before storing its value, so CoroutineValue stays -1 until then.
    /// </summary>
    public class Puzzle : PuzzleItemBase
    {
        public float CoroutineValue = -1.0f;

        IEnumerator Count(float value)
        {
            yield return null;
            CoroutineValue = value;
        }
    }

    /// <summary>
    /// Counts the calls to OnSleep and OnAwake, so a test can see when the rotate base goes to rest
    /// and when it wakes.
    /// </summary>
    public class Dial : PuzzleItemRotateBase
    {
        public int Sleeps, Wakes;
        protected override void OnSleep() { Sleeps++; }
        protected override void OnAwake() { Wakes++; }
    }

    static void Fresh()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "boxgame-puzzle-" + Guid.NewGuid().ToString("N")));
        EngineHost.Reset();
        GameObject cam = new GameObject("GameCamera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        new GameObject("Services").AddComponent<ControlManager>();
    }

    static T Make<T>(string name) where T : PuzzleItemBase
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(0, 0, 10);
        go.AddComponent<MeshRenderer>();
        go.AddComponent<BoxCollider>();
        go.AddComponent<TouchInterface>();
        return go.AddComponent<T>();
    }

    [Fact]
    public void SetStateHidesAndShowsAndClearsHints()
    {
        Fresh();
        Puzzle puzzle = Make<Puzzle>("Puzzle");
        EngineHost.RunFrame(0.02f);

        puzzle.SetHintAvailable(true);
        puzzle.SetState(PuzzleItemBase.PuzzleStates.Inactive);
        Assert.True(puzzle.HintAvailable);
        // An available hint survives Inactive but is cleared by Hidden, which also turns off the
        // renderer and the collider. Running turns both back on.
        puzzle.SetState(PuzzleItemBase.PuzzleStates.Hidden);
        Assert.False(puzzle.HintAvailable);
        Assert.False(puzzle.GetComponent<MeshRenderer>().enabled);
        Assert.False(puzzle.GetComponent<BoxCollider>().enabled);

        puzzle.SetState(PuzzleItemBase.PuzzleStates.Running);
        Assert.Equal(PuzzleItemBase.PuzzleStates.Running, puzzle.State);
        Assert.True(puzzle.GetComponent<MeshRenderer>().enabled);
        Assert.True(puzzle.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void SolveResetAndLockedTouchRaiseTheirEvents()
    {
        Fresh();
        Puzzle puzzle = Make<Puzzle>("Puzzle");
        // No AudioSource is added here, yet after ForceSolve one is found on the object and
        // playing.
        puzzle.SolvedClips = new AudioClip[] { new AudioClip() };
        EngineHost.RunFrame(0.02f);
        List<string> seen = new List<string>();
        // The solved handler receives uScriptPuzzleItemEventArgs, which is recorded as True.
        puzzle.SolvedEventHandler += delegate(object s, EventArgs a) { seen.Add("solved " + (a is uScriptPuzzleItemEventArgs)); };
        puzzle.UnSolvedEventHandler += delegate { seen.Add("unsolved"); };
        puzzle.LockedTouchEventHandler += delegate { seen.Add("locked"); };

        puzzle.ForceSolve();
        Assert.True(puzzle.IsSolved);
        Assert.True(puzzle.GetComponent<AudioSource>().isPlaying);
        puzzle.Reset();
        Assert.False(puzzle.IsSolved);
        // A touch while the puzzle is locked raises the locked-touch event, the last of the three.
        puzzle.InactiveTouch();

        Assert.Equal(new[] { "solved True", "unsolved", "locked" }, seen.ToArray());
    }

    [Fact]
    public void ResetPuzzleGoesInactiveOnTheFirstHintSet()
    {
        Fresh();
        Puzzle puzzle = Make<Puzzle>("Puzzle");
        PuzzleItemBase.ExtraHintSet first = new PuzzleItemBase.ExtraHintSet();
        first.Hints.Add("look down");
        PuzzleItemBase.ExtraHintSet second = new PuzzleItemBase.ExtraHintSet();
        second.Hints.Add("turn it");
        puzzle.ExtraHintSets.Add(first);
        puzzle.ExtraHintSets.Add(second);
        EngineHost.RunFrame(0.02f);
        // One query object is reused, and each GetHintInfo call overwrites its first hint.
        HintManager.HintInfoQuery query = new HintManager.HintInfoQuery();

        puzzle.SetHintSet(1);
        puzzle.GetHintInfo(query);
        Assert.Equal("turn it", query.Hints[0]);
        Assert.Same(puzzle, query.Source);

        // Index 5 is past the two sets, so the first set's hint is given.
        puzzle.SetHintSet(5);
        puzzle.GetHintInfo(query);
        Assert.Equal("look down", query.Hints[0]);

        puzzle.SetHintSet(1);
        puzzle.ForceSolve();
        // ResetPuzzle clears solved, goes Inactive and returns to the first hint set, even after
        // set 1 was chosen.
        puzzle.ResetPuzzle();
        puzzle.GetHintInfo(query);
        Assert.False(puzzle.Solved);
        Assert.Equal(PuzzleItemBase.PuzzleStates.Inactive, puzzle.State);
        Assert.Equal("look down", query.Hints[0]);
    }

    [Fact]
    public void ObjectShowsOnceTheOtherPuzzleIsSolved()
    {
        Fresh();
        Puzzle other = Make<Puzzle>("Keypad");
        Puzzle reveal = Make<Puzzle>("Reveal");
        // Reveal is hidden after the first frame, shown when Keypad is solved, and hidden again by
        // Reset.
        reveal.gameObject.AddComponent<SetActiveWhenOtherSolved>().Other = other;
        EngineHost.RunFrame(0.02f);
        Assert.False(reveal.gameObject.activeSelf);

        other.ForceSolve();
        Assert.True(reveal.gameObject.activeSelf);
        reveal.Reset();
        Assert.False(reveal.gameObject.activeSelf);
    }

    [Fact]
    public void FingerDataFollowsTheDragOnTheGrabPlane()
    {
        Fresh();
        Puzzle puzzle = Make<Puzzle>("Puzzle");
        EngineHost.RunFrame(0.02f);

        Mouse(Centre, true);
        Vector3 start = puzzle.TouchStartPosition;
        // The touch starts at z 9.5, and later finger points stay at that depth.
        Assert.Equal(9.5f, start.z, 3);
        Mouse(Centre + new Vector3(40, 0, 0), true);

        Assert.True(puzzle.FingerPosition.x > start.x);
        Assert.Equal(start.z, puzzle.FingerPosition.z, 3);
        // Forty pixels in one 0.02 s frame gives a swipe of 40 / 0.02 = 2000. The release sets the
        // swipe back to zero.
        Assert.Equal(40.0f / 0.02f, puzzle.FingerSwipe.magnitude, 1);
        Assert.True(puzzle.FingerSwipe.x > 0.0f);
        Mouse(Centre + new Vector3(40, 0, 0), false);
        Assert.Equal(Vector3.zero, puzzle.FingerSwipe);
    }

    [Fact]
    public void SmartStartCoroutineRestartsTheNamedRoutine()
    {
        Fresh();
        Puzzle puzzle = Make<Puzzle>("Puzzle");
        EngineHost.RunFrame(0.02f);

        puzzle.SmartStartCoroutine("Count", 1.0f);
        // The second call replaces the first before either has stored a value, so only 2 is left
        // after three frames.
        puzzle.SmartStartCoroutine("Count", 2.0f);
        EngineHost.RunFrames(3, 0.02f);
        Assert.Equal(2.0f, puzzle.CoroutineValue);
    }

    [Fact]
    public void TurnKeyFollowsTheFingerRoundAndUnlocks()
    {
        Fresh();
        PuzzleItemTurnKey key = Make<PuzzleItemTurnKey>("TurnKey");
        key.RotateAxis = Vector3.forward;
        key.UnlockAngle = 90.0f;
        EngineHost.RunFrame(0.02f);

        // The finger goes from the centre to 100 px right, then to 100 px up. That is a quarter
        // turn about forward, so the target is 90 and the key unlocks at 90.
        Mouse(Centre, true);
        Mouse(Centre + new Vector3(100, 0, 0), true);
        Mouse(Centre + new Vector3(0, 100, 0), true);
        Mouse(Centre + new Vector3(0, 100, 0), false);
        EngineHost.RunFrame(0.02f);

        Assert.Equal(90.0f, key.TargetAngle, 2);
        Assert.True(key.IsSolved);
        // the key's right side is where the finger went: up
        Vector3 side = key.transform.TransformDirection(Vector3.right);
        // After the turn, the key's right axis points straight up, so its y is 1.
        Assert.Equal(1.0f, side.y, 3);
    }

    [Fact]
    public void DoorIsPushedOnlyByTheFirstDrag()
    {
        Fresh();
        PuzzleItemDoor door = Make<PuzzleItemDoor>("Door");
        door.RotateAxis = Vector3.forward;
        EngineHost.RunFrame(0.02f);

        Mouse(Centre, true);
        for (int i = 1; i <= 10; i++)
            Mouse(Centre + new Vector3(20 * i, 0, 0), true);
        Mouse(Centre + new Vector3(200, 0, 0), false);
        // The first drag, ten 20-pixel steps, opens the door to a negative angle and clears
        // InitialMove.
        EngineHost.RunSeconds(1.0f, 0.02f);
        float opened = door.TargetAngle;
        Assert.True(opened < -1.0f);
        Assert.False(door.InitialMove);

        Mouse(Centre, true);
        for (int i = 1; i <= 10; i++)
            Mouse(Centre + new Vector3(20 * i, 0, 0), true);
        Mouse(Centre + new Vector3(200, 0, 0), false);
        // An identical second drag leaves TargetAngle where the first drag left it.
        Assert.Equal(opened, door.TargetAngle, 3);
    }

    [Fact]
    public void RotateBaseSleepsAtRestAndDrivesFollowers()
    {
        Fresh();
        Dial dial = Make<Dial>("Dial");
        dial.RotateAxis = Vector3.forward;
        GameObject wheel = new GameObject("Wheel");
        DrivenRotation driven = wheel.AddComponent<DrivenRotation>();
        driven.Driver = dial;
        driven.DriverRotateAxis = DrivenRotation.Axis.Z;
        driven.DrivenRotateAxis = DrivenRotation.Axis.X;
        // The wheel follows the dial's Z rotation on its own X axis at half the rate, so 90
        // degrees on the dial gives 45 on the wheel.
        driven.RotationMult = 0.5f;
        EngineHost.RunFrame(0.02f);
        // The dial goes to rest once on its first frame. The press wakes it, and it rests again
        // after the release.
        Assert.Equal(1, dial.Sleeps);

        Mouse(Centre, true);
        Assert.Equal(1, dial.Wakes);
        Mouse(Centre + new Vector3(100, 0, 0), true);
        Mouse(Centre + new Vector3(0, 100, 0), true);
        Mouse(Centre + new Vector3(0, 100, 0), false);
        EngineHost.RunFrame(0.02f);

        Assert.Equal(2, dial.Sleeps);
        Assert.Equal(90.0f, dial.TotalRotation().z, 2);
        Assert.Equal(45.0f, wheel.transform.localEulerAngles.x, 1);
        Assert.Equal(90.0f, dial.TotalTiltAngle, 1);
    }

    [Fact]
    public void RotateItemLoadsItsAngle()
    {
        Fresh();
        EngineHost.RegisterScene("Room", delegate
        {
            new GameObject("Managers").AddComponent<SaveManager>();
            Make<Dial>("Dial").RotateAxis = Vector3.up;
        });
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);
        Dial dial = GameObject.Find("Dial").GetComponent<Dial>();
        dial.TargetAngle = 30.0f;
        // The angle gets a frame to apply before the save is requested, then a frame and OnDestroy
        // before Room is loaded again.
        EngineHost.RunFrame(0.02f);
        SaveManager.Instance.RequestSave();
        EngineHost.RunFrame(0.02f);
        SaveManager.Instance.OnDestroy();

        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);
        dial = GameObject.Find("Dial").GetComponent<Dial>();

        // The rebuilt dial's target and its y euler angle both come back as 30, and InitialMove is
        // true.
        Assert.Equal(30.0f, dial.TargetAngle, 3);
        Assert.Equal(30.0f, dial.transform.localEulerAngles.y, 2);
        Assert.True(dial.InitialMove);
    }
}
