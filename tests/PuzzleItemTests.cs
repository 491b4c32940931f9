/*
 * Builds small scenes through EngineHost and RoomScene.Body, drives them with mouse, touch and
 * gyro input, and checks each puzzle item's solved and unsolved events, positions and sounds.
 * Every test starts with Fresh, which gives the run its own data folder, resets the host and adds
 * a tagged main camera and a ControlManager, so no state carries over between tests. Frames
 * advance only through EngineHost.RunFrame, RunFrames and RunSeconds and the input helpers, so
 * each assertion sees exactly the frames stepped before it. Drag, ViewCamera, GyroOnFace and Link
 * are shared setup that the tests call before any input.
 */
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
    /// <summary>
    /// Must run first in every test: the data path is set before Reset so saves go to a folder
    /// unique to this call (a new Guid each time), and the camera is tagged MainCamera so that
    /// Camera.main finds it.
    /// </summary>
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
        slider.SlidingClip = new AudioClip();
        int notch = -1;
        slider.OnStoppedOnNotch += delegate(object s, PuzzleItemNotchedSlider.StoppedOnNotchEventArgs a) { notch = a.Notch; };
        int solved = 0;
        slider.SolvedEventHandler += delegate { solved++; };
        // One frame runs before any input so the newly added components have started.
        EngineHost.RunFrame(0.02f);

        // Press at the centre, move right in four 3-pixel steps to 12 pixels, and release there;
        // the stop is expected at notch 3, local x 0.2 and CurrentPos 1.0, the far end of the
        // slider's travel.
        Mouse(Centre, true);
        for (int i = 1; i <= 4; i++)
            Mouse(Centre + new Vector3(3 * i, 0, 0), true);
        Mouse(Centre + new Vector3(12, 0, 0), false);

        Assert.Equal(3, notch);
        Assert.True(slider.IsSolved);
        Assert.Equal(1, solved);
        Assert.Equal(0.2f, slider.transform.localPosition.x, 3);
        Assert.Equal(1.0f, slider.CurrentPos, 3);

        // pushed on past its limit once solved: it stays at the last notch, solves no second time,
        // and its slide sound stops though the finger ends off it
        Drag(Centre + new Vector3(12, 0, 0), Centre + new Vector3(60, 0, 0), 8);
        // No AudioSource is added by the test, so this line relies on the slider's object already
        // carrying one for SlidingClip.
        Assert.False(go.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(3, notch);
        Assert.Equal(0.2f, slider.transform.localPosition.x, 3);
        Assert.Equal(1, solved);
    }

    [Fact]
    public void KeypadSolvesOnceOnItsCodeAndResetsOnAWrongOne()
    {
        Fresh();
        GameObject pad = new GameObject("Keypad");
        pad.transform.position = new Vector3(0, 0, 10);
        pad.AddComponent<AudioSource>();
        PuzzleItemKeypad keypad = pad.AddComponent<PuzzleItemKeypad>();
        keypad.CodeFailClip = new AudioClip();
        // Three keys at x = 2*i - 2, that is -2, 0 and 2, all under the pad, so Buttons[0..2] run
        // left to right.
        for (int i = 0; i < 3; i++)
        {
            GameObject key = Body("Key" + i, new Vector3(2 * i - 2, 0, 10));
            key.transform.parent = pad.transform;
            keypad.Buttons.Add(key.transform);
        }
        // The code is two presses long: key 2, then key 0.
        keypad.SolutionButtons.Add(keypad.Buttons[2]);
        keypad.SolutionButtons.Add(keypad.Buttons[0]);
        int solved = 0;
        keypad.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);
        Camera cam = Camera.main;

        // Each press taps the key's own screen point, found through the main camera, because only
        // the middle key sits at the screen centre.
        Action<int> press = i => Tap(cam.WorldToScreenPoint(keypad.Buttons[i].position));

        // as many keys as the code has, one of them wrong: the code fails and the keys come back out
        press(1);
        press(0);
        Assert.Same(keypad.CodeFailClip, pad.audio.clip);
        Assert.True(pad.audio.isPlaying);
        // Both pressed keys are back at local z 0 after the failure; 0.2 is the pressed depth, as
        // key 2 shows after the solve.
        Assert.Equal(0f, keypad.Buttons[0].localPosition.z, 3);
        Assert.Equal(0f, keypad.Buttons[1].localPosition.z, 3);
        Assert.Equal(0, solved);

        // Keys 2 then 0 match the code and solve; the extra press of key 1 after that must not
        // solve a second time or push key 1 in.
        press(2);
        press(0);
        press(1);
        Assert.Equal(1, solved);
        Assert.True(keypad.IsSolved);
        Assert.Equal(0.2f, keypad.Buttons[2].localPosition.z, 3);
        Assert.Equal(0f, keypad.Buttons[1].localPosition.z, 3);
    }

    [Fact]
    public void TriggeredSegmentsTurnOneStepEachAndSolveOnceAtTheirSegmentPastAFullTurn()
    {
        Fresh();
        GameObject go = Body("Segments", new Vector3(0, 0, 10));
        go.AddComponent<Rigidbody>();
        TriggeredRotateSegments seg = go.AddComponent<TriggeredRotateSegments>();
        // Four segments of 90 degrees each, starting at segment 3, solved at segment 1, and
        // turning in direction +1.
        seg.NumSegments = 4;
        seg.InitialSegment = 3;
        seg.SolvedSegment = 1;
        seg.RotateDirection = 1;
        seg.LerpSpeed = 10;
        seg.RotateClip = new AudioClip();
        int solved = 0;
        seg.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);

        // One step from segment 3 wraps to segment 0, which is the identity rotation; the body is
        // kinematic while it turns and is released once the turn is over.
        seg.TriggerRotation();
        Assert.True(go.rigidbody.isKinematic);
        // Three seconds at LerpSpeed 10 is taken as long enough for the turn to settle within 0.1
        // degrees.
        EngineHost.RunSeconds(3, 0.02f);
        Assert.True(Quaternion.Angle(go.transform.rotation, Quaternion.identity) < 0.1f);
        Assert.False(go.rigidbody.isKinematic);
        Assert.Equal(0, solved);

        // A second step reaches segment 1, 90 degrees about y, which is the solved segment, so the
        // solve fires once.
        seg.TriggerRotation();
        EngineHost.RunSeconds(3, 0.02f);
        Assert.True(Quaternion.Angle(go.transform.rotation, Quaternion.Euler(0, 90, 0)) < 0.1f);
        Assert.True(seg.IsSolved);
        Assert.Equal(1, solved);
    }

    [Fact]
    public void ButtonComboIsSolvedWhileAllItsButtonsAreHeldAndCompletesItsGroup()
    {
        Fresh();
        PuzzleItemButtonCombo combo = new GameObject("Combo").AddComponent<PuzzleItemButtonCombo>();
        PuzzleItemCombo group = new GameObject("Group").AddComponent<PuzzleItemCombo>();
        // The combo is an extra child of the group, so the group counts as solved once the combo
        // is.
        group.ExtraChildren.Add(combo);
        foreach (float x in new[] { -2f, 2f })
            combo.Buttons.Add(Body("Button" + x, new Vector3(x, 0, 10)).AddComponent<PuzzleItemButton>());
        int solved = 0, unsolved = 0;
        combo.SolvedEventHandler += delegate { solved++; };
        combo.UnSolvedEventHandler += delegate { unsolved++; };
        EngineHost.RunFrame(0.02f);
        Vector3 a = Camera.main.WorldToScreenPoint(combo.Buttons[0].transform.position);
        Vector3 b = Camera.main.WorldToScreenPoint(combo.Buttons[1].transform.position);

        // A tap on one button alone raises no unsolved event, because the combo was never solved.
        Tap(a);
        Assert.Equal(0, unsolved);
        // two fingers on one button hold one button
        EngineHost.SetTouches(Finger(0, a, TouchPhase.Began));
        EngineHost.RunFrame(0.02f);
        EngineHost.SetTouches(Finger(0, a, TouchPhase.Stationary), Finger(1, a, TouchPhase.Began));
        EngineHost.RunFrame(0.02f);
        EngineHost.SetTouches(Finger(0, a, TouchPhase.Ended), Finger(1, a, TouchPhase.Ended));
        EngineHost.RunFrame(0.02f);
        Assert.Equal(0, solved);
        // Button 0 is back at y 0 once both fingers have lifted.
        Assert.Equal(0f, combo.Buttons[0].transform.position.y, 3);
        EngineHost.SetTouches(Finger(0, a, TouchPhase.Began));
        EngineHost.RunFrame(0.02f);
        Assert.Equal(0, solved);
        // Finger 0 stays on a while finger 1 lands on b, so both buttons are held at once and the
        // combo solves in this frame.
        EngineHost.SetTouches(Finger(0, a, TouchPhase.Stationary), Finger(1, b, TouchPhase.Began));
        EngineHost.RunFrame(0.02f);
        Assert.Equal(1, solved);
        Assert.True(combo.IsSolved);
        Assert.True(group.IsSolved);

        // A is lifted while b is still held; the unsolved count is checked only after b is lifted
        // too, and exactly one unsolved event is expected.
        EngineHost.SetTouches(Finger(0, a, TouchPhase.Ended), Finger(1, b, TouchPhase.Stationary));
        EngineHost.RunFrame(0.02f);
        EngineHost.SetTouches(Finger(1, b, TouchPhase.Ended));
        EngineHost.RunFrame(0.02f);
        Assert.Equal(1, unsolved);
        Assert.False(combo.IsSolved);
    }

    [Fact]
    public void MultiSliderSetDraggedIntoPlaceSlidesBackAndSolvesOnce()
    {
        Fresh();
        // seen from the side: the camera looks along +x, the sliders slide along x
        Camera.main.transform.rotation = Quaternion.Euler(0, 90, 0);
        // the third is in its place, 0, from the start
        PuzzleItemMultiSlider[] sliders = new PuzzleItemMultiSlider[3];
        int solved = 0;
        for (int i = 0; i < 3; i++)
        {
            GameObject rail = new GameObject("Rail" + i);
            // The rails sit at y = -1, 1 and 3, 10 units along x in front of the side-on camera;
            // each body is a child of its rail, so its localPosition.x is its travel along the
            // rail.
            rail.transform.position = new Vector3(10, 2 * i - 1, 0);
            GameObject go = Body("MultiSlider" + i, rail.transform.position);
            go.transform.parent = rail.transform;
            sliders[i] = go.AddComponent<PuzzleItemMultiSlider>();
            // Sliders 0 and 1 must reach 0.1 along x, while slider 2 is solved at 0, where it
            // already sits.
            sliders[i].SolvedPosition = i < 2 ? 0.1f : 0f;
            sliders[i].Damping = 0.01f;
            sliders[i].SolvedEventHandler += delegate { solved++; };
        }
        foreach (PuzzleItemMultiSlider s in sliders)
            s.OtherSliders.AddRange(sliders);
        EngineHost.RunFrame(0.02f);
        Vector3 a = Camera.main.WorldToScreenPoint(sliders[0].transform.position);
        Vector3 b = Camera.main.WorldToScreenPoint(sliders[1].transform.position);

        // A 10-pixel drag moves slider 0 to local x 0.1 and a 5-pixel drag moves slider 1 to 0.05,
        // so slider 1 falls short and nothing solves.
        Drag(a, a - new Vector3(10, 0, 0), 10);
        Drag(b, b - new Vector3(5, 0, 0), 5);
        EngineHost.RunSeconds(1, 0.02f);
        Assert.Equal(0.1f, sliders[0].transform.localPosition.x, 2);
        Assert.Equal(0.05f, sliders[1].transform.localPosition.x, 2);
        Assert.Equal(0, solved);

        // Another 5 pixels bring slider 1 to 0.1; after 90 seconds each of the three has solved
        // once (3 in all), and slider 1 has slid back to 0.
        Drag(b, b - new Vector3(5, 0, 0), 5);
        EngineHost.RunSeconds(90, 0.02f);
        Assert.Equal(3, solved);
        Assert.True(sliders[0].IsSolved && sliders[1].IsSolved && sliders[2].IsSolved);
        Assert.Equal(0f, sliders[1].transform.localPosition.x, 2);
    }

    /// <summary>
    /// Each call starts over with Fresh, so a gyro from an earlier call is gone. The face is turned
    /// 180 degrees about y, so it faces the camera at the origin, and the gyro sits in it with no
    /// local rotation.
    /// </summary>
    static PuzzleItemGyro GyroOnFace(bool solveable)
    {
        Fresh();
        GameObject face = new GameObject("Face");
        face.transform.position = new Vector3(0, 0, 10);
        face.transform.rotation = Quaternion.Euler(0, 180, 0);
        face.AddComponent<Face>();
        PuzzleItemGyro gyro = Body("Gyro", new Vector3(0, 0, 10)).AddComponent<PuzzleItemGyro>();
        gyro.transform.parent = face.transform;
        gyro.transform.localRotation = Quaternion.identity;
        gyro.Solveable = solveable;
        return gyro;
    }

    [Fact]
    public void GyroIsSolvedOnceByTiltingTheDeviceOnlyWhenSolveable()
    {
        PuzzleItemGyro locked = GyroOnFace(false);
        // With Solveable false, ten frames leave the gyroscope off in ControlManager and the item
        // unsolved.
        EngineHost.RunFrames(10, 0.02f);
        Assert.False(ControlManagerBase.Instance.IsGyroscopeEnabled);
        Assert.False(locked.IsSolved);

        PuzzleItemGyro gyro = GyroOnFace(true);
        int solved = 0;
        gyro.SolvedEventHandler += delegate { solved++; };
        // A 30-degree tilt about x turns the gyroscope on but does not solve; going back to the
        // identity attitude solves once.
        EngineHost.SetGyroAttitude(Quaternion.Euler(30, 0, 0));
        EngineHost.RunFrames(5, 0.02f);
        Assert.True(ControlManagerBase.Instance.IsGyroscopeEnabled);
        Assert.Equal(0, solved);

        EngineHost.SetGyroAttitude(Quaternion.identity);
        EngineHost.RunFrames(10, 0.02f);
        Assert.Equal(1, solved);
        Assert.True(gyro.IsSolved);
    }

    /// <summary>
    /// Presses at from, moves in frames equal steps so that the last step lands exactly on to,
    /// holds still for hold frames (30 by default), then releases; a hold of 0 releases at once.
    /// </summary>
    static void Drag(Vector3 from, Vector3 to, int frames, int hold = 30)
    {
        Mouse(from, true);
        for (int i = 1; i <= frames; i++)
            Mouse(Vector3.Lerp(from, to, i / (float)frames), true);
        for (int i = 0; i < hold; i++)
            Mouse(to, true);
        Mouse(to, false);
    }

    static CameraController ViewCamera()
    {
        Fresh();
        // The camera gets the TouchInterface and CameraController, and a RenderFade goes on
        // Services; the 8 by 6 box at z 11 behind the items is the surface that view drags land
        // on.
        Camera.main.gameObject.AddComponent<TouchInterface>();
        GameObject.Find("Services").AddComponent<RenderFade>();
        Body("Box", new Vector3(0, 0, 11)).transform.localScale = new Vector3(8, 6, 1);
        return Camera.main.gameObject.AddComponent<CameraController>();
    }

    [Fact]
    public void DragOnTheBoxTurnsTheViewRoundItButADragOnAPuzzleDoesNot()
    {
        ViewCamera();
        Body("Slider", new Vector3(0, -2, 10)).AddComponent<PuzzleItemNotchedSlider>();
        EngineHost.RunFrame(0.02f);
        Transform cam = Camera.main.transform;
        Vector3 slider = Camera.main.WorldToScreenPoint(new Vector3(0, -2, 10));

        // A drag that starts on the slider at (0,-2,10) is taken by the puzzle, so the camera
        // stays at the origin.
        Drag(slider, slider + new Vector3(40, 0, 0), 4);
        Assert.Equal(Vector3.zero, cam.position);

        // A 120-pixel drag 100 pixels above the centre lands on the box and orbits the camera 30
        // degrees round (0,0,10) at the same 10-unit distance, still facing it; that is a quarter
        // degree per pixel, as the 200-pixel, 50-degree drag in the next test also shows.
        Drag(Centre + new Vector3(0, 100, 0), Centre + new Vector3(120, 100, 0), 6);
        Assert.Equal(30f, Vector3.Angle(cam.forward, Vector3.forward), 1);
        Assert.Equal(10f, (cam.position - new Vector3(0, 0, 10)).magnitude, 2);
        Assert.Equal(0f, Vector3.Angle(cam.forward, new Vector3(0, 0, 10) - cam.position), 1);
    }

    [Fact]
    public void ViewFromAngleLinedUpByADragIsSolvedOnceAndHandsTheViewBack()
    {
        CameraController view = ViewCamera();
        GameObject face = new GameObject("Face");
        face.transform.position = new Vector3(0, 0, 10);
        face.transform.rotation = Quaternion.Euler(0, 180, 0);
        PuzzleItemViewFromAngle puzzle = Body("Eye", new Vector3(0, 0, 10)).AddComponent<PuzzleItemViewFromAngle>();
        puzzle.TargetFace = face.AddComponent<Face>();
        puzzle.ViewDirection = new GameObject("ViewDirection").transform;
        // ViewDirection, turned 30 degrees about y, is the angle the view must be lined up with.
        puzzle.ViewDirection.rotation = Quaternion.Euler(0, 30, 0);
        int solved = 0;
        puzzle.SolvedEventHandler += delegate { solved++; };
        // Two seconds with no input leave the starting view off that angle, so nothing solves.
        EngineHost.RunSeconds(2, 0.02f);
        Assert.Equal(0, solved);

        // turned towards the angle: the view is taken, turned straight along it and locked; while
        // it is held still before handing back, a drag does not turn it
        Drag(Centre + new Vector3(0, 200, 0), Centre + new Vector3(200, 200, 0), 20);
        // 0.7 seconds after the drag, the puzzle has taken the view and LockMode is set.
        EngineHost.RunSeconds(0.7f, 0.02f);
        Assert.True(view.LockMode);
        Quaternion held = Camera.main.transform.rotation;
        Drag(Centre + new Vector3(0, 200, 0), Centre + new Vector3(200, 200, 0), 5, 0);
        Assert.True(Quaternion.Angle(held, Camera.main.transform.rotation) < 0.01f);

        // Eight seconds later the solve has fired once and LockMode is cleared; a 200-pixel drag
        // then turns the view the full 50 degrees, and no second solve follows.
        EngineHost.RunSeconds(8, 0.02f);
        Assert.Equal(1, solved);
        Assert.True(puzzle.IsSolved);
        Assert.False(view.LockMode);
        held = Camera.main.transform.rotation;
        Drag(Centre + new Vector3(0, 200, 0), Centre + new Vector3(-200, 200, 0), 20);
        Assert.Equal(50f, Quaternion.Angle(held, Camera.main.transform.rotation), 1);
        EngineHost.RunSeconds(8, 0.02f);
        Assert.Equal(1, solved);
    }

    [Fact]
    public void WoundCogHandleDrivesCogTrainUntilTheRackReportsItsTop()
    {
        Fresh();
        GameObject handleGo = Body("Handle", new Vector3(0, 0, 10));
        handleGo.AddComponent<TouchInterface>();
        CogHandle handle = handleGo.AddComponent<CogHandle>();
        DrivenCog cog = new GameObject("Cog").AddComponent<DrivenCog>();
        // The list is created by the test before the rack is added to it.
        cog.DrivenObjects = new System.Collections.Generic.List<ICogDriven>();
        CogSlider rack = new GameObject("Rack").AddComponent<CogSlider>();
        rack.MoveDistance = 0.5f;
        rack.NumTeeth = 8;
        handle.DrivenObjects.Add(cog);
        cog.DrivenObjects.Add(rack);
        // Both driven parts are enabled by hand; the handle drives the cog and the cog drives the
        // rack, so the rack moves only through the cog.
        cog.SetCogEnabled(true);
        rack.SetCogEnabled(true);
        int tops = 0;
        rack.OnHitTopLimit += delegate { tops++; };
        EngineHost.RunFrame(0.02f);
        // The cog's rotation limit for 8 teeth is 8 at the start; the rack's is 0 once it reaches
        // its top.
        Assert.Equal(8f, cog.GetRotationLimit(8), 3);

        // the handle is wound round its middle
        for (int i = 0; i < 30; i++)
            Mouse(Centre + new Vector3(Mathf.Cos(i * 0.1f), Mathf.Sin(i * 0.1f), 0) * 20, true);
        // Thirty steps of 0.1 radian round a 20-pixel circle, 3 radians in all, leave the rack
        // between 0.1 and 0.5, the cog turned negative about z, and the top not yet reached.
        Assert.True(rack.transform.localPosition.z > 0.1f && rack.transform.localPosition.z < 0.5f);
        Assert.True(Mathf.DeltaAngle(0f, cog.transform.localEulerAngles.z) < -1f);
        Assert.Equal(0, tops);

        // Forty more steps, 7 radians in all, take the rack to its 0.5 limit; the top event fires
        // exactly once even though winding goes on after it.
        for (int i = 30; i < 70; i++)
            Mouse(Centre + new Vector3(Mathf.Cos(i * 0.1f), Mathf.Sin(i * 0.1f), 0) * 20, true);
        Mouse(Centre + new Vector3(0, 20, 0), false);
        Assert.Equal(0.5f, rack.transform.localPosition.z, 3);
        Assert.Equal(1, tops);
        Assert.Equal(0f, rack.GetRotationLimit(8), 3);
    }

    static TimedPuzzleChain Link(string name, float timeLimit, out PuzzleItemButton puzzle)
    {
        // Builds one chain on its own object: a door that opens to 90 degrees in one second and
        // closes in one, a needle, and a button at (0,5,10), above the screen centre, as its only
        // controlled puzzle. The button is handed back through out so the test can watch its
        // events.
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
        PuzzleItemButton puzzleA = null, puzzleB;
        TimedPuzzleChain a = null, b = null;
        // The room, built again as a scene is when its save is loaded.
        EngineHost.RegisterScene("Chain", () =>
        {
            new GameObject("Managers").AddComponent<SaveManager>();
            new GameObject("Bonus").AddComponent<BonusTimeMarker>();
            a = Link("A", 20, out puzzleA);
            b = Link("B", 4, out puzzleB);
        });
        // Loading runs the builder, so a, b and puzzleA are set only from this line on.
        EngineHost.LoadScene("Chain");
        int unsolved = 0;
        puzzleA.UnSolvedEventHandler += delegate { unsolved++; };
        EngineHost.RunFrame(0.02f);

        // A is opened and then opens B and starts B's timer; each door takes one second, so both
        // stand at 90 after two seconds.
        a.Open();
        a.OpenNextDoorAndStartTimer(b);
        EngineHost.RunSeconds(2, 0.02f);
        Assert.Equal(90f, a.Door.transform.localEulerAngles.y, 1);
        Assert.Equal(90f, b.Door.transform.localEulerAngles.y, 1);
        Assert.Equal(15f, b.TimerNeedle.transform.localEulerAngles.y, 0);
        // The warning is heard only with under five seconds left.
        AudioSource warningA = a.GetComponentInChildren<AudioSource>(), warningB = b.GetComponentInChildren<AudioSource>();
        // With 2 of B's 4 seconds left, B's warning plays at full volume while A's stays at 0.
        Assert.Equal((0f, 1f, true), (warningA.volume, warningB.volume, warningB.isPlaying));

        // Four more seconds run B's timer out and give the doors time to close: both are shut, A's
        // button gets one unsolved event, and B's warning is back to 0.
        EngineHost.RunSeconds(4, 0.02f);
        Assert.Equal(0f, a.Door.transform.localEulerAngles.y, 1);
        Assert.Equal(0f, b.Door.transform.localEulerAngles.y, 1);
        Assert.Equal(1, unsolved);
        Assert.Equal(0, warningB.volume);
        // The needle is read, then read again a second later, to show that A's needle no longer
        // moves after the timeout.
        float needle = a.TimerNeedle.transform.localEulerAngles.y;
        EngineHost.RunSeconds(1, 0.02f);
        Assert.Equal(needle, a.TimerNeedle.transform.localEulerAngles.y);

        // Opened again, saved and loaded with the timers running: B's timeout still closes A's door.
        a.Open();
        a.OpenNextDoorAndStartTimer(b);
        EngineHost.RunSeconds(2, 0.02f);
        // One frame follows the save request before the old manager is torn down and the scene is
        // rebuilt from the builder.
        SaveManager.Instance.RequestSave();
        EngineHost.RunFrame(0.02f);
        SaveManager.Instance.OnDestroy();
        EngineHost.LoadScene("Chain");
        // Two seconds before the save and four after the load pass B's 4-second limit, so A's door
        // is expected shut again.
        EngineHost.RunSeconds(4, 0.02f);
        Assert.Equal(0f, a.Door.transform.localEulerAngles.y, 1);
    }
}
