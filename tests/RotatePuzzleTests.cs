/*
 * Builds rotate-family puzzle items, cogs and an orbiting body in a fresh scene and checks how
 * they move under mouse drags, gravity and the engine clock. Fresh resets the host, data folder,
 * camera and ControlManager for each test; Make places an item 10 units ahead and x units to the
 * side, with its own TouchInterface. Turn and Crank are the input scripts: Turn drags round the
 * item at the screen centre on a 100-pixel circle, and Crank winds a 20-pixel circle 0.1 radian a
 * frame and then holds still for 50 frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;

// The rotate family, cogs and the orbit as a room joins them: a game camera at the origin looking
// along +z, the items 10 units in front of it, dragged round their middle by the mouse.
public class RotatePuzzleTests
{
    static void Fresh()
    {
        // Same reset as the item tests but with its own folder prefix; a new Guid per call keeps
        // each test's saved data apart.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "boxgame-rotate-" + Guid.NewGuid().ToString("N")));
        EngineHost.Reset();
        GameObject cam = new GameObject("GameCamera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        new GameObject("Services").AddComponent<ControlManager>();
    }

    static T Make<T>(string name, float x) where T : Component
    {
        // Only an item at x 0 sits at the screen centre; one at x 3 is off to the right, so input
        // at the centre reaches the first item.
        GameObject go = RoomScene.Body(name, new Vector3(x, 0, 10));
        go.AddComponent<TouchInterface>();
        return go.AddComponent<T>();
    }

    static Vector3 Round(float degrees)
    {
        // Screen point 100 pixels from the centre at the given angle: 0 degrees is to the right,
        // 90 straight up.
        return Centre + new Vector3(Mathf.Cos(degrees * Mathf.Deg2Rad), Mathf.Sin(degrees * Mathf.Deg2Rad), 0) * 100;
    }

    // Presses the middle, goes round it from one angle to another (counter-clockwise is positive) and lets go.
    static void Turn(float from, float to)
    {
        Mouse(Centre, true);
        // Steps 4 degrees at a time, so Turn(0, 150) sends 0, 4, ... 148 and then 150; the end
        // point is sent held, then released, and one more frame runs.
        for (float a = from; Mathf.Abs(to - a) > 0.01f; a = Mathf.MoveTowards(a, to, 4))
            Mouse(Round(a), true);
        Mouse(Round(to), true);
        Mouse(Round(to), false);
        EngineHost.RunFrame(0.02f);
    }

    static Transform Child(Component parent, Vector3 local)
    {
        // The empty child works as a weight: its world position shows which way the body has
        // swung.
        Transform t = new GameObject("Weight").transform;
        t.parent = parent.transform;
        t.localPosition = local;
        return t;
    }

    [Fact]
    public void LatchAndFreeRotateFallUnderGravity()
    {
        Fresh();
        PuzzleItemLatch latch = Make<PuzzleItemLatch>("Latch", 0);
        latch.RotateAxis = Vector3.forward;
        latch.Damping = 3;
        // The latch's weight is one unit right of its pivot and the free rotator's is one unit
        // left, so both start level and can settle only by swinging down.
        latch.CenterOfMass = Child(latch, Vector3.right);
        PuzzleItemFreeRotate free = Make<PuzzleItemFreeRotate>("Free", 3);
        free.RotateAxis = Vector3.forward;
        free.Damping = 3;
        free.Gravity = true;
        free.GravScale = 15;
        free.Com = Child(free, Vector3.left);
        EngineHost.RunFrame(0.02f);

        // the latch swings free once its first touch is over
        Tap(Centre);
        EngineHost.RunSeconds(5, 0.02f);

        // A weight below y -0.9 hangs within about 26 degrees of straight down from its pivot at y
        // 0.
        Assert.True(latch.CenterOfMass.position.y < -0.9f);
        Assert.True(free.Com.position.y < -0.9f);
    }

    [Fact]
    public void ClockHandsFollowTheBodyPastAQuarterTurn()
    {
        Fresh();
        PuzzleItemClock clock = Make<PuzzleItemClock>("Clock", 0);
        clock.MinuteHand = new GameObject("Minute").transform;
        clock.HourHand = new GameObject("Hour").transform;
        clock.MinuteRotateMult = 12;
        EngineHost.RunFrame(0.02f);

        // A 150-degree turn, past a quarter turn: the minute hand follows to 150 about x, and the
        // hour hand, with MinuteRotateMult 12, to 150 / 12 = 12.5.
        Turn(0, 150);

        Assert.True(Quaternion.Angle(Quaternion.AngleAxis(150, Vector3.right), clock.MinuteHand.localRotation) < 0.5f);
        Assert.True(Quaternion.Angle(Quaternion.AngleAxis(12.5f, Vector3.right), clock.HourHand.localRotation) < 0.5f);
    }

    [Fact]
    public void FlintSparksOncePerStrike()
    {
        Fresh();
        PuzzleItemFlint flint = Make<PuzzleItemFlint>("Flint", 0);
        flint.RotateAxis = Vector3.forward;
        flint.SparkNoises = new List<AudioClip> { new AudioClip() };
        int sparks = 0;
        flint.SparkEvent += delegate { sparks++; };
        EngineHost.RunFrame(0.02f);

        for (int strike = 0; strike < 2; strike++)
        {
            // Each strike presses the middle, moves 100 pixels right, then up, and releases; two
            // strikes must give exactly two sparks.
            Mouse(Centre, true);
            Mouse(Centre + new Vector3(100, 0, 0), true);
            Mouse(Centre + new Vector3(100, 100, 0), true);
            Mouse(Centre + new Vector3(100, 100, 0), false);
            EngineHost.RunSeconds(0.1f, 0.02f);
        }

        Assert.Equal(2, sparks);
    }

    [Fact]
    public void TwoWaySwitchReportsEachChangeBeforeAndAfterSolving()
    {
        Fresh();
        PuzzleItemTwoWaySwitch lever = Make<PuzzleItemTwoWaySwitch>("Switch", 0);
        lever.RotateAxis = Vector3.forward;
        lever.MinAngle = 5;
        lever.MaxAngle = 60;
        // Three frames run before the listeners are attached, so any change the first frames
        // report is not counted.
        EngineHost.RunFrames(3, 0.02f);
        int changes = 0, solved = 0;
        lever.OnTwoWaySwitchChanged += delegate { changes++; };
        lever.SolvedEventHandler += delegate { solved++; };

        // Turning to 70, past MaxAngle 60, changes the switch once and solves it.
        Turn(0, 70);
        Assert.Equal(1, changes);
        Assert.Equal(1, solved);

        // back through the middle to the other end
        Turn(70, -70);
        // Going from 70 to -70 crosses the middle to the other end for two more changes (3 in
        // all), while the solve count stays at 1.
        Assert.Equal(3, changes);
        Assert.Equal(1, solved);
    }

    static Animation Animated(string name)
    {
        // The clip is named Open, the name both wind items animate.
        GameObject go = new GameObject(name);
        go.AddComponent<AudioSource>();
        go.AddComponent<AnimationSaver>();
        Animation anim = go.AddComponent<Animation>();
        anim.AddClip(new AnimationClip(), "Open");
        return anim;
    }

    [Fact]
    public void WoundHandlesSpringBackNoFurtherThanTheStart()
    {
        Fresh();
        PuzzleItemWindAnimation wind = Make<PuzzleItemWindAnimation>("Wind", 0);
        wind.ObjectToAnimate = Animated("Box");
        wind.AnimName = "Open";
        wind.Damping = 90;
        PuzzleItemWindMultipleAnimations multi = Make<PuzzleItemWindMultipleAnimations>("Winds", 3);
        PuzzleItemWindMultipleAnimations.AnimInfo info = new PuzzleItemWindMultipleAnimations.AnimInfo();
        info.ObjectToAnimate = Animated("Drawer");
        info.AnimName = "Open";
        multi.AnimList = new[] { info };
        EngineHost.RunFrame(0.02f);

        // Only the wind item at the centre is turned, by 90 degrees; three seconds later both
        // items' target angles and Open clips stand at 0, none past the start.
        Turn(0, 90);
        EngineHost.RunSeconds(3, 0.02f);

        Assert.Equal(0.0f, wind.TargetAngle);
        Assert.Equal(0.0f, wind.ObjectToAnimate["Open"].normalizedTime);
        Assert.Equal(0.0f, multi.TargetAngle);
        Assert.Equal(0.0f, info.ObjectToAnimate["Open"].normalizedTime);
    }

    static DrivenCog Cog(string name, float teethOffset)
    {
        DrivenCog cog = new GameObject(name).AddComponent<DrivenCog>();
        cog.DrivenObjects = new List<ICogDriven>();
        // An offset of 1 reads as 45 degrees in these tests: 0.5 gives cog's 22.5-degree start,
        // and 10/45 gives 10.
        cog.StartToothOffset = teethOffset;
        return cog;
    }

    // Winds the handle in the middle round, a finger 20 pixels out from it, for some frames, then holds it still a second and lets go.
    static void Crank(int frames)
    {
        Vector3 at = Centre;
        for (int i = 0; i < frames + 50; i++)
        {
            if (i < frames)
                at = Centre + new Vector3(Mathf.Cos(i * 0.1f), Mathf.Sin(i * 0.1f), 0) * 20;
            Mouse(at, true);
        }
        Mouse(at, false);
    }

    [Fact]
    public void DrivenCogCountsTeethAndAlignsBothWays()
    {
        Fresh();
        CogHandle handle = Make<CogHandle>("Handle", 0);
        handle.NumTeeth = 40;
        DrivenCog cog = Cog("Cog", 0.5f), other = Cog("Other", 0);
        handle.DrivenObjects.Add(cog);
        handle.DrivenObjects.Add(other);
        DrivenCog at30 = Cog("At30", 30 / 45f), at10 = Cog("At10", 10 / 45f), at20 = Cog("At20", 20 / 45f);
        int teeth = 0;
        cog.OnHitZero += delegate { teeth++; };
        EngineHost.RunFrame(0.02f);
        cog.SetCogEnabled(true);
        other.SetCogEnabled(true);

        // the handle wound turns every cog on it 40 degrees a second about its own z, as set by its tooth
        // offset; held still it turns nothing
        Crank(150);
        // Each cog ends at its start less 120 degrees, 22.5 - 120 for cog and -120 for other,
        // wrapped into 0..360 by Repeat, with two OnHitZero events from cog on the way.
        Assert.Equal(2, teeth);
        Assert.Equal(Mathf.Repeat(22.5f - 120, 360), cog.transform.localEulerAngles.z, 1);
        Assert.Equal(Mathf.Repeat(-120, 360), other.transform.localEulerAngles.z, 1);
        Assert.Equal(Vector3.forward, cog.transform.forward);

        // Aligning at30 to at10 disables at10 at once, then moves at30 to 10 degrees and enables
        // at10 again within a second; aligning to at20 then gives 20.
        at30.AlignToCog(at10);
        Assert.False(at10.CogEnabled);
        EngineHost.RunSeconds(1, 0.02f);
        Assert.Equal(10, at30.transform.localEulerAngles.z, 1);
        Assert.True(at10.CogEnabled);

        at30.AlignToCog(at20);
        EngineHost.RunSeconds(1, 0.02f);
        Assert.Equal(20, at30.transform.localEulerAngles.z, 1);
        Assert.True(at20.CogEnabled);
    }

    [Fact]
    public void CogSliderStartsWhereSetAndReportsTheBottom()
    {
        Fresh();
        CogHandle handle = Make<CogHandle>("Handle", 0);
        CogSlider rack = new GameObject("Rack").AddComponent<CogSlider>();
        rack.MoveDistance = -1;
        // MoveDistance -1 with StartPosition 0.5 puts the rack at z -0.5 after the first frame,
        // halfway along; here the handle drives the rack directly.
        rack.StartPosition = 0.5f;
        rack.CogEnabled = true;
        handle.DrivenObjects.Add(rack);
        List<string> limits = new List<string>();
        rack.OnHitTopLimit += delegate { limits.Add("top"); };
        rack.OnHitBottomLimit += delegate { limits.Add("bottom"); };
        EngineHost.RunFrame(0.02f);
        Assert.Equal(-0.5f, rack.transform.localPosition.z, 3);

        // Fifty winding frames drive the rack to its -1 end, which reports only the bottom limit,
        // once.
        Crank(50);

        Assert.Equal(-1.0f, rack.transform.localPosition.z, 3);
        Assert.Equal(new[] { "bottom" }, limits.ToArray());
    }

    [Fact]
    public void CogHintIsOfferedAndTakenAway()
    {
        Fresh();
        GameObject hints = new GameObject("Hints");
        AudioSource chime = hints.AddComponent<AudioSource>();
        HintManager manager = hints.AddComponent<HintManager>();
        // Four hint times of one second each; these frames are 0.1 seconds long.
        manager.HintTimes = new float[] { 1, 1, 1, 1 };
        manager.HintAvailableClip = new AudioClip();
        DrivenCog cog = Cog("Cog", 0);
        cog.Hints = new List<string> { "Turn the handle." };
        EngineHost.RunFrame(0.1f);

        // the graph offers the hint, then takes it away before it is due
        cog.SetHintActive(true);
        EngineHost.RunSeconds(0.5f, 0.1f);
        // Taken away after 0.5 of the 1 second, then left for 1.5 seconds more: the chime is not
        // heard.
        cog.SetHintActive(false);
        EngineHost.RunSeconds(1.5f, 0.1f);
        Assert.False(chime.isPlaying);

        // Offered again for 1.2 seconds, longer than the one-second time, the chime plays.
        cog.SetHintActive(true);
        EngineHost.RunSeconds(1.2f, 0.1f);
        Assert.True(chime.isPlaying);
    }

    [Fact]
    public void BodyOrbitsThePoint()
    {
        Fresh();
        GameObject bird = new GameObject("Bird");
        bird.transform.position = new Vector3(2, 100, 0);
        // Gravity is off so the height stays at 100 while the bird orbits.
        bird.AddComponent<Rigidbody>().useGravity = false;
        RotateAroundPoint orbit = bird.AddComponent<RotateAroundPoint>();
        orbit.Radius = 2;
        orbit.DegsPerSecond = 90;

        // Radius 2 at 90 degrees a second: after one second the bird has gone from (2,100,0) to
        // (0,100,2), both 2 units from x 0, z 0.
        EngineHost.RunSeconds(1, 0.02f);
        // a quarter of the way round
        Assert.True((bird.transform.position - new Vector3(0, 100, 2)).magnitude < 0.1f);
    }

    [Fact]
    public void DoorAndLidAreSolvedOnceOpen()
    {
        Fresh();
        PuzzleItemDoor door = Make<PuzzleItemDoor>("Door", 0);
        door.RotateAxis = Vector3.forward;
        door.Damping = 5;
        door.RequireReleaseToSolve = true;
        PuzzleItemLid lid = Make<PuzzleItemLid>("Lid", 3);
        lid.RotateAxis = Vector3.forward;
        lid.Acceleration = 200;
        lid.CrossHalfWayClip = new AudioClip();
        AudioSource lidAudio = lid.gameObject.AddComponent<AudioSource>();
        int doorSolved = 0, lidSolved = 0;
        door.SolvedEventHandler += delegate { doorSolved++; };
        lid.SolvedEventHandler += delegate { lidSolved++; };
        EngineHost.RunFrame(0.02f);

        // the door swung past MaxAngle stops there, and is solved when let go
        Mouse(Centre, true);
        // Thirty 15-pixel steps right, 450 pixels in all, leave TargetAngle stopped at -110,
        // unsolved until release; three frames after release it is solved once.
        for (int i = 1; i <= 30; i++)
            Mouse(Centre + new Vector3(15 * i, 0, 0), true);
        Assert.Equal(-110.0f, door.TargetAngle, 3);
        Assert.Equal(0, doorSolved);
        Mouse(Centre + new Vector3(450, 0, 0), false);
        EngineHost.RunFrames(3, 0.02f);
        Assert.Equal(1, doorSolved);

        // a push sets the lid going; half way it sounds, at OpenAngle it is solved
        Vector3 onLid = Camera.main.WorldToScreenPoint(lid.transform.position);
        // A 10-pixel push and release sets the lid going; frames run until the lid's own
        // AudioSource plays, and the half-way angle is then read as the negative TargetAngle,
        // between 52.5 and 60.
        Mouse(onLid, true);
        Mouse(onLid + new Vector3(10, 0, 0), true);
        Mouse(onLid + new Vector3(10, 0, 0), false);
        while (!lidAudio.isPlaying)
            EngineHost.RunFrame(0.02f);
        Assert.InRange(-lid.TargetAngle, 52.5f, 60.0f);
        Assert.Equal(0, lidSolved);
        // Two more seconds: solved once, with the angle beyond 105.
        EngineHost.RunSeconds(2, 0.02f);
        Assert.Equal(1, lidSolved);
        Assert.True(-lid.TargetAngle > 105.0f);
    }
}
