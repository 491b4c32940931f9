/*
 * Builds the front end's objects in code and fills every public reference the menu code reads, so
 * nothing depends on a saved scene. Build runs top to bottom: one Services object with the
 * managers, then the game camera and the menu camera, then the MainMenu root with one UIPanel
 * child per screen, and last the FrontEndGame controller with its face, cinematic camera and door.
 * Each object is created before the field that points to it is set, so every assignment hands over
 * a live component. Panel, Label and Button all go through Child, which parents and places an
 * object, and Button builds on Label, so every button is also a label.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds, in code, the front end's scene: what MainMenu, its screens and FrontEndGameController reference.
/// Register it as a scene (EngineHost.RegisterScene(FrontEndScene.Name, FrontEndScene.Build)) so the
/// references are wired before Awake runs. Buttons are objects with a BoxCollider and a UIButtonMessage,
/// seen by the menu camera (at z -10 looking along +z); each button has a unique name.
/// </summary>
public static class FrontEndScene
{
    public const string Name = "FrontEnd";

    public static void Build()
    {
        // Among these, ControlManagerBase, LightManager and OptionsManager set a static Instance
        // in Awake, so each must be added only once or the later one takes over.
        GameObject services = new GameObject("Services");
        services.AddComponent<GameStateManager>();
        services.AddComponent<LastRoomCompleted>();
        PersistentVars vars = services.AddComponent<PersistentVars>();
        AppStoreURLPair room2Store = new AppStoreURLPair();
        room2Store.URL = "https://store.example/room2";
        vars.RoomTwoSKU.Add(room2Store);
        services.AddComponent<RoomStateLoader>();
        services.AddComponent<TransitionManager>();
        services.AddComponent<EpilogueManager>();
        services.AddComponent<OptionsManager>();
        services.AddComponent<LightManager>();
        services.AddComponent<Room1StateManager>();
        services.AddComponent<ControlManagerBase>();

        // These three are bare named objects; only NGUI_2D_UI carries a component, a Light that is
        // disabled as soon as it is added.
        new GameObject("NGUI_2D_UI").AddComponent<Light>().enabled = false;
        new GameObject("MainMenuAudioManager");
        new GameObject("TransitionRipper");

        // The game camera behind the menu (it is also what Camera.main finds).
        GameObject mainCam = new GameObject("MainCam");
        mainCam.tag = "MainCamera";
        mainCam.transform.position = new Vector3(0, 0, -100);
        Camera sceneCamera = mainCam.AddComponent<Camera>();
        mainCam.AddComponent<UIPanel>();
        mainCam.AddComponent<AudioSource>();
        mainCam.AddComponent<CameraController>();
        GogglesFX gogglesFX = mainCam.AddComponent<GogglesFX>();
        // GogglesFX gets an empty list of lights to dim and, a few lines down, the Goggles on the
        // same camera, which holds exactly one default lens.
        gogglesFX.LightsToDim = new List<Light>();
        Goggles goggles = mainCam.AddComponent<Goggles>();
        goggles.Lenses = new List<Goggles.LensProperties>();
        goggles.Lenses.Add(new Goggles.LensProperties());
        gogglesFX.GogglesComp = goggles;
        // The game camera starts 100 units back on z, and the CameraIntro tween names a target at
        // z -90, ten units nearer, reached over 9 seconds when the tween plays.
        iTweenEvent intro = mainCam.AddComponent<iTweenEvent>();
        intro.tweenName = "CameraIntro";
        intro.values["position"] = new Vector3(0, 0, -90);
        intro.values["time"] = 9.0f;

        GameObject menuCamObject = new GameObject("MenuCamera");
        // At z -10 and looking along +z, the menu camera sees the menu plane at z 0 ten units
        // ahead; for example NewGame at local (-5, 4) sits at world (-5, 4, 0), because the root
        // and its panels stay at the origin.
        menuCamObject.transform.position = new Vector3(0, 0, -10);
        menuCamObject.AddComponent<Camera>();
        // UICamera raycasts from this camera and turns presses on button colliders into OnPress
        // and OnClick; the TouchInterface, because it sits on a camera, is handed every touch by
        // ControlManagerBase.
        UICamera menuCam = menuCamObject.AddComponent<UICamera>();
        menuCamObject.AddComponent<TouchInterface>();
        menuCamObject.AddComponent<Vignette>();

        GameObject root = new GameObject("MainMenu");
        MainMenu menu = root.AddComponent<MainMenu>();
        menu.MenuCam = menuCam;
        menu.SceneCamera = sceneCamera;
        menu.LogoPanel = Panel(root, "Logo");
        menu.FireproofPanel = Panel(root, "Fireproof");
        menu.VignettePanel = Panel(root, "VignetteText");
        // The loaded prefab itself, not an instance, gets the AudioSource and AudioController, and
        // MusicManagerPrefab keeps its transform; if the resource is missing, Resources.Load gives
        // null and the next line throws.
        GameObject music = Resources.Load<GameObject>("Prefabs/MusicManager");
        music.AddComponent<AudioSource>();
        music.AddComponent<AudioController>().Orchestra = music.GetComponent<AudioSource>();
        menu.MusicManagerPrefab = music.transform;

        // Select game: a column of buttons on the left.
        GameObject selectGame = Panel(root, "SelectGame").gameObject;
        SelectGameScreen select = selectGame.AddComponent<SelectGameScreen>();
        menu.SelectGamePanel = select;
        // The column steps one unit down per button, from NewGame at y 4 to Room2 at y -2, all at
        // x -5; the labels at x -3 sit beside their buttons, and the two dividers continue the
        // column at y -3 and -4.
        select.NewGameButton = Button(selectGame, "NewGame", -5, 4, root, "NewGamePressed");
        Label(selectGame, "UIBobText", -3, 4);
        select.ContinueGameButton = Button(selectGame, "Continue", -5, 3, root, "ContinueGamePressed");
        select.LevelSelectButton = Button(selectGame, "LevelSelect", -5, 2, root, "SelectLevelPressed");
        select.ResetGameButton = Button(selectGame, "Reset", -5, 1, root, "ResetGamePressed");
        select.CreditsButton = Button(selectGame, "Credits", -5, 0, root, "ShowCredits");
        select.EpilogueButton = Button(selectGame, "Epilogue", -5, -1, root, "SkipToEpiloguePressed");
        select.EpilogueNewIcon = Label(selectGame, "EpilogueNewIcon", -3, -1);
        select.EpilogueNewIcon.AddComponent<UISpriteAnimation>();
        GameObject room2 = Button(selectGame, "Room2", -5, -2, root, "OnRoom2ButtonClicked");
        room2.AddComponent<UISprite>();
        room2.AddComponent<LocalisedLabel>().Key = "UI_MainMenu_Room2";
        room2.AddComponent<HUDText>();
        select.Room2Button = room2;
        select.Dividers = new List<GameObject>();
        select.Dividers.Add(Child(selectGame, "Divider0", -5, -3));
        select.Dividers.Add(Child(selectGame, "Divider1", -5, -4));

        // Select level: five level buttons and Back.
        GameObject selectLevel = Panel(root, "SelectLevel").gameObject;
        SelectLevelScreen levels = selectLevel.AddComponent<SelectLevelScreen>();
        menu.SelectLevelPanel = levels;
        levels.LevelNameLabel = Label(selectLevel, "LevelName", -1, 5).GetComponent<UILabel>();
        levels.LevelButtons = new List<GameObject>();
        // For i from 0 to 4 the buttons are Level1 to Level5 at y 4 down to 0, so i = 2 gives
        // Level3 at (-2, 2); their empty function name makes UIButtonMessage return before
        // sending, so a click sends no message.
        for (int i = 0; i < 5; i++)
        {
            GameObject level = Button(selectLevel, "Level" + (i + 1), -2, 4 - i, selectLevel, "");
            level.AddComponent<UIButtonHover>();
            level.AddComponent<UIButtonColor>();
            // Level Text and ThumbNail sit at the level button's centre and inherit its 0.01
            // scale.
            Label(level, "Level Text", 0, 0);
            Child(level, "ThumbNail", 0, 0).AddComponent<UITexture>();
            levels.LevelButtons.Add(level);
        }
        Button(selectLevel, "LevelBack", -2, -1, root, "SelectLevelBackPressed");

        // Credits: a scroll bar over the rolling text.
        GameObject credits = Panel(root, "CreditsRoll").gameObject;
        CreditsScreen creditsScreen = credits.AddComponent<CreditsScreen>();
        menu.CreditsPanel = creditsScreen;
        creditsScreen.MainMenuObject = root;
        // The credits text is placed at x 6, to the right of the select-game column, and the
        // sprite and the scroll bar go on that same object.
        creditsScreen.ScrollingText = Child(credits, "ScrollingText", 6, 0);
        creditsScreen.ScrollingText.AddComponent<UISprite>();
        creditsScreen.ScrollingText.AddComponent<UIScrollBar>();

        GameObject gameComplete = Panel(root, "GameComplete").gameObject;
        menu.GameCompletePanel = gameComplete.GetComponent<UIPanel>();
        Button(gameComplete, "GameCompleteContinue", 1, -2, root, "GameCompleteContinuePressed");
        Button(gameComplete, "LevelCompleteContinue", 1, -3, root, "LevelCompleteContinuePressed");

        GameObject confirmReset = Panel(root, "ConfirmReset").gameObject;
        menu.ConfirmResetPanel = confirmReset.GetComponent<UIPanel>();
        Button(confirmReset, "ResetYes", 1, 4, root, "ResetGameConfirmPressed");
        Button(confirmReset, "ResetNo", 1, 3, root, "ResetGameCancelPressed");

        GameObject playEpilogue = Panel(root, "PlayEpilogue").gameObject;
        menu.PlayEpiloguePanel = playEpilogue.GetComponent<UIPanel>();
        Button(playEpilogue, "EpiloguePlay", 1, 1, root, "EpiloguePlayPressed");
        Button(playEpilogue, "EpilogueCancel", 1, 0, root, "EpilogueCancelPressed");

        // Room 2 teaser: looping mist, the (hidden) buy button, coming-soon text, exit.
        GameObject teaser = Panel(root, "Room2Teaser").gameObject;
        Room2Screen room2Screen = teaser.AddComponent<Room2Screen>();
        menu.Room2TeaserScreen = room2Screen;
        room2Screen.MainMenu = menu;
        room2Screen.LoopingMist = Child(teaser, "Mist", 4, 0).AddComponent<Animation>();
        // The buy and exit buttons message the teaser panel itself, where Room2Screen lives, not
        // the MainMenu root.
        room2Screen.BuyButton = Button(teaser, "BuyRoom2", 4, 4, teaser, "Room2ButtonPressed");
        room2Screen.ComingSoonText = Label(teaser, "ComingSoon", 4, 2);
        Button(teaser, "Room2Exit", 4, 3, teaser, "OnExitPressed");

        // The box behind the menu: its face, the cinematic camera and the door.
        GameObject frontEnd = new GameObject("FrontEndGame");
        FrontEndGameController controller = frontEnd.AddComponent<FrontEndGameController>();
        menu.FEGameControl = controller;
        // The face is a separate root object, not a child of FrontEndGame; only the controller's
        // field links them.
        GameObject face = new GameObject("FrontEndFace");
        face.AddComponent<ControlManagerParams>();
        controller.FrontEndFace = face.AddComponent<Face>();
        controller.CineCam = new GameObject("CineCam").AddComponent<Camera>();
        // Disabled at once, so it renders nothing, and Camera.allCameras, which lists only enabled
        // cameras, leaves it out.
        controller.CineCam.enabled = false;
        controller.DoorAnim = new GameObject("Door").AddComponent<Animation>();
        // Each name gets a new, empty clip, so the door animation holds a clip under both names.
        foreach (string clip in new string[] { "Main MainMenu", "GameStart MainMenu" })
        {
            controller.DoorAnim.AddClip(new AnimationClip(), clip);
        }
    }

    /// <summary>
    /// Each screen is a UIPanel on a child of its parent at local (0, 0); callers take its
    /// gameObject to hang buttons and labels on.
    /// </summary>
    static UIPanel Panel(GameObject parent, string name)
    {
        return Child(parent, name, 0, 0).AddComponent<UIPanel>();
    }

    /// <summary>
    /// The (x, y) given here is a local position, read in the parent's space with its scale
    /// included, so one unit under a button scaled 0.01 is 0.01 world units.
    /// </summary>
    static GameObject Child(GameObject parent, string name, float x, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// The label shows its own object name as its text, in a 200 x 24 box.
    /// </summary>
    static GameObject Label(GameObject parent, string name, float x, float y)
    {
        GameObject go = Child(parent, name, x, y);
        UILabel label = go.AddComponent<UILabel>();
        label.text = name;
        label.width = 200;
        label.height = 24;
        return go;
    }

    // A button: label, collider (200 x 60 UI units, scaled to 2 x 0.6 world units) and a message to target.
    // (SelectGameScreen resizes the Room2 button's collider from its 200 x 24 label to 300 x 60.)
    static GameObject Button(GameObject parent, string name, float x, float y, GameObject target, string functionName)
    {
        GameObject go = Label(parent, name, x, y);
        go.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        go.AddComponent<BoxCollider>().size = new Vector3(200, 60, 1);
        UIButtonMessage message = go.AddComponent<UIButtonMessage>();
        message.target = target;
        message.functionName = functionName;
        return go;
    }
}
