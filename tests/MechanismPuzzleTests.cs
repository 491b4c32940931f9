using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;
using static RoomScene;

// The mechanism puzzles (maze, piano, music box, light beam, epilogue globes), joined as a scene
// would join them. A game camera sits at the origin looking along +z; the puzzles stand about 10
// units in front of it.
public class MechanismPuzzleTests
{
    static void Fresh()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "boxgame-mech-" + Guid.NewGuid().ToString("N")));
        EngineHost.Reset();
        GameObject cam = new GameObject("GameCamera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        new GameObject("Services").AddComponent<ControlManager>();
    }

    static Vector3 Screen(Vector3 world)
    {
        return Camera.main.WorldToScreenPoint(world);
    }

    // Presses at from, moves to to in steps (one frame each) and lets go there.
    static void Drag(Vector3 from, Vector3 to, int steps)
    {
        for (int i = 0; i <= steps; i++)
            Mouse(Vector3.Lerp(from, to, (float)i / steps), true);
        Mouse(to, false);
    }

    static T Part<T>(string name, Transform parent, Vector3 position) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.position = position;
        return go.AddComponent<T>();
    }

    static RotateMazeCornerPoint Corner(string name, Transform parent, float x, float y)
    {
        RotateMazeCornerPoint corner = Part<RotateMazeCornerPoint>(name, parent, new Vector3(x, y, 10));
        corner.FixedConnections = new List<RotateMazeCornerPoint>();
        corner.PotentialConnections = new List<RotateMazeCornerPoint>();
        corner.LinkedNodes = new List<RotateMazeCornerPoint>();
        return corner;
    }

    // Turns the plate round the screen centre clockwise by the angle, as a finger would.
    static void TurnPlate(float degrees)
    {
        const int steps = 10;
        for (int i = 0; i <= steps; i++)
        {
            float a = (-90f - degrees * i / steps) * Mathf.Deg2Rad;
            Mouse(Centre + new Vector3(Mathf.Cos(a), Mathf.Sin(a), 0) * 100, true);
        }
        Mouse(Centre + new Vector3(Mathf.Cos((-90f - degrees) * Mathf.Deg2Rad), Mathf.Sin((-90f - degrees) * Mathf.Deg2Rad), 0) * 100, false);
        EngineHost.RunSeconds(2, 0.02f);
    }

    [Fact]
    public void MazeSolvesOnceWhenThePlateLinksTheSliderToTheSolution()
    {
        Fresh();
        GameObject mazeGo = new GameObject("Maze");
        mazeGo.transform.position = new Vector3(0, 0, 10);
        PuzzleItemRotateMaze maze = mazeGo.AddComponent<PuzzleItemRotateMaze>();
        GameObject plateGo = Body("Plate", new Vector3(0, 0, 10.5f));
        plateGo.transform.parent = mazeGo.transform;
        plateGo.GetComponent<BoxCollider>().size = new Vector3(6, 6, 0.1f);
        plateGo.AddComponent<AudioSource>();
        plateGo.AddComponent<TouchInterface>();
        RotateMazePlate plate = plateGo.AddComponent<RotateMazePlate>();
        plate.RotateAxis = Vector3.forward;
        plate.RotateClicks = new List<AudioClip> { new AudioClip() };

        // B - A on the base; on the plate P (below the centre) leads to the solution S, and a
        // quarter turn clockwise brings P onto A.
        RotateMazeCornerPoint b = Corner("B", mazeGo.transform, 1, 0);
        RotateMazeCornerPoint a = Corner("A", mazeGo.transform, -1, 0);
        RotateMazeCornerPoint p = Corner("P", plateGo.transform, 0, -1);
        RotateMazeCornerPoint s = Corner("S", plateGo.transform, 0, -2);
        b.FixedConnections.Add(a);
        p.FixedConnections.Add(s);
        a.PotentialConnections.Add(p);
        maze.Solution = s;

        GameObject sliderGo = Body("MazeSlider", new Vector3(1, 0, 10));
        sliderGo.transform.parent = mazeGo.transform;
        RotateMazeSlider slider = sliderGo.AddComponent<RotateMazeSlider>();
        slider.CurrentPoint1 = b;
        slider.CurrentPoint2 = a;
        slider.MaxVel = 50;
        slider.HitEndClip = new List<AudioClip>();
        int solved = 0;
        maze.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);

        // Before the plate turns, the slider stops at A.
        Drag(Screen(b.transform.position), Screen(new Vector3(-3, 0, 10)), 10);
        Assert.Equal(a.transform.position.x, sliderGo.transform.position.x, 3);
        Assert.Equal(0, solved);

        TurnPlate(90);
        Assert.Equal(0f, Vector3.Distance(p.transform.position, a.transform.position), 2);
        Drag(Screen(a.transform.position), Screen(new Vector3(-3, 0, 10)), 10);
        Assert.Equal(s.transform.position.x, sliderGo.transform.position.x, 2);
        EngineHost.RunFrames(30, 0.02f);
        Assert.Equal(1, solved);

        // Turned back part way after it is solved, the plate settles on a segment again.
        TurnPlate(-30);
        Assert.Equal(0f, Mathf.Repeat(plate.TargetAngle + 1f, 90f) - 1f, 1);
        Assert.Equal(1, solved);
    }

    [Fact]
    public void MusicBoxDrumTurnsTheShortWayToEachPositionWithTheRotateSoundUp()
    {
        Fresh();
        GameObject go = new GameObject("Drum");
        go.transform.eulerAngles = new Vector3(0, 90, 0);
        MusicBoxDrum drum = go.AddComponent<MusicBoxDrum>();
        drum.ValidPositions = new float[] { 90, 300 };
        drum.ClipsForPositions = new AudioClip[0];
        drum.RotateClip = new AudioClip();
        drum.VelocityForMaxAudio = 90;
        EngineHost.RunFrame(0.02f);
        AudioSource sound = go.GetComponentInChildren<AudioSource>();

        // 90 to 300 goes down through 0, and back up through 0 again.
        foreach (int target in new[] { 2, 1 })
        {
            float from = go.transform.eulerAngles.y;
            float to = drum.ValidPositions[target - 1];
            drum.MoveToTarget(target);
            for (int i = 0; i < 100; i++)
            {
                EngineHost.RunFrame(0.02f);
                float turned = Mathf.DeltaAngle(from, go.transform.eulerAngles.y);
                Assert.True(Mathf.Abs(turned) < 160 && turned * Mathf.DeltaAngle(from, to) >= 0);
                if (i == 10)
                    Assert.Equal(1f, sound.volume);
            }
            Assert.True(Mathf.Abs(Mathf.DeltaAngle(go.transform.eulerAngles.y, to)) < 5);
            Assert.Equal(0f, sound.volume);
        }
    }

    static LightBeamPuzzle_Beam Beam(string name, LightBeamPuzzle_Beam precursor, LightBeamPuzzle_Mirror via, int position)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<MeshRenderer>();
        go.AddComponent<VisibilitySaver>().VisibleAtStart = precursor == null;
        LightBeamPuzzle_Beam beam = go.AddComponent<LightBeamPuzzle_Beam>();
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
        go.transform.position = new Vector3(0, 0, 10);
        PuzzleItemLightBeam puzzle = go.AddComponent<PuzzleItemLightBeam>();
        LightBeamPuzzle_Mirror[] mirrors = new LightBeamPuzzle_Mirror[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject m = Body("Mirror" + i, new Vector3(0, 1.5f - 3 * i, 10));
            m.transform.parent = go.transform;
            mirrors[i] = m.AddComponent<LightBeamPuzzle_Mirror>();
            mirrors[i].SlideLimit = 2;
            mirrors[i].NotchPositions = new float[] { 0, 1, 2 };
            mirrors[i].SpeedForMaxAudio = 1;
        }
        puzzle.Mirrors = new List<LightBeamPuzzle_Mirror>(mirrors);
        LightBeamPuzzle_Beam source = Beam("Beam0", null, mirrors[0], 2);
        LightBeamPuzzle_Beam middle = Beam("Beam1", source, mirrors[1], 1);
        puzzle.SolvedBeam = Beam("Beam2", middle, mirrors[1], 0);
        puzzle.Beams = new List<LightBeamPuzzle_Beam> { source, middle, puzzle.SolvedBeam };
        int solved = 0;
        puzzle.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);
        Func<LightBeamPuzzle_Beam, bool> shown = beam => beam.GetComponent<MeshRenderer>().enabled;

        // Slides the mirror from where it stands to the notch and lets go there.
        Action<int, int> slide = (i, notch) =>
        {
            Transform t = mirrors[i].transform;
            Drag(Screen(t.position), Screen(t.parent.TransformPoint(new Vector3(notch, t.localPosition.y, 0))), 8);
            EngineHost.RunFrames(3, 0.02f);
        };

        slide(0, 2);
        Assert.Equal(0f, mirrors[0].transform.localPosition.x);
        Assert.True(shown(source) && !puzzle.IsSolved);

        new SetPuzzleStateAction().In(PuzzleItemBase.PuzzleStates.Running, new[] { go });
        slide(1, 2);
        Assert.Equal(2, mirrors[1].CurrentNotch);
        Assert.False(shown(middle) || shown(puzzle.SolvedBeam));
        slide(0, 2);
        Assert.Equal(2f, mirrors[0].transform.localPosition.x);
        Assert.True(shown(middle) && !shown(puzzle.SolvedBeam));
        Assert.Equal(0, solved);
        slide(1, 1);
        Assert.True(shown(puzzle.SolvedBeam));
        EngineHost.RunFrames(30, 0.02f);
        Assert.Equal(1, solved);
    }

    static Animation Anim(GameObject go, string clip)
    {
        Animation anim = go.AddComponent<Animation>();
        AnimationClip c = new AnimationClip();
        c.name = clip;
        anim.clip = c;
        return anim;
    }

    static PianoDrum.Phrase Phrase(params PianoKey[] keys)
    {
        PianoDrum.Phrase phrase = new PianoDrum.Phrase();
        phrase.Keys = new List<PianoKey>(keys);
        phrase.MidKeyPause = 0.2f;
        phrase.EndPause = 0.2f;
        return phrase;
    }

    [Fact]
    public void PianoUnlockedByItsChordReplaysTheDrumPhraseIntoTheInsertCoinPhrase()
    {
        Fresh();
        // The keys and the drum start before the piano, which puts them to rest at its start.
        PianoKey[] keys = new PianoKey[3];
        for (int i = 0; i < 3; i++)
        {
            keys[i] = Body("PianoKey" + i, new Vector3(2 * i - 2, 0, 10)).AddComponent<PianoKey>();
            keys[i].RotateBase = keys[i].transform;
            keys[i].RotateAngle = 5;
        }
        PianoDrum drum = new GameObject("Drum").AddComponent<PianoDrum>();
        GameObject go = new GameObject("Piano");
        foreach (PianoKey key in keys)
            key.transform.parent = go.transform;
        PuzzleItemPiano piano = go.AddComponent<PuzzleItemPiano>();
        piano.WhiteKeys = new List<PianoKey>(keys);
        piano.BlackKeys = new List<PianoKey>();
        piano.UnlockCombo = new List<PianoKey> { keys[0], keys[2] };
        piano.UnlockComboTime = 5;
        piano.DemoDelay = 1;
        piano.InsertCoinPhrase = Phrase(keys[2], keys[1]);
        piano.DrumCover = Anim(new GameObject("DrumCover"), "Open");
        piano.Bellows = Anim(new GameObject("Bellows"), "Blow");
        GameObject keyDrum = new GameObject("KeyDrum");
        keyDrum.AddComponent<MeshFilter>();
        keyDrum.AddComponent<MeshRenderer>();
        Anim(keyDrum, "Turn");
        keyDrum.transform.parent = drum.transform;
        drum.Phrases = new List<PianoDrum.Phrase> { Phrase(keys[1], keys[0]), Phrase(keys[2]) };
        drum.PlaySpeed = 30;
        drum.RewindTime = 0.5f;
        drum.KeyDrum = keyDrum.transform;
        drum.KeyDrumMaxAngle = 90;
        drum.KeyDrumAnimation = keyDrum.AddComponent<AnimationSaver>();
        drum.KeyDrumAnimName = "Turn";
        piano.Drum = drum;
        GameObject button = Body("PianoButton", new Vector3(0, -3, 10));
        // The scene's graph passes the button's press on to the piano.
        button.AddComponent<PuzzleItemButton>().OnButtonPressed += delegate { piano.OnButtonPressed(); };
        int unlocked = 0, coin = 0;
        piano.OnUnlockComboPlayed += delegate { unlocked++; };
        piano.OnInsertCoinPhraseFinished += delegate { coin++; };
        EngineHost.RunFrame(0.02f);
        Action<int> play = i => Tap(Screen(keys[i].transform.position));
        Action pressButton = () => Tap(Screen(button.transform.position));
        // The drum plays key 1 first: it is pressed a moment after the demo starts.
        Func<bool> demoPlaying = () =>
        {
            for (int i = 0; i < 60; i++)
            {
                EngineHost.RunFrame(0.02f);
                if (keys[1].transform.localRotation != Quaternion.identity)
                    return true;
            }
            return false;
        };

        play(2);
        play(0);
        pressButton();
        Assert.False(demoPlaying());
        Assert.Equal(0, unlocked);

        play(0);
        play(2);
        pressButton();
        Assert.Equal(1, unlocked);
        Assert.True(demoPlaying());
        EngineHost.RunSeconds(1.5f, 0.02f);

        // A wrong note: the drum plays the phrase again before the replay counts.
        play(2);
        Assert.True(demoPlaying());
        EngineHost.RunSeconds(1.5f, 0.02f);
        foreach (int i in new[] { 1, 0, 2 })
        {
            Assert.False(piano.Bellows.isPlaying);
            play(i);
        }
        Assert.True(piano.Bellows.isPlaying);
        Assert.Equal(0, coin);
        EngineHost.RunSeconds(1, 0.02f);
        Assert.Equal(1, coin);
        EngineHost.RunSeconds(3, 0.02f);
        Assert.Equal(1, coin);
    }

    [Fact]
    public void EpiGlobesSliderTravelsPointToPointAndSolvesThePuzzleOnce()
    {
        Fresh();
        // S - A - B in a row; the globe below carries the S - A path, the turn path sits at A.
        EpiGlobePoint[] points = new EpiGlobePoint[3];
        for (int i = 0; i < 3; i++)
        {
            points[i] = Part<EpiGlobePoint>("Point" + "SAB"[i], null, new Vector3(2 * i - 2, 0, 10));
            points[i].Connections = new List<EpiGlobePoint>();
        }
        points[0].Connections.Add(points[1]);
        points[1].Connections.AddRange(new[] { points[0], points[2] });
        points[2].Connections.Add(points[1]);
        GameObject globeGo = Body("Globe", new Vector3(-1, -2, 10));
        EpiGlobeGlobe globe = globeGo.AddComponent<EpiGlobeGlobe>();
        EpiGlobeGlobe.Connection link = new EpiGlobeGlobe.Connection();
        link.ConnectedPoint1 = points[0];
        link.ConnectedPoint2 = points[1];
        globe.Connections = new List<EpiGlobeGlobe.Connection> { link };
        globe.Gear = Part<Movement>("Gear", globeGo.transform, globeGo.transform.position).transform;
        EpiGlobesTurnPath turn = Part<EpiGlobesTurnPath>("TurnPath", null, Vector3.zero);
        turn.PointOnPath = points[1];
        Animation switchAnim = Anim(turn.gameObject, "Switch");
        switchAnim.wrapMode = WrapMode.ClampForever;
        turn.SwitchAnimations = new List<Animation> { switchAnim };
        GameObject sliderGo = Body("GlobeSlider", points[0].transform.position);
        EpiGlobeSlider slider = sliderGo.AddComponent<EpiGlobeSlider>();
        slider.InitialPoint1 = points[0];
        slider.InitialPoint2 = points[1];
        slider.MaxSliderVelocity = 0.2f;
        slider.AutoMoveVelocity = 0.25f;
        slider.TransitionDistSq = 0.01f;
        slider.VelocityForMaxAudio = 1;
        PuzzleItemEpiGlobes puzzle = new GameObject("EpiGlobes").AddComponent<PuzzleItemEpiGlobes>();
        puzzle.Globes = new List<EpiGlobeGlobe> { globe };
        puzzle.Points = new List<EpiGlobePoint>(points);
        puzzle.Slider = slider;
        puzzle.TurnPaths = new List<EpiGlobesTurnPath> { turn };
        int solved = 0;
        puzzle.SolvedEventHandler += delegate { solved++; };
        EngineHost.RunFrame(0.02f);
        // Drags the slider from where it stands by the offset, then lets it finish its move.
        Action<Vector3> push = offset =>
        {
            Drag(Screen(sliderGo.transform.position), Screen(sliderGo.transform.position + offset), 4);
            EngineHost.RunFrames(20, 0.02f);
        };

        push(Vector3.right);
        Assert.Equal(0f, Vector3.Distance(sliderGo.transform.position, points[1].transform.position), 3);
        EngineHost.RunFrames(20, 0.02f);
        Assert.Equal(0f, Vector3.Distance(sliderGo.transform.position, points[1].transform.position), 3);
        push(Vector3.up);
        Assert.Equal(0f, Vector3.Distance(sliderGo.transform.position, points[1].transform.position), 3);
        Assert.False(globe.IsSolved || turn.IsSolved || puzzle.IsSolved);

        push(Vector3.right);
        Assert.Equal(0f, Vector3.Distance(sliderGo.transform.position, points[2].transform.position), 3);
        Assert.True(globe.IsSolved);
        EngineHost.RunFrames(60, 0.02f);
        Assert.Equal(switchAnim["Switch"].length, switchAnim["Switch"].time);
        Assert.Equal(1, solved);
    }
}
