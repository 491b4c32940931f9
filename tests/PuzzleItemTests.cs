using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;
using static RoomScene;

// Puzzle items, cogs and the timed chain, joined as a scene would join them. A game camera sits at
// the origin looking along +z; the items stand 10 units in front of it, so the screen centre is on
// them.
public class PuzzleItemTests
{
    static void Fresh()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "boxgame-items-" + Guid.NewGuid().ToString("N")));
        EngineHost.Reset();
        GameObject cam = new GameObject("GameCamera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        new GameObject("Services").AddComponent<ControlManager>();
    }

    [Fact]
    public void NotchedSliderDraggedToItsNotchIsSolvedThere()
    {
        Fresh();
        GameObject go = Body("Slider", new Vector3(0, 0, 10));
        go.AddComponent<TouchInterface>();
        PuzzleItemNotchedSlider slider = go.AddComponent<PuzzleItemNotchedSlider>();
        int notch = -1;
        slider.OnStoppedOnNotch += delegate(object s, PuzzleItemNotchedSlider.StoppedOnNotchEventArgs a) { notch = a.Notch; };
        EngineHost.RunFrame(0.02f);

        Mouse(Centre, true);
        for (int i = 1; i <= 4; i++)
            Mouse(Centre + new Vector3(3 * i, 0, 0), true);
        Mouse(Centre + new Vector3(12, 0, 0), false);

        Assert.Equal(3, notch);
        Assert.True(slider.IsSolved);
        Assert.Equal(0.2f, slider.transform.localPosition.x, 3);
        Assert.Equal(1.0f, slider.CurrentPos, 3);
    }

    [Fact]
    public void KeypadSolvesOnceEveryCodeButtonIsPushed()
    {
        Fresh();
        GameObject pad = new GameObject("Keypad");
        pad.transform.position = new Vector3(0, 0, 10);
        PuzzleItemKeypad keypad = pad.AddComponent<PuzzleItemKeypad>();
        for (int i = 0; i < 3; i++)
        {
            GameObject key = Body("Key" + i, new Vector3(2 * i - 2, 0, 10));
            key.transform.parent = pad.transform;
            keypad.Buttons.Add(key.transform);
        }
        keypad.SolutionButtons.Add(keypad.Buttons[2]);
        keypad.SolutionButtons.Add(keypad.Buttons[0]);
        int solved = 0;
        keypad.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);
        Camera cam = Camera.main;

        foreach (int i in new[] { 0, 1, 2 })
        {
            Assert.Equal(0, solved);
            Vector3 p = cam.WorldToScreenPoint(keypad.Buttons[i].position);
            Mouse(p, true);
            Mouse(p, false);
        }

        Assert.Equal(1, solved);
        Assert.Equal(0.2f, keypad.Buttons[1].localPosition.z, 3);
    }

    [Fact]
    public void TriggeredSegmentsTurnOneStepEachAndSolveAtTheirSegment()
    {
        Fresh();
        GameObject go = Body("Segments", new Vector3(0, 0, 10));
        go.AddComponent<Rigidbody>();
        TriggeredRotateSegments seg = go.AddComponent<TriggeredRotateSegments>();
        seg.NumSegments = 4;
        seg.SolvedSegment = 2;
        seg.RotateDirection = 1;
        seg.LerpSpeed = 10;
        seg.RotateClip = new AudioClip();
        int solved = 0;
        seg.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);

        seg.TriggerRotation();
        Assert.True(go.rigidbody.isKinematic);
        EngineHost.RunSeconds(3, 0.02f);
        Assert.True(Quaternion.Angle(go.transform.rotation, Quaternion.Euler(0, 90, 0)) < 0.1f);
        Assert.False(go.rigidbody.isKinematic);
        Assert.Equal(0, solved);

        seg.TriggerRotation();
        EngineHost.RunSeconds(3, 0.02f);
        Assert.True(Quaternion.Angle(go.transform.rotation, Quaternion.Euler(0, 180, 0)) < 0.1f);
        Assert.True(seg.IsSolved);
        Assert.True(solved > 0);
    }

    [Fact]
    public void HeldCogHandleDrivesCogTrainUntilTheRackReportsItsTop()
    {
        Fresh();
        GameObject handleGo = Body("Handle", new Vector3(0, 0, 10));
        handleGo.AddComponent<TouchInterface>();
        CogHandle handle = handleGo.AddComponent<CogHandle>();
        DrivenCog cog = new GameObject("Cog").AddComponent<DrivenCog>();
        cog.DrivenObjects = new System.Collections.Generic.List<ICogDriven>();
        CogSlider rack = new GameObject("Rack").AddComponent<CogSlider>();
        rack.MoveDistance = 0.5f;
        rack.NumTeeth = 8;
        handle.DrivenObjects.Add(cog);
        cog.DrivenObjects.Add(rack);
        cog.SetCogEnabled(true);
        rack.SetCogEnabled(true);
        int tops = 0;
        rack.OnHitTopLimit += delegate { tops++; };
        EngineHost.RunFrame(0.02f);
        Assert.Equal(8f, cog.GetRotationLimit(8), 3);

        for (int i = 0; i < 30; i++)
            Mouse(Centre + new Vector3(0, 20, 0), true);
        Assert.True(rack.transform.localPosition.z > 0.1f && rack.transform.localPosition.z < 0.5f);
        Assert.True(Mathf.DeltaAngle(0f, cog.transform.localEulerAngles.z) < -1f);
        Assert.Equal(0, tops);

        for (int i = 0; i < 40; i++)
            Mouse(Centre + new Vector3(0, 20, 0), true);
        Mouse(Centre + new Vector3(0, 20, 0), false);
        Assert.Equal(0.5f, rack.transform.localPosition.z, 3);
        Assert.Equal(1, tops);
        Assert.Equal(0f, rack.GetRotationLimit(8), 3);
    }

    static TimedPuzzleChain Link(string name, float timeLimit, out PuzzleItemButton puzzle)
    {
        GameObject go = new GameObject(name);
        TimedPuzzleChain chain = go.AddComponent<TimedPuzzleChain>();
        chain.TimeLimit = timeLimit;
        chain.FiveSecondsLeftClip = new AudioClip();
        chain.Door = new GameObject(name + "Door").AddComponent<AnimatedDoor>();
        chain.Door.OpenAngle = 90;
        chain.Door.OpenTime = 1;
        chain.Door.CloseTime = 1;
        chain.TimerNeedle = new GameObject(name + "Needle").AddComponent<TimerPuzzleNeedle>();
        puzzle = Body(name + "Puzzle", new Vector3(0, 5, 10)).AddComponent<PuzzleItemButton>();
        TimedPuzzleChain.ControlledPuzzle cp = new TimedPuzzleChain.ControlledPuzzle();
        cp.puzzle = puzzle;
        chain.ControlledPuzzles = new System.Collections.Generic.List<TimedPuzzleChain.ControlledPuzzle>();
        chain.ControlledPuzzles.Add(cp);
        return chain;
    }

    [Fact]
    public void TimedChainRunsOutAndClosesBothDoors()
    {
        Fresh();
        new GameObject("Bonus").AddComponent<BonusTimeMarker>();
        PuzzleItemButton puzzleA, puzzleB;
        TimedPuzzleChain a = Link("A", 20, out puzzleA);
        TimedPuzzleChain b = Link("B", 4, out puzzleB);
        int unsolved = 0;
        puzzleA.UnSolvedEventHandler += delegate { unsolved++; };
        EngineHost.RunFrame(0.02f);

        a.Open();
        a.OpenNextDoorAndStartTimer(b);
        EngineHost.RunSeconds(2, 0.02f);
        Assert.Equal(90f, a.Door.transform.localEulerAngles.y, 1);
        Assert.Equal(90f, b.Door.transform.localEulerAngles.y, 1);
        Assert.Equal(15f, b.TimerNeedle.transform.localEulerAngles.y, 0);

        EngineHost.RunSeconds(4, 0.02f);
        Assert.Equal(0f, a.Door.transform.localEulerAngles.y, 1);
        Assert.Equal(0f, b.Door.transform.localEulerAngles.y, 1);
        Assert.Equal(1, unsolved);
        float needle = a.TimerNeedle.transform.localEulerAngles.y;
        EngineHost.RunSeconds(1, 0.02f);
        Assert.Equal(needle, a.TimerNeedle.transform.localEulerAngles.y);
    }
}
