/*
 * Runs the save round trip end to end through the EngineHost harness. Each test points the
 * persistent data path at a new temporary folder, registers scene builders, loads the scene and
 * runs one frame, changes some state, saves, then reloads the scene and checks what came back. The
 * helpers share static engine state, so every test calls Fresh before it registers any scene. The
 * last tests check SaveThread on its own and how a locked puzzle reports a tap.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using Xunit;

// The save pipeline: SaveManager registers the scene's savers, writes MainSaveFile.xml on its
// SaveThread when a save is requested, and LoadMainSave puts a freshly built scene back.
public class SavingTests
{
    /// <summary>
    /// Lets a test add a PuzzleItemBase to a GameObject without adding any behaviour, so the solved
    /// flag and state that are saved and restored come only from the base class.
    /// </summary>
    public class SavedPuzzle : PuzzleItemBase { }

    /// <summary>
    /// Holds one bool, one int and one string field, so the graph test can check that
    /// uScriptStateSaver stores each kind and gives the values back to this component.
    /// </summary>
    public class SavedLogic : uScriptLogic
    {
        public bool Opened;
        public int Turns;
        public string Code;
    }

    /// <summary>
    /// A second logic on the same child. Its Lit flag shows that values go back to the component
    /// that held them, not just to the first logic found.
    /// </summary>
    public class OtherLogic : uScriptLogic
    {
        public bool Lit;
    }

    /// <summary>
    /// The GUID gives each test its own folder, so one test never reads another's save. The folder
    /// is not created here, which is why tests that write files directly create it first. The
    /// checks on dir show that Application.persistentDataPath is expected to resolve to this folder
    /// after Reset.
    /// </summary>
    static string Fresh()
    {
        string dir = Path.Combine(Path.GetTempPath(), "boxgame-saving-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
        EngineHost.Reset();
        return dir;
    }

    // A save manager, a puzzle, and a sign that carries three savers.
    static void BuildRoom()
    {
        new GameObject("Managers").AddComponent<SaveManager>();

        GameObject puzzle = new GameObject("Puzzle");
        puzzle.AddComponent<MeshRenderer>();
        puzzle.AddComponent<SavedPuzzle>();

        GameObject sign = new GameObject("Sign");
        sign.AddComponent<MeshRenderer>();
        sign.AddComponent<BoxCollider>();
        // With the puzzle, these savers make up the four records that the write test counts.
        sign.AddComponent<VisibilitySaver>();
        sign.AddComponent<TransformSaver>();
        sign.AddComponent<BlockPuzzleCollision>();
    }

    /// <summary>
    /// GameObject.Find returns the first object with that name, and a missing name ends in a
    /// NullReferenceException. Every object in these scenes has a unique name.
    /// </summary>
    static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static void SaveNow()
    {
        // The tests read the file straight after this helper returns, so they rely on the request
        // being carried out within this frame and the OnDestroy call.
        SaveManager.Instance.RequestSave();
        EngineHost.RunFrame(0.02f);
        SaveManager.Instance.OnDestroy();
    }

    // A fresh build of the scene puts its main save back in its first frame.
    static void Reload(string scene)
    {
        // LoadScene runs the builder registered under that name, so the objects are new and any
        // changed state they show must have come from the file.
        EngineHost.LoadScene(scene);
        EngineHost.RunFrame(0.02f);
    }

    [Fact]
    public void SavedRoomComesBackInAFreshScene()
    {
        string dir = Fresh();
        EngineHost.RegisterScene("Room", BuildRoom);
        EngineHost.LoadScene("Room");
        // The first frame lets the scene start before any state is changed.
        EngineHost.RunFrame(0.02f);

        // Solved and Hidden are set separately so the reload can check IsSolved and State apart.
        // Hidden is also expected to switch the puzzle's renderer off.
        Get<SavedPuzzle>("Puzzle").ForceSolve();
        Get<SavedPuzzle>("Puzzle").SetState(PuzzleItemBase.PuzzleStates.Hidden);
        Get<VisibilitySaver>("Sign").SetVisibility(false);
        Get<BlockPuzzleCollision>("Sign").SetBlocking(false);
        // A non-zero position, so the restored value can't be confused with the Vector3.zero a new
        // object starts at.
        GameObject.Find("Sign").transform.localPosition = new Vector3(1, 2, 3);
        SaveNow();

        // The save sits under the persistent path, in a folder named after the scene.
        Assert.True(File.Exists(Path.Combine(dir, "Room", "MainSaveFile.xml")));

        Reload("Room");
        SavedPuzzle puzzle = Get<SavedPuzzle>("Puzzle");
        Assert.True(puzzle.IsSolved);
        Assert.Equal(PuzzleItemBase.PuzzleStates.Hidden, puzzle.State);
        Assert.False(puzzle.GetComponent<MeshRenderer>().enabled);
        Assert.False(Get<MeshRenderer>("Sign").enabled);
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Sign").transform.localPosition);
        Assert.False(Get<BlockPuzzleCollision>("Sign").IsBlocking);
        // Turning blocking off is expected to disable the sign's BoxCollider as well as clear the
        // flag.
        Assert.False(Get<BoxCollider>("Sign").enabled);
    }

    // No save, or a blank one left by a save that failed.
    [Theory]
    [InlineData(null)]
    [InlineData(" \n")]
    public void LoadWithoutASaveLeavesTheSceneAsBuilt(string blankSave)
    {
        string dir = Fresh();
        EngineHost.RegisterScene("Room", BuildRoom);
        // Null runs with no file at all. The whitespace case writes a file that holds no XML
        // document.
        if (blankSave != null)
        {
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "Room")).FullName, "MainSaveFile.xml"), blankSave);
        }
        // Console output is captured and then restored in finally, so a failing reload can't leave
        // it redirected for later tests. Any logged exception text fails the test, so a missing or
        // blank save must be handled as no save.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Reload("Room");
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.DoesNotContain("Exception", log.ToString());
        Assert.False(Get<SavedPuzzle>("Puzzle").IsSolved);
        Assert.Equal(PuzzleItemBase.PuzzleStates.Active, Get<SavedPuzzle>("Puzzle").State);
        Assert.True(Get<MeshRenderer>("Sign").enabled);
        Assert.Equal(Vector3.zero, GameObject.Find("Sign").transform.localPosition);
    }

    [Fact]
    public void SaveWritesEachSaversRecordUnderItsNames()
    {
        string dir = Fresh();
        EngineHost.RegisterScene("Room", BuildRoom);
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);
        SaveNow();

        SaveManager.SerialiseData data;
        // Reading back with a plain XmlSerializer over SerialiseData means the written format must
        // stay readable that way. Sign records are matched by object and component name, and the
        // puzzle record by its PuzzleItemSaveData type.
        using (FileStream file = File.OpenRead(Path.Combine(dir, "Room", "MainSaveFile.xml")))
            data = (SaveManager.SerialiseData)new XmlSerializer(typeof(SaveManager.SerialiseData)).Deserialize(file);

        Assert.Equal(100, data.Version);
        Assert.Equal(4, data.Components.Count);
        Assert.Contains(data.Components, c => c.ObjectName == "Sign" && c.ComponentName == "VisibilitySaver");
        Assert.Contains(data.Components, c => c.ObjectName == "Sign" && c.ComponentName == "TransformSaver");
        Assert.Contains(data.Components, c => c.ObjectName == "Puzzle" && c is PuzzleItemBase.PuzzleItemSaveData);
    }

    [Fact]
    public void ARecordWithNoSaverInTheSceneIsSkipped()
    {
        Fresh();
        EngineHost.RegisterScene("Room", BuildRoom);
        // Smaller builds the same room and then destroys the sign. The copied Room save therefore
        // holds sign records with nothing to receive them, and the puzzle's record must still be
        // applied.
        EngineHost.RegisterScene("Smaller", delegate
        {
            BuildRoom();
            UnityEngine.Object.DestroyImmediate(GameObject.Find("Sign"));
        });
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);
        Get<SavedPuzzle>("Puzzle").ForceSolve();
        SaveNow();
        File.Copy(Path.Combine(Application.persistentDataPath, "Room", "MainSaveFile.xml"),
            Path.Combine(Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Smaller")).FullName, "MainSaveFile.xml"));

        Reload("Smaller");

        Assert.True(Get<SavedPuzzle>("Puzzle").IsSolved);
    }

    [Fact]
    public void GenericSaversRoundTripWhatTheyHold()
    {
        Fresh();
        // The materials are made outside the builder, so Assert.Same can compare the reloaded
        // Panel against this very blue instance.
        Material red = new Material(Shader.Find("Diffuse"));
        Material blue = new Material(Shader.Find("Diffuse"));
        EngineHost.RegisterScene("Room", delegate
        {
            new GameObject("Managers").AddComponent<SaveManager>();
            GameObject lamp = new GameObject("Lamp");
            lamp.AddComponent<MeshRenderer>();
            // EnabledSaver is given its target through the string "Mesh Renderer".
            lamp.AddComponent<EnabledSaver>().ComponentType = "Mesh Renderer";
            GameObject panel = new GameObject("Panel");
            panel.AddComponent<MeshRenderer>();
            panel.AddComponent<SwitchMaterialSaver>().Materials = new Material[] { red, blue };
            GameObject speaker = new GameObject("Speaker");
            AudioSource source = speaker.AddComponent<AudioSource>();
            source.clip = new AudioClip();
            source.loop = true;
            speaker.AddComponent<AudioSourceSaver>();
        });
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);

        Get<MeshRenderer>("Lamp").enabled = false;
        Get<SwitchMaterialSaver>("Panel").SetMaterial(1);
        Get<AudioSource>("Speaker").Play();
        // The fade toward zero lasts two seconds, so the 0.1 s frame leaves it part way down. The
        // volume read after saving is the reference for the reload check.
        Get<AudioSourceSaver>("Speaker").SetTargetVolume(0.0f, 2.0f);
        EngineHost.RunFrame(0.1f);
        SaveNow();
        float volume = Get<AudioSource>("Speaker").volume;

        Reload("Room");
        Assert.False(Get<MeshRenderer>("Lamp").enabled);
        Assert.Same(blue, Get<MeshRenderer>("Panel").material);
        Assert.True(Get<AudioSource>("Speaker").isPlaying);
        // The restored volume may be up to 0.02 below the saved one, which lets the fade move on
        // during the reload frame.
        Assert.InRange(Get<AudioSource>("Speaker").volume, volume - 0.02f, volume);
        // Twenty seconds is far past the two-second fade, so the source is expected to stop once
        // the fade has finished.
        EngineHost.RunSeconds(20.0f, 0.1f);
        Assert.False(Get<AudioSource>("Speaker").isPlaying);
    }

    [Fact]
    public void AnimationSaverBringsBackTheEndItWasLeftAt()
    {
        Fresh();
        EngineHost.RegisterScene("Room", delegate
        {
            new GameObject("Managers").AddComponent<SaveManager>();
            GameObject drum = new GameObject("Drum");
            AnimationClip clip = new AnimationClip();
            clip.name = "Turn";
            clip.length = 2.0f;
            drum.AddComponent<Animation>().AddClip(clip, "Turn");
            drum.AddComponent<AnimationSaver>();
        });
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);

        // LoadAnimationToBack puts Turn at its end, normalizedTime 1, and the reload must bring
        // that end back. LoadAnimationToFront afterwards must leave a single entry in AnimList,
        // running backward.
        Get<AnimationSaver>("Drum").LoadAnimationToBack("Turn");
        Assert.Equal(1.0f, Get<Animation>("Drum")["Turn"].normalizedTime, 4);
        SaveNow();

        Reload("Room");
        Assert.Equal(1.0f, Get<Animation>("Drum")["Turn"].normalizedTime, 4);

        Get<AnimationSaver>("Drum").LoadAnimationToFront("Turn");
        Assert.Single(Get<AnimationSaver>("Drum").AnimList);
        Assert.False(Get<AnimationSaver>("Drum").AnimList[0].Forward);
    }

    [Fact]
    public void GraphVariablesComeBackToTheLogicThatHeldThem()
    {
        Fresh();
        EngineHost.RegisterScene("Room", delegate
        {
            new GameObject("Managers").AddComponent<SaveManager>();
            GameObject graph = new GameObject("Graph");
            graph.AddComponent<uScriptStateSaver>();
            GameObject child = new GameObject("GraphLogic");
            child.transform.parent = graph.transform;
            child.AddComponent<SavedLogic>();
            child.AddComponent<OtherLogic>();
        });
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);

        SavedLogic logic = Get<SavedLogic>("GraphLogic");
        logic.Opened = true;
        logic.Turns = 3;
        logic.Code = "4213";
        Get<OtherLogic>("GraphLogic").Lit = true;
        SaveNow();
        // Saving twice must not grow the stored bool list, so a repeated save replaces its values
        // rather than adding to them.
        int stored = ((uScriptStateSaver.uScriptStateSaveData)Get<uScriptStateSaver>("Graph").m_CompData).BoolValues.Count;
        SaveNow();
        Assert.Equal(stored, ((uScriptStateSaver.uScriptStateSaveData)Get<uScriptStateSaver>("Graph").m_CompData).BoolValues.Count);

        Reload("Room");
        logic = Get<SavedLogic>("GraphLogic");
        Assert.True(logic.Opened);
        Assert.Equal(3, logic.Turns);
        Assert.Equal("4213", logic.Code);
        Assert.True(Get<OtherLogic>("GraphLogic").Lit);
    }

    [Fact]
    public void SaveThreadWritesOnlyWhenAskedAndCanBeWaitedOnAgain()
    {
        string dir = Fresh();
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "dev.xml");
        SaveThread thread = new SaveThread();
        // A wait before any save has started must return without writing anything.
        thread.WaitForSaveComplete();
        Assert.Empty(Directory.GetFiles(dir));

        SaveManager.SerialiseData data = new SaveManager.SerialiseData();
        data.Version = 100;
        data.Components = new System.Collections.Generic.List<SaveableComponent.ComponentSaveBase>();
        thread.StartSaving(data, path);
        thread.WaitForSaveComplete();
        Assert.Contains("<Version>100</Version>", File.ReadAllText(path));

        data.Version = 101;
        thread.StartSaving(data, path);
        thread.WaitForSaveComplete();
        // A second wait after a finished save must also return, so waiting can be repeated.
        thread.WaitForSaveComplete();
        Assert.Contains("<Version>101</Version>", File.ReadAllText(path));
    }

    [Fact]
    public void HiddenParentKeepsItsChildHiddenAfterAReload()
    {
        Fresh();
        EngineHost.RegisterScene("Room", delegate
        {
            new GameObject("Managers").AddComponent<SaveManager>();
            GameObject lid = RoomScene.Body("Lid", Vector3.zero);
            // IncludeChildren on the lid and RespectParentInvisble on the latch together are
            // expected to keep the latch hidden after a reload when only the lid was turned off.
            lid.AddComponent<VisibilitySaver>().IncludeChildren = true;
            GameObject latch = RoomScene.Body("Latch", Vector3.zero);
            latch.transform.parent = lid.transform;
            latch.AddComponent<VisibilitySaver>().RespectParentInvisble = true;
        });
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);

        new ToggleVisibility().TurnOff(new GameObject[] { GameObject.Find("Lid") });
        SaveNow();

        Reload("Room");
        Assert.False(Get<MeshRenderer>("Lid").enabled);
        Assert.False(Get<MeshRenderer>("Latch").enabled);
    }

    [Fact]
    public void TapOnALockedPuzzleIsReportedOnce()
    {
        Fresh();
        // This test uses no save. A camera tagged MainCamera and a ControlManager let a tap at the
        // screen centre reach the lock placed at z = 10.
        GameObject cam = new GameObject("GameCamera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        new GameObject("Managers").AddComponent<ControlManager>();
        GameObject lockBody = RoomScene.Body("Lock", new Vector3(0, 0, 10));
        PuzzleItemDoNothing puzzle = lockBody.AddComponent<PuzzleItemDoNothing>();
        int locked = 0;
        puzzle.LockedTouchEventHandler += delegate { locked++; };
        EngineHost.RunFrame(0.02f);

        // While the puzzle is still in its built state, a tap raises no locked event. After
        // SetPuzzleStateAction sets it to Inactive, one tap must raise exactly one.
        Pointer.Tap(Pointer.Centre);
        Assert.Equal(0, locked);
        new SetPuzzleStateAction().In(PuzzleItemBase.PuzzleStates.Inactive, new GameObject[] { lockBody });
        Pointer.Tap(Pointer.Centre);
        Assert.Equal(1, locked);
    }
}
