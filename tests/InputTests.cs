/*
 * Checks how ControlManager routes mouse-driven touches to scene objects. Setup resets the host
 * and adds a camera tagged MainCamera and a ControlManager. Each test then places colliders
 * straight ahead of the camera, so the screen centre hits them. Presses and releases go through
 * Pointer's Mouse and Tap helpers. The tests read back the events, positions and message text that
 * the touched component produced, and nothing carries over between tests except the fixed data
 * folder.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;

// Touch input through the control manager: a game camera at the origin looking along +z, and
// collider-carrying objects 10 units in front of it.
public class InputTests
{
    static ControlManager Setup()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "boxgame-input-tests"));
        EngineHost.Reset();
        GameObject cam = new GameObject("GameCamera");
        // The MainCamera tag lets Camera.main return this camera, which the tests use to project
        // world points to the screen.
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        return new GameObject("Services").AddComponent<ControlManager>();
    }

    /// <summary>
    /// Returns the button and, through the out array, two flags set by its pressed and released
    /// events. The array is shared with the handlers, so later reads see which events fired.
    /// </summary>
    static PuzzleItemButton Button(out bool[] pressedReleased)
    {
        GameObject go = new GameObject("Button_A");
        go.transform.position = new Vector3(0, 0, 10);
        go.AddComponent<BoxCollider>();
        PuzzleItemButton button = go.AddComponent<PuzzleItemButton>();
        bool[] flags = new bool[2];
        button.OnButtonPressed += delegate { flags[0] = true; };
        button.OnButtonReleased += delegate { flags[1] = true; };
        pressedReleased = flags;
        return button;
    }

    [Fact]
    public void TapPushesButtonAndReleaseLiftsIt()
    {
        Setup();
        bool[] events;
        PuzzleItemButton button = Button(out events);

        Mouse(Centre, true);
        Assert.True(events[0]);
        Assert.False(events[1]);
        // A held press lowers the button by 0.2 units in y, and the release puts it back at 0.
        Assert.Equal(-0.2f, button.transform.position.y, 3);

        Mouse(Centre, false);
        Assert.True(events[1]);
        Assert.Equal(0.0f, button.transform.position.y, 3);
    }

    [Fact]
    public void TapOnAPartOfTheButtonNeitherPushesNorLiftsIt()
    {
        Setup();
        bool[] events;
        PuzzleItemButton button = Button(out events);
        // a part of the button beside it: its touches go to the button's touch interface
        GameObject part = new GameObject("Button_A_Rim");
        part.transform.position = new Vector3(2, 0, 10);
        part.AddComponent<BoxCollider>();
        // Parenting the rim under the button routes the rim's touches to the button, yet a tap on
        // the rim must not press the button.
        part.transform.parent = button.transform;

        Tap(Camera.main.WorldToScreenPoint(part.transform.position));

        Assert.False(events[0]);
        Assert.False(events[1]);
        Assert.Equal(0.0f, button.transform.position.y, 3);
    }

    [Fact]
    public void TapOnTheSignShowsItsMessage()
    {
        Setup();
        GameObject managers = new GameObject("Managers");
        managers.AddComponent<AudioSource>();
        MessageBox box = managers.AddComponent<MessageBox>();
        box.MainText = new GameObject("MessageText").AddComponent<UILabel>();
        box.ContinueText = new GameObject("MessageContinue").AddComponent<UILabel>();
        GameObject sign = new GameObject("Sign");
        sign.transform.position = new Vector3(0, 0, 10);
        sign.AddComponent<BoxCollider>();
        sign.AddComponent<PuzzleItemNoInteractionMessage>();

        Tap(Centre);
        // One more frame runs after the tap before the message text is checked.
        EngineHost.RunFrame(0.02f);

        Assert.True(box.MainText.enabled);
        Assert.Equal("I'm pretty sure this is just a sign, my friend.", box.MainText.text);
    }

    [Fact]
    public void DragReachesTouchMoveByName()
    {
        Setup();
        // The mirror declares TouchStart/TouchMove/TouchEnd and subscribes none of them.
        GameObject go = new GameObject("Mirror_1");
        go.transform.position = new Vector3(0, 0, 10);
        go.AddComponent<BoxCollider>();
        LightBeamPuzzle_Mirror mirror = go.AddComponent<LightBeamPuzzle_Mirror>();
        PuzzleItemLightBeam puzzle = new GameObject("LightBeam").AddComponent<PuzzleItemLightBeam>();
        puzzle.Mirrors = new System.Collections.Generic.List<LightBeamPuzzle_Mirror> { mirror };
        puzzle.PuzzleState = PuzzleItemBase.PuzzleStates.Running;
        mirror.SlideLimit = 5.0f;
        // With notches at 0, 1 and 2 and a slide limit of 5, an 80-pixel drag leaves the mirror
        // between 1.1 and 1.3. The release then settles it on the notch at 1.
        mirror.NotchPositions = new float[] { 0.0f, 1.0f, 2.0f };

        Mouse(Centre, true);
        Mouse(Centre + new Vector3(40, 0, 0), true);
        Mouse(Centre + new Vector3(80, 0, 0), true);
        Assert.InRange(go.transform.position.x, 1.1f, 1.3f);

        Mouse(Centre + new Vector3(80, 0, 0), false);
        Assert.Equal(1.0f, go.transform.position.x, 3);
    }

    [Fact]
    public void TapOnNothingReachesNobody()
    {
        Setup();
        bool[] events;
        PuzzleItemButton button = Button(out events);

        // This point sits near the screen corner, away from the button in front of the camera.
        Mouse(new Vector3(20, 20, 0), true);
        Mouse(new Vector3(20, 20, 0), false);

        Assert.False(events[0]);
        Assert.False(events[1]);
        Assert.Equal(0.0f, button.transform.position.y, 3);
    }

    [Fact]
    public void ControlsOffDeliverNothing()
    {
        ControlManager controls = Setup();
        bool[] events;
        PuzzleItemButton button = Button(out events);

        // With ControlsEnabled false, both the press and the release are dropped.
        controls.ControlsEnabled = false;
        Mouse(Centre, true);
        Mouse(Centre, false);
        Assert.False(events[0]);
        Assert.False(events[1]);

        controls.ControlsEnabled = true;
        // Input is blocked for 0.5 s even though controls are on. After 25 frames of 0.02 s, the
        // next press gets through.
        ControlManager.StopAllControlForSeconds(0.5f);
        Mouse(Centre, true);
        Mouse(Centre, false);
        Assert.False(events[0]);

        EngineHost.RunSeconds(0.5f, 0.02f);
        Mouse(Centre, true);
        Assert.True(events[0]);
    }
}
