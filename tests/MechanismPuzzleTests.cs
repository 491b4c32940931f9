using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;
using static RoomScene;

// The mechanism puzzles (maze, music box, light beam, piano, epilogue globes), joined as a scene
// would join them. A game camera sits at the origin looking along +z; the puzzles stand about 10
// units in front of it.
public class MechanismPuzzleTests
{
    static void Fresh()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "boxgame-mech-" + Guid.NewGuid().ToString("N")));
        EngineHost.Reset();
        new GameObject("GameCamera", typeof(Camera)).tag = "MainCamera";
        new GameObject("Services").AddComponent<ControlManager>();
    }

    static Vector3 Screen(Vector3 world) => Camera.main.WorldToScreenPoint(world);

    static Vector3 Screen(Component c) => Screen(c.transform.position);

    // Presses at from, moves to to in steps (a frame each, after which eachFrame looks on) and
    // lets go there.
    static void Drag(Vector3 from, Vector3 to, int steps = 8, Action eachFrame = null)
    {
        for (int i = 0; i <= steps; i++)
        {
            Mouse(Vector3.Lerp(from, to, (float)i / steps), true);
            eachFrame?.Invoke();
        }
        Mouse(to, false);
    }

    static T Part<T>(string name, Transform parent, float x, float y) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.position = new Vector3(x, y, 10);
        return go.AddComponent<T>();
    }

    static Animation Anim(GameObject go, string clip)
    {
        Animation anim = go.AddComponent<Animation>();
        anim.clip = new AnimationClip { name = clip };
        return anim;
    }

    static RotateMazeCornerPoint Corner(string name, Transform parent, float x, float y, RotateMazeCornerPoint to = null)
    {
        var corner = Part<RotateMazeCornerPoint>(name, parent, x, y);
        corner.FixedConnections = to == null ? new() : new() { to };
        corner.PotentialConnections = new();
        corner.LinkedNodes = new();
        return corner;
    }

    // A finger turns the plate round the screen centre, clockwise by the angle, and lets go.
    static void TurnPlate(float degrees)
    {
        for (int i = 0; i <= 10; i++)
        {
            float a = (-90f - degrees * i / 10) * Mathf.Deg2Rad;
            Mouse(Centre + new Vector3(Mathf.Cos(a), Mathf.Sin(a), 0) * 100, i < 10);
        }
        EngineHost.RunSeconds(2, 0.02f);
    }

    [Fact]
    public void MazeSolvesOnceWhenThePlateLinksTheSliderToTheSolution()
    {
        Fresh();
        GameObject mazeGo = new GameObject("Maze");
        var maze = mazeGo.AddComponent<PuzzleItemRotateMaze>();
        GameObject plateGo = Body("Plate", new Vector3(0, 0, 10.5f));
        plateGo.transform.parent = mazeGo.transform;
        plateGo.GetComponent<BoxCollider>().size = new Vector3(6, 6, 0.1f);
        plateGo.AddComponent<AudioSource>();
        plateGo.AddComponent<TouchInterface>();
        var plate = plateGo.AddComponent<RotateMazePlate>();
        plate.RotateAxis = Vector3.forward;
        plate.RotateClicks = new() { new AudioClip() };
        // B - A on the base; on the plate P leads to the solution S, and a quarter turn clockwise
        // brings P onto A.
        var a = Corner("A", mazeGo.transform, -1, 0);
        var b = Corner("B", mazeGo.transform, 1, 0, a);
        maze.Solution = Corner("S", plateGo.transform, 0, -2);
        var p = Corner("P", plateGo.transform, 0, -1, maze.Solution);
        a.PotentialConnections.Add(p);
        GameObject sliderGo = Body("MazeSlider", b.transform.position);
        sliderGo.transform.parent = mazeGo.transform;
        var slider = sliderGo.AddComponent<RotateMazeSlider>();
        slider.CurrentPoint1 = b;
        slider.CurrentPoint2 = a;
        slider.MaxVel = 50;
        slider.HitEndClip = new();
        int solved = 0;
        maze.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);

        Drag(Screen(b), Screen(new Vector3(-3, 0, 10)));
        Assert.True(sliderGo.transform.position.x == -1f && solved == 0);
        TurnPlate(90);
        Drag(Screen(a), Screen(new Vector3(-3, 0, 10)));
        Assert.Equal(-2f, sliderGo.transform.position.x, 2);
        EngineHost.RunFrames(30, 0.02f);
        Assert.Equal(1, solved);

        // Turned back part way after it is solved, the plate settles on a segment again, and its
        // clicks die away.
        TurnPlate(-30);
        Assert.Equal(-90f, plate.TargetAngle, 1);
        Assert.Equal(1, solved);
        EngineHost.RunSeconds(1.1f, 0.02f);
        Assert.False(plateGo.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void MazeSliderComesBackPartWayAlongItsPathFromASave()
    {
        Fresh();
        RotateMazeSlider slider = null;
        EngineHost.RegisterScene("Maze", () =>
        {
            new GameObject("GameCamera", typeof(Camera)).tag = "MainCamera";
            new GameObject("Services").AddComponent<ControlManager>().gameObject.AddComponent<SaveManager>();
            GameObject mazeGo = new GameObject("Maze");
            mazeGo.AddComponent<PuzzleItemRotateMaze>();
            var a = Corner("A", mazeGo.transform, -1, 0);
            slider = Body("MazeSlider", new Vector3(1, 0, 10)).AddComponent<RotateMazeSlider>();
            slider.transform.parent = mazeGo.transform;
            slider.CurrentPoint1 = Corner("B", mazeGo.transform, 1, 0, a);
            slider.CurrentPoint2 = a;
            slider.MaxVel = 50;
            slider.HitEndClip = new();
        });
        EngineHost.LoadScene("Maze");
        EngineHost.RunFrame(0.02f);

        Drag(Screen(slider), Screen(new Vector3(0, 0, 10)));
        SaveManager.Instance.RequestSave();
        EngineHost.RunFrame(0.02f);
        SaveManager.Instance.OnDestroy();
        EngineHost.LoadScene("Maze");
        EngineHost.RunFrame(0.02f);
        Assert.Equal(0f, slider.transform.position.x, 3);
    }

    [Fact]
    public void MusicBoxDrumTurnsTheShortWayToEachPositionWithTheRotateSoundUp()
    {
        Fresh();
        GameObject go = new GameObject("Drum");
        go.transform.eulerAngles = new Vector3(0, 90, 0);
        var drum = go.AddComponent<MusicBoxDrum>();
        drum.ValidPositions = new float[] { 90, 300 };
        drum.ClipsForPositions = new AudioClip[0];
        drum.VelocityForMaxAudio = 90;
        EngineHost.RunFrame(0.02f);
        AudioSource sound = go.GetComponentInChildren<AudioSource>();

        // 90 to 300 turns down through 0, and back up through 0 again.
        foreach (int target in new[] { 2, 1 })
        {
            float from = go.transform.eulerAngles.y, to = drum.ValidPositions[target - 1];
            drum.MoveToTarget(target);
            for (int i = 0; i < 100; i++)
            {
                EngineHost.RunFrame(0.02f);
                float turned = Mathf.DeltaAngle(from, go.transform.eulerAngles.y);
                Assert.True(Mathf.Abs(turned) < 160 && turned * Mathf.DeltaAngle(from, to) >= 0);
                Assert.True(i != 10 || sound.volume == 1f);
            }
            Assert.True(Mathf.Abs(Mathf.DeltaAngle(go.transform.eulerAngles.y, to)) < 5);
            Assert.Equal(0f, sound.volume);
        }
    }

    static LightBeamPuzzle_Beam Beam(LightBeamPuzzle_Beam precursor, LightBeamPuzzle_Mirror via, int position)
    {
        GameObject go = new GameObject("Beam");
        go.AddComponent<MeshRenderer>();
        go.AddComponent<VisibilitySaver>().VisibleAtStart = precursor == null;
        var beam = go.AddComponent<LightBeamPuzzle_Beam>();
        beam.Precursor = precursor;
        beam.ViaMirror = via;
        beam.MirrorPosition = position;
        return beam;
    }

    [Fact]
    public void LightBeamLightsBeamByBeamAsTheRunningMirrorsReachTheirNotches()
    {
        Fresh();
        GameObject go = new GameObject("LightBeam");
        var puzzle = go.AddComponent<PuzzleItemLightBeam>();
        puzzle.ActiveNoise = new AudioClip();
        puzzle.Mirrors = new();
        for (int i = 0; i < 2; i++)
        {
            var mirror = Body("Mirror" + i, new Vector3(0, 1.5f - 3 * i, 10)).AddComponent<LightBeamPuzzle_Mirror>();
            mirror.transform.parent = go.transform;
            mirror.SlideLimit = 2;
            mirror.NotchPositions = new float[] { 0, 1, 2 };
            puzzle.Mirrors.Add(mirror);
        }
        var first = Beam(null, puzzle.Mirrors[0], 2);
        var second = Beam(first, puzzle.Mirrors[1], 1);
        puzzle.SolvedBeam = Beam(second, puzzle.Mirrors[1], 0);
        int solved = 0;
        puzzle.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);
        Func<LightBeamPuzzle_Beam, bool> lit = beam => beam.GetComponent<MeshRenderer>().enabled;
        Action<int, int> slide = (i, notch) =>
        {
            Transform t = puzzle.Mirrors[i].transform;
            Drag(Screen(t.position), Screen(t.position + Vector3.right * (notch - t.position.x)));
            EngineHost.RunFrames(3, 0.02f);
        };

        slide(0, 2);
        Assert.Equal(0f, puzzle.Mirrors[0].transform.position.x);
        Assert.True(lit(first) && !puzzle.IsSolved);
        Assert.False(go.GetComponent<AudioSource>().isPlaying);
        new SetPuzzleStateAction().In(PuzzleItemBase.PuzzleStates.Running, new[] { go });
        Assert.True(go.GetComponent<AudioSource>().isPlaying);
        slide(1, 2);
        Assert.False(lit(second) || lit(puzzle.SolvedBeam));
        slide(0, 2);
        Assert.Equal(2f, puzzle.Mirrors[0].transform.position.x);
        Assert.True(lit(second) && !lit(puzzle.SolvedBeam) && solved == 0);
        slide(1, 1);
        Assert.True(lit(puzzle.SolvedBeam));
        EngineHost.RunFrames(30, 0.02f);
        Assert.Equal(1, solved);
    }

    static PianoDrum.Phrase Phrase(params PianoKey[] keys)
    {
        return new PianoDrum.Phrase { Keys = new List<PianoKey>(keys), MidKeyPause = 0.2f, EndPause = 0.2f };
    }

    [Fact]
    public void PianoUnlockedByItsChordReplaysTheDrumPhraseIntoTheInsertCoinPhrase()
    {
        Fresh();
        // The keys and the drum start before the piano, which puts them to rest at its start.
        var keys = new PianoKey[3];
        for (int i = 0; i < 3; i++)
        {
            keys[i] = Body("PianoKey" + i, new Vector3(2 * i - 2, 0, 10)).AddComponent<PianoKey>();
            keys[i].RotateBase = keys[i].transform;
            keys[i].RotateAngle = 5;
        }
        GameObject keyDrum = new GameObject("KeyDrum", typeof(MeshFilter), typeof(MeshRenderer));
        Anim(keyDrum, "Turn");
        var drum = new GameObject("Drum").AddComponent<PianoDrum>();
        drum.Phrases = new() { Phrase(keys[1], keys[0]), Phrase(keys[2]) };
        drum.PlaySpeed = 30;
        drum.RewindTime = 0.5f;
        drum.KeyDrum = keyDrum.transform;
        drum.KeyDrumMaxAngle = 90;
        drum.KeyDrumAnimation = keyDrum.AddComponent<AnimationSaver>();
        drum.KeyDrumAnimName = "Turn";
        // The piano's case lies behind its keys.
        GameObject go = Body("Piano", new Vector3(0, 0, 10.5f));
        go.GetComponent<BoxCollider>().size = new Vector3(8, 2, 0.1f);
        foreach (PianoKey key in keys)
            key.transform.parent = go.transform;
        var piano = go.AddComponent<PuzzleItemPiano>();
        piano.WhiteKeys = new(keys);
        piano.BlackKeys = new();
        piano.UnlockCombo = new() { keys[0], keys[2] };
        piano.UnlockComboTime = 5;
        piano.DemoDelay = 1;
        piano.InsertCoinPhrase = Phrase(keys[2], keys[1]);
        piano.DrumCover = Anim(new GameObject("DrumCover"), "Open");
        piano.Bellows = Anim(new GameObject("Bellows"), "Blow");
        piano.Drum = drum;
        var button = Body("PianoButton", new Vector3(0, -3, 10)).AddComponent<PuzzleItemButton>();
        // The scene's graph passes the button's press on to the piano.
        button.OnButtonPressed += delegate { piano.OnButtonPressed(); };
        int unlocked = 0, coin = 0, demos = 0;
        piano.OnUnlockComboPlayed += delegate { unlocked++; };
        piano.OnPlayedAllPhrases += delegate { demos++; };
        piano.OnInsertCoinPhraseFinished += delegate { coin++; };
        EngineHost.RunFrame(0.02f);
        Action<int[]> play = notes => { foreach (int i in notes) Tap(Screen(keys[i])); };
        // The drum's phrase begins with key 1, pressed a moment after the demo starts.
        Func<bool> demoPlays = () =>
        {
            for (int i = 0; i < 60 && keys[1].transform.localRotation == Quaternion.identity; i++)
                EngineHost.RunFrame(0.02f);
            return keys[1].transform.localRotation != Quaternion.identity;
        };

        // One finger holds key 2 while another begins on the case between keys and ends, or slides,
        // on key 0 as the first lets go: key 2 comes up.
        foreach (TouchPhase phase in new[] { TouchPhase.Ended, TouchPhase.Moved })
        {
            EngineHost.SetTouches(Finger(0, Screen(keys[2]), TouchPhase.Began), Finger(1, Screen(new Vector3(-1, 0, 10)), TouchPhase.Began));
            EngineHost.RunFrame(0.02f);
            EngineHost.SetTouches(Finger(1, Screen(keys[0]), phase), Finger(0, Screen(keys[2]), TouchPhase.Ended));
            EngineHost.RunFrame(0.02f);
            EngineHost.SetTouches(Finger(1, Screen(keys[0]), TouchPhase.Ended));
            EngineHost.RunFrame(0.02f);
            Assert.Equal(Quaternion.identity, keys[2].transform.localRotation);
        }
        play(new[] { 2, 0 });
        Tap(Screen(button));
        Assert.False(demoPlays());
        play(new[] { 0, 2 });
        Tap(Screen(button));
        Assert.True(unlocked == 1 && demoPlays());
        EngineHost.RunSeconds(0.8f, 0.02f);
        Assert.False(piano.DrumCover.isPlaying);
        EngineHost.RunSeconds(0.7f, 0.02f);
        Assert.True(demos == 1 && piano.DrumCover.isPlaying);
        // A wrong note: the drum plays its phrase again before the replay counts.
        play(new[] { 2 });
        Assert.True(demoPlays());
        EngineHost.RunSeconds(1.5f, 0.02f);
        play(new[] { 1, 0 });
        Assert.False(piano.Bellows.isPlaying);
        play(new[] { 2 });
        Assert.True(piano.Bellows.isPlaying && coin == 0);
        EngineHost.RunSeconds(4, 0.02f);
        Assert.Equal(1, coin);
    }

    // The points at the given places, a globe below carrying the given paths, and the puzzle with
    // its slider on the first point, heading for the second.
    static PuzzleItemEpiGlobes EpiGlobes(Vector2[] at, params (int, int, bool)[] paths)
    {
        var points = new List<EpiGlobePoint>();
        foreach (Vector2 p in at)
            points.Add(Part<EpiGlobePoint>("Point" + points.Count, null, p.x, p.y));
        var globe = Body("Globe", new Vector3(-1, -2, 10)).AddComponent<EpiGlobeGlobe>();
        globe.Connections = new();
        foreach (var (from, to, left) in paths)
            globe.Connections.Add(new EpiGlobeGlobe.Connection { ConnectedPoint1 = points[from], ConnectedPoint2 = points[to], PathIsLeftOfGear = left });
        globe.Gear = Part<Movement>("Gear", globe.transform, -1, -2).transform;
        var slider = Body("GlobeSlider", points[0].transform.position).AddComponent<EpiGlobeSlider>();
        slider.InitialPoint1 = points[0];
        slider.InitialPoint2 = points[1];
        slider.MaxSliderVelocity = 0.2f;
        slider.AutoMoveVelocity = 12.5f;
        slider.TransitionDistSq = 0.01f;
        slider.SlideLoop = new AudioClip();
        slider.VelocityForMaxAudio = 10;
        var puzzle = new GameObject("EpiGlobes").AddComponent<PuzzleItemEpiGlobes>();
        puzzle.Globes = new() { globe };
        puzzle.Points = points;
        puzzle.Slider = slider;
        puzzle.TurnPaths = new();
        return puzzle;
    }

    // Drags the globe slider the way given, lets it finish its move, and tells where it ended.
    static int Push(PuzzleItemEpiGlobes puzzle, Vector3 way, Action eachFrame = null)
    {
        Transform slider = puzzle.Slider.transform;
        Drag(Screen(slider), Screen(slider.position + way), 4, eachFrame);
        EngineHost.RunFrames(30, 0.02f);
        return puzzle.Points.FindIndex(p => Vector3.Distance(p.transform.position, slider.position) < 0.001f);
    }

    [Fact]
    public void EpiGlobesGearFollowsTheSliderBothWaysAndThePuzzleSolvesOnceItsGlobeIs()
    {
        Fresh();
        // S - A - B in a row; the globe below carries the S - A path, the turn path is at A.
        var puzzle = EpiGlobes(new Vector2[] { new(-2, 0), new(0, 0), new(2, 0) }, (0, 1, true));
        var points = puzzle.Points;
        points[0].Connections = new() { points[1] };
        points[1].Connections = new() { points[0], points[2] };
        points[2].Connections = new() { points[1] };
        var globe = puzzle.Globes[0];
        var turn = Part<EpiGlobesTurnPath>("TurnPath", null, 0, 0);
        turn.PointOnPath = points[1];
        Animation switches = Anim(turn.gameObject, "Switch");
        switches.wrapMode = WrapMode.ClampForever;
        turn.SwitchAnimations = new() { switches };
        puzzle.TurnPaths.Add(turn);
        int solved = 0;
        puzzle.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);
        AudioSource slide = puzzle.Slider.GetComponent<AudioSource>();
        Assert.False(slide.isPlaying);
        // Pushes, keeping the loudest slide sound and where the gear was heading on each frame of
        // the drag.
        float loudest = 0;
        var gearTargets = new List<float>();
        Func<Vector3, int> push = way =>
        {
            loudest = 0;
            gearTargets.Clear();
            return Push(puzzle, way, () =>
            {
                loudest = Mathf.Max(loudest, slide.isPlaying ? slide.volume : 0);
                gearTargets.Add(globe.Gear.GetComponent<Movement>().target.z);
            });
        };

        // To A and straight back solves nothing.
        Assert.True(push(Vector3.right) == 1 && loudest > 0.5f && !slide.isPlaying);
        Assert.True(push(Vector3.left) == 0 && solved == 0);
        Assert.Equal(1, push(Vector3.right));
        Assert.Contains(gearTargets, t => t > 45 && t < 135);
        Assert.Equal(180f, globe.Gear.localEulerAngles.z, 1);
        Assert.Equal(1, push(Vector3.up));
        Assert.False(globe.IsSolved || puzzle.IsSolved);
        Assert.Equal(2, push(Vector3.right));
        Assert.True(globe.IsSolved);
        EngineHost.RunFrames(60, 0.02f);
        Assert.Equal(1f, switches["Switch"].time);
        Assert.Equal(1, solved);
        // Back over the solved globe the gear turns back, and the slider keeps taking drags.
        Assert.Equal(1, push(Vector3.left));
        Assert.Equal(0, push(Vector3.left));
        Assert.Equal(0f, globe.Gear.localEulerAngles.z, 1);
        Assert.True(push(Vector3.right) == 1 && solved == 1);
    }

    [Fact]
    public void EpiGlobePathIsLinkedAfreshOnEachMoveAndItsGlobeUnsolvesWhenOneEndLeadsAway()
    {
        Fresh();
        // S - A - B in a row and D above S, joined to S and A; the globe carries S - A and A - B.
        var puzzle = EpiGlobes(new Vector2[] { new(-2, 0), new(0, 0), new(2, 0), new(-2, 3) }, (0, 1, true), (1, 2, true));
        var p = puzzle.Points;
        p[0].Connections = new() { p[1], p[3] };
        p[1].Connections = new() { p[3], p[0], p[2] };
        p[2].Connections = new() { p[1] };
        p[3].Connections = new() { p[0], p[1] };
        EngineHost.RunFrame(0.02f);

        // To A, back to S and up to D: S and A each lead to the other.
        Assert.True(Push(puzzle, Vector3.right) == 1 && Push(puzzle, Vector3.left) == 0 && Push(puzzle, Vector3.up) == 3);
        Assert.True(p[0].PathToStart == p[1] && p[1].PathToStart == p[0] && puzzle.Globes[0].IsSolved);
        // Down to A and on to B: A leads to S, and S now to D.
        Assert.True(Push(puzzle, p[1].transform.position - p[3].transform.position) == 1 && Push(puzzle, Vector3.right) == 2);
        Assert.True(p[0].PathToStart == p[3] && p[1].PathToStart == p[0]);
        Assert.False(puzzle.Globes[0].IsSolved);
    }

    [Fact]
    public void EpiRotateMazeSliderHitsTheSolutionOnceWhenItReachesIt()
    {
        Fresh();
        var centre = new GameObject("MazeCentre").transform;
        centre.position = new Vector3(-3, 0, 10);
        centre.eulerAngles = new Vector3(-90, 0, 0);
        var start = Part<EpiRotateMazeCorner>("Start", null, -2, 0);
        var end = Part<EpiRotateMazeCorner>("End", null, 2, 0);
        start.FixedConnections = new() { end };
        end.FixedConnections = new();
        // Set up before it wakes, as a scene's slider is.
        GameObject go = Body("MazeSlider", start.transform.position);
        go.SetActive(false);
        var slider = go.AddComponent<EpiRotateMazeSlider>();
        slider.CurrentPoint1 = start;
        slider.CurrentPoint2 = end;
        slider.SolutionPoint = end;
        slider.MazeCenter = centre;
        slider.MaxVel = 50;
        slider.HitEndClip = new() { new AudioClip() };
        int hits = 0;
        slider.OnHitSolution += delegate { hits++; };
        go.SetActive(true);
        EngineHost.RunFrame(0.02f);

        // The finger goes past the solution and stays there.
        for (int i = 0; i <= 20; i++)
            Mouse(Screen(new Vector3(Mathf.Min(-2 + i * 0.5f, 4), 0, 10)), true);
        Mouse(Screen(new Vector3(4, 0, 10)), false);
        Assert.Equal(2f, slider.transform.position.x, 3);
        Assert.Equal(1, hits);
    }
}
