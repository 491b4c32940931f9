using System;

using UnityEngine;

[AddComponentMenu("BoxGame/FrontEnd/MainMenu")]
public class MainMenu : MonoBehaviour
{
    public Transform		StateManagerPrefab	= null;
	public UIPanel			LogoPanel			= null;
	public SelectGameScreen	SelectGamePanel		= null;
    public SelectLevelScreen    SelectLevelPanel    = null;
    public CreditsScreen    CreditsPanel        = null;
    public UIPanel          GameCompletePanel   = null;
    public UIPanel          ConfirmResetPanel   = null;
    public UIPanel          PlayEpiloguePanel   = null;
    public UICamera         MenuCam             = null;
    public Transform        MusicManagerPrefab  = null;

    public float            FadeTime            = 0.3f;

    public FrontEndGameController FEGameControl = null;

    public UIPanel          FireproofPanel    = null;
    public UIPanel          VignettePanel     = null;

    public Room2Screen      Room2TeaserScreen   = null;
    public Camera           SceneCamera         = null;

    public int              MainCamCullMask     = 0;

    public static bool      ShowCompleteScreen  = false;   //set when a room is completed: the front end opens on GameComplete

    bool PlayingTeaser = false;

    int TeaserCountdown;  //delay time between menu fadeout and camera spinning

    enum eScreen { SelectGame, SelectLevel, Credits, GameComplete, ConfirmReset, PlayEpilogue, Room2Teaser, None }
    enum eTransitionState { None, FadingOut, FadingIn }

    eScreen CurrentScreen	= eScreen.None;
    eScreen RequestedScreen = eScreen.None;
    
    eTransitionState        TransState  = eTransitionState.None;


	// Use this for initialization
	void Awake()
    {
        GameStateManager.LoadGameState();

        GameStateManager.Instance.ResetTipCyclers();

        if (GameStateManager.Instance.ShouldPlayIntro)
        {
            SelectGamePanel.gameObject.SetActive(false); //pre-set the visibility of these screens, we don't want them being seen at all.
            SelectLevelPanel.gameObject.SetActive(false);
        }

	}
	
	void Start ()
	{
        PlatformSpecific.SetCurrentView("MainMenu/Title");

        LogoPanel.gameObject.SetActive(true);
        SelectGamePanel.gameObject.SetActive(false);
        SelectLevelPanel.gameObject.SetActive(false);
        CreditsPanel.gameObject.SetActive(false);
        GameCompletePanel.gameObject.SetActive(false);

        PlayEpiloguePanel.gameObject.SetActive(false);
        ConfirmResetPanel.gameObject.SetActive(false);

        if (LanguageManager.CurrentLanguage == LanguageManager.eLanguages.English)
        {
            VignettePanel.gameObject.SetActive(true);
        }
        else
        {
            VignettePanel.gameObject.SetActive(false);
        }
        FireproofPanel.gameObject.SetActive(false);

        Vignette vignette = MenuCam.GetComponent<Vignette>();
        if (vignette)
        {
#if UNITY_ANDROID
            vignette.vignetteShader = Resources.Load<UnityEngine.Shader>("Shaders/VignetteAndroid");
#else
            vignette.vignetteShader = Resources.Load<UnityEngine.Shader>("Shaders/Vignette");
#endif        
        }

        if (!Room2Controller.HasPurchasedRoom2)
        {
            Room2TeaserScreen.gameObject.SetActive(false);
            Room2TeaserScreen.SetupScreen();
        }

        TeaserCountdown = -1;

        SceneCamera.cullingMask = MainCamCullMask;

        UIToastManager.ResetSaves();
#if  !UNITY_IPHONE
        GameObject.Instantiate(MusicManagerPrefab);
#else
        if (OptionsManager.Instance.VolClips.MusicEnabled)
        {
            GameObject.Instantiate(MusicManagerPrefab);
        }
#endif

        vignette.intensity = 0.0f;
        TransitionToScreen(ShowCompleteScreen ? eScreen.GameComplete : eScreen.SelectGame, true);
        ShowCompleteScreen = false;
    }

    void Room2TeaserFinishedCallback()
    {
        PlayingTeaser = false;

        PlatformSpecific.SetCurrentView("MainMenu/SelectGame");
        TransitionToScreen(eScreen.SelectGame, true);

        AudioController.SetOrchestraPlaying((Room2Controller.HasPurchasedRoom2 && (LastRoomCompleted.Instance.LastCompletedRoomIndex == Room2Controller.LightsOutRoomIndex)));
    }

    public void OnRoom2FadedOut()
    {
        UIPanel uiComp = Camera.main.gameObject.GetComponent<UIPanel>();
        uiComp.alpha = 0.0f;
        GameObject.DestroyImmediate(uiComp);

		MenuCam.enabled = false;

        Goggles.Instance.Activate();

        if (GameStateManager.Instance.ShouldPlayIntro)
        {
            RoomState.LoadState(GameStateManager.Instance.Room1Filename + "_initial");
        }
        else
        {
            RoomState.LoadState(GameStateManager.Instance.Room1Filename + "_front");
        }

        AudioController.SetOrchestraPlaying((Room2Controller.HasPurchasedRoom2 && (LastRoomCompleted.Instance.LastCompletedRoomIndex == Room2Controller.LightsOutRoomIndex)));


        if (GameStateManager.Instance.ShouldPlayIntro)
        {
            EpilogueManager.PlayedPostEpilogueThisSession = false;
            Goggles.Instance.ForceOn();
        }
    }
    void OnRoom2ButtonClicked()
    {
        PlatformSpecific.SetCurrentView("MainMenu/Room2Teaser");
        TransitionToScreen(eScreen.Room2Teaser, true);
    }

    void DoInitialIntro()
    {
        StartCoroutine(TransitionManager.Instance.FadeOutToWhite(1.0f, DoIntroAnim));
    }

    void DoIntroAnim()
    {
        if (LogoPanel != null)  //the tap to start has destroyed the logo before its fade comes back here
        {
            StateEntityHelpers.FadeOut(LogoPanel.gameObject, FadeTime, null);
        }

        Invoke("IntroAnimFinished", 0.0f);
    }
    void IntroFadeFinished()
    {
        SelectGamePanel.gameObject.SetActive(true);
        SelectGamePanel.SetupScreen();
        StateEntityHelpers.FadeIn(SelectGamePanel.gameObject, FadeTime, null);

        if (GameStateManager.Instance.ShouldPlayIntro)
        {
            EpiloguePlayPressed();
        }
    }
    void IntroAnimFinished()
    {
        TransitionToScreen(eScreen.SelectGame, false);
        Vignette vignette = MenuCam.GetComponent<Vignette>();
        if (vignette)
        {
            vignette.intensity = 0.0f;
        }

        MenuCam.enabled = true;

        TouchInterface ti = MenuCam.gameObject.GetComponent<TouchInterface>();
        ti.OnTouchStart += TapToStartPressed;
    }
    void TapToStartPressed(ControlManagerBase.TouchInfo touch)
    {
        MenuCam.gameObject.GetComponent<TouchInterface>().OnTouchStart -= TapToStartPressed;   //one tap, one intro: IntroAnimFinished adds it again

        ControlManagerParams cmParams = FEGameControl.FrontEndFace.gameObject.GetComponent<ControlManagerParams>();
        FEGameControl.FrontEndFace.InteriorAnimations = cmParams.InteriorAnimations;
        FEGameControl.FrontEndFace.SwitchToState("DoorWakeUp", null);

        Room1StateManager.Instance.DoingRoom1Intro = true;

        if (LogoPanel != null)
        {
            Destroy(LogoPanel.gameObject);
        }

        FEGameControl.DoorAnim.Play("Main MainMenu"); //move the door so we can see it

        StartCoroutine(TransitionManager.Instance.FadeOutToWhite(1.0f, DoIntroAnim));
    }

    void ShowCredits()
    {
        TransitionToScreen(eScreen.Credits, true);
    }
    void CreditsFinished()
    {
        PlatformSpecific.SetCurrentView("MainMenu/SelectGame");
        TransitionToScreen(eScreen.SelectGame, true);
    }

    //selectgame screen callbacks

    void ContinueGamePressed()
    {
        Goggles.Instance.ForceOn();

        GameObject blackScreen = new GameObject();
        SpriteRoot sprRoot = blackScreen.AddComponent<SpriteRoot>();
        UITexture texture = blackScreen.AddComponent<UITexture>();

        texture.mainTexture = NGUITools.blankTexture;
        texture.color = Color.black;
        texture.depth = 1000;

        texture.width = 3500;
        texture.height = 2600;

        MenuCam.enabled = false;

        StartCoroutine(TransitionManager.Instance.FadeOutToTexture(1.0f, texture.mainTexture, null));

        string levelname = PersistentRoomState.UserRooms[Mathf.Min(LastRoomCompleted.Instance.LastCompletedRoomIndex + 1, PersistentRoomState.UserRooms.Count - 1)];
        RoomStateLoader.Instance.SwapRoom(levelname, false, false);
    }
    void NewGamePressed()
    {
        GameStateManager.DeleteGameState();
        LastRoomCompleted.Clear();

        if (!TestingOptions.SkipIntro)
        {
            Goggles.Instance.ForceOn();

            DoInitialIntro();
        }
        else
        {
            GameStateManager.Instance.Room1Filename = "BigRoom";

            GameObject blackScreen = new GameObject();
            SpriteRoot sprRoot = blackScreen.AddComponent<SpriteRoot>();
            UITexture texture = blackScreen.AddComponent<UITexture>();

            texture.mainTexture = NGUITools.blankTexture;
            texture.color = Color.black;
            texture.depth = 1000;

            texture.width = 3500;
            texture.height = 2600;

            MenuCam.enabled = false;
            if (GameStateManager.Instance.ShouldPlayIntro)
            {                                
                StartCoroutine(TransitionManager.Instance.FadeOutToTexture(2.5f, texture.mainTexture, null));
            }
            else
            {   
                StartCoroutine(TransitionManager.Instance.FadeOutToTexture(1.0f, texture.mainTexture, null));
            }

            RoomStateLoader.Instance.SwapRoom(GameStateManager.Instance.Room1Filename, false, false);
        }
    }
    void SelectLevelPressed()
    {
        PlatformSpecific.SetCurrentView("MainMenu/SelectLevel");
        TransitionToScreen(eScreen.SelectLevel, false);
    }
    void SelectLevelBackPressed()
    {
        PlatformSpecific.SetCurrentView("MainMenu/SelectGame");
        TransitionToScreen(eScreen.SelectGame, false);
    }
    void ResetGamePressed()
    {
        TransitionToScreen(eScreen.ConfirmReset, true);
    }
    void ResetGameConfirmPressed()
    {
        GameStateManager.DeleteGameState();
        LastRoomCompleted.Clear();

        SelectGamePanel.SetupScreen();
        SelectLevelPanel.SetupScreen();

        TransitionToScreen(eScreen.SelectGame, true);
    }

    void ResetGameCancelPressed()
    {
        TransitionToScreen(eScreen.SelectGame, true);
    }

    void SkipToEpiloguePressed()
    {       
        TransitionToScreen(eScreen.PlayEpilogue, true);
    }

    void EpiloguePlayPressed()
    {
        EpilogueManager.PlayedPostEpilogueThisSession = false;

        GameObject blackScreen = new GameObject();
        SpriteRoot sprRoot = blackScreen.AddComponent<SpriteRoot>();
        UITexture texture = blackScreen.AddComponent<UITexture>();

        texture.mainTexture = NGUITools.blankTexture;
        texture.color = Color.black;
        texture.depth = 1000;

        texture.width = 3500;
        texture.height = 2600;

        MenuCam.enabled = false;

        StartCoroutine(TransitionManager.Instance.FadeOutToTexture(1.0f, texture.mainTexture, null));

        RoomStateLoader.Instance.SwapRoom("BigRoom", false, false);
    }

    void EpilogueCancelPressed()
    {
        TransitionToScreen(eScreen.SelectGame, true);
    }

	void LevelCompleteContinuePressed()
	{
        if (LastRoomCompleted.Instance.LastCompletedRoomIndex + 1 >= PersistentRoomState.UserRooms.Count)
        {
            TransitionToScreen(eScreen.SelectGame, true);   //no next room unlocked: back to the menu
            return;
        }

		GameObject blackScreen = new GameObject();
		SpriteRoot sprRoot = blackScreen.AddComponent<SpriteRoot>();
		UITexture texture = blackScreen.AddComponent<UITexture>();
		
		texture.mainTexture = NGUITools.blankTexture;
		texture.color = Color.black;
		texture.depth = 1000;
		
		texture.width = 3500;
		texture.height = 2600;
		
		MenuCam.enabled = false;
		
		StartCoroutine(TransitionManager.Instance.FadeOutToTexture(1.0f, texture.mainTexture, null));
        string levelname = PersistentRoomState.UserRooms[LastRoomCompleted.Instance.LastCompletedRoomIndex + 1];
        RoomStateLoader.Instance.SwapRoom(levelname, false, false);
	}
	void GameCompleteContinuePressed()
    {
        if (Room2Controller.HasPurchasedRoom2 && (LastRoomCompleted.Instance.LastCompletedRoomIndex == Room2Controller.LightsOutRoomIndex))
        {
            GameObject blackScreen = new GameObject();
            SpriteRoot sprRoot = blackScreen.AddComponent<SpriteRoot>();
            UITexture texture = blackScreen.AddComponent<UITexture>();

            texture.mainTexture = NGUITools.blankTexture;
            texture.color = Color.black;
            texture.depth = 1000;

            texture.width = 3500;
            texture.height = 2600;

            MenuCam.enabled = false;

            StartCoroutine(TransitionManager.Instance.FadeOutToTexture(1.0f, texture.mainTexture, null));
            RoomStateLoader.Instance.SwapRoom("LightsOutRoom", false, false);
        }
        else
        {
#if UNITY_ANDROID
            AndroidNative.ShowMessage("", "updating orchestra state");
#endif
            AudioController.SetOrchestraPlaying(false);
            LastRoomCompleted.Instance.LastCompletedRoomIndex = 0;
            ResetGameConfirmPressed();
        }
    }

    void TransitionToScreen(eScreen screen, bool fade)
    {
        Debug.Assert(TransState == eTransitionState.None);
        if (TransState != eTransitionState.None)
        {
            return;
        }

        TransState = eTransitionState.FadingOut;
        RequestedScreen = screen;

        //fade out old screen
        if (CurrentScreen != eScreen.None)
        {

            if (fade)
            {
                StateEntityHelpers.FadeOut(this.gameObject, FadeTime, "FadeOutFinished");
            }
            else
            {
                TransState = eTransitionState.None;
                SetScreenEnabled(CurrentScreen, false);
                FadeOutFinished(null);
            }            
        }
        else
        {
            TransState = eTransitionState.None;
            FadeOutFinished(null);
        }

        RequestedScreen = screen;
    }

    void FadeOutFinished(System.Object param)
    {
        SetScreenEnabled(CurrentScreen, false);
        CurrentScreen = RequestedScreen;
        TransState = eTransitionState.FadingIn;
        Invoke("FadeInFinished", FadeTime);

        Debug.Log("fadeout finished " + RequestedScreen);

        Vignette vignette = MenuCam.GetComponent<Vignette>();

        switch (CurrentScreen)
        {
            case eScreen.None:
                PlayingTeaser = true;
                TeaserCountdown = 50;
                MenuCam.enabled = false;

                if (vignette)
                {
                    int targetIntensity = Room2Controller.TargetVignetteIntensity;
                    vignette.intensity = targetIntensity;

                    Room2Controller.ResetTargetVignetteIntensity();
                }
                break;

            case eScreen.SelectGame:
                SelectGamePanel.gameObject.SetActive(true);
                SelectGamePanel.SetupScreen();
                StateEntityHelpers.FadeIn(SelectGamePanel.gameObject, FadeTime, null);
                break;

            case eScreen.SelectLevel:
                SelectLevelPanel.gameObject.SetActive(true);
                SelectLevelPanel.SetupScreen();
                StateEntityHelpers.FadeIn(SelectLevelPanel.gameObject, FadeTime, null);
                break;

            case eScreen.Credits:
                CreditsPanel.gameObject.SetActive(true);
                CreditsPanel.SetupScreen();
                StateEntityHelpers.FadeIn(CreditsPanel.gameObject, FadeTime, null);
                break;
            case eScreen.GameComplete:
                GameCompletePanel.gameObject.SetActive(true);
                StateEntityHelpers.FadeIn(GameCompletePanel.gameObject, FadeTime, null);
                break;
            case eScreen.ConfirmReset:
                ConfirmResetPanel.gameObject.SetActive(true);
                StateEntityHelpers.FadeIn(ConfirmResetPanel.gameObject, FadeTime, null);
                break;

            case eScreen.PlayEpilogue:
                PlayEpiloguePanel.gameObject.SetActive(true);
                StateEntityHelpers.FadeIn(PlayEpiloguePanel.gameObject, FadeTime, null);
                break;

            case eScreen.Room2Teaser:
                Room2TeaserScreen.gameObject.SetActive(true);
                StateEntityHelpers.FadeIn(Room2TeaserScreen.gameObject, FadeTime, null);
                break;

            default:
                Debug.Assert(false);
                break;
        }

        if (vignette)
        {
            int targetIntensity = Room2Controller.TargetVignetteIntensity;
            if (CurrentScreen == eScreen.PlayEpilogue)
            {
                targetIntensity = 0;
            }
#if UNITY_ANDROID
            vignette.enabled = targetIntensity != 0 ? true : false;
#endif
            vignette.intensity = targetIntensity;

            Room2Controller.ResetTargetVignetteIntensity();
        }
    }

    void FadeInFinished()
    {
        TransState = eTransitionState.None;
    }

    // Update is called once per frame
    void Update()
    {
        switch (CurrentScreen)
        {
            case eScreen.None:
                if (PlayingTeaser && TeaserCountdown > 0 && --TeaserCountdown == 0)
                {
                    Room2TeaserFinishedCallback();
                }
                break;

            default:
                break;
        }
    }

    void SetScreenEnabled(eScreen screen, bool enable)
    {
        switch (screen)
        {
            case eScreen.None:
                break;  //do nothing, we have no gameobject for the none screen

            case eScreen.SelectGame:
                SelectGamePanel.gameObject.SetActive(enable);
                break;
            case eScreen.SelectLevel:
                SelectLevelPanel.gameObject.SetActive(enable);
                break;
            case eScreen.Credits:
                CreditsPanel.gameObject.SetActive(enable);
                break;
            case eScreen.GameComplete:
                GameCompletePanel.gameObject.SetActive(enable);
                break;
            case eScreen.ConfirmReset:
                ConfirmResetPanel.gameObject.SetActive(enable);
                break;

            case eScreen.PlayEpilogue:
                PlayEpiloguePanel.gameObject.SetActive(enable);
                break;

            case eScreen.Room2Teaser:
                Room2TeaserScreen.gameObject.SetActive(enable);
                break;

            default:
                Debug.Assert(false);
                break;
        }
    }
}
