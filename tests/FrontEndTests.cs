/*
 * Drives the front-end menu end to end through the engine host and taps on its buttons. Each test
 * starts a run with NewRun, which sets the data folder, resets the host, registers the menu scene
 * and two room scenes, and loads the menu. A tap projects a button's world position through
 * MenuCamera and presses the mouse for one frame. Tests share nothing except a data folder they
 * pass on: two NewRun calls on the same folder are how a later run sees what an earlier run saved.
 * Assertions read the loaded level name, which objects are active, and the static save state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The front end driven by taps on its buttons: the scene of FrontEndScene, rooms as empty scenes that hold their loader.
public class FrontEndTests
{
    /// <summary>
    /// Each simulated frame advances by this many seconds, so RunSeconds(1.0f, Frame) steps 20
    /// frames. The credits expectation is worked out from this value.
    /// </summary>
    const float Frame = 0.05f;

    /// <summary>
    /// The data folder is set before the host is reset and the scenes are registered and loaded, so
    /// the whole run reads and writes only in that folder.
    /// </summary>
    static void NewRun(string dataPath)
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
        EngineHost.Reset();
        EngineHost.RegisterScene(FrontEndScene.Name, FrontEndScene.Build);
        foreach (string room in new string[] { "BigRoom", "SecondRoom" })
        {
            // Each room's floor object is named after its room, for example BigRoomFloor, and
            // carries the RoomStateLoader the menu swaps rooms through.
            string name = room;
            EngineHost.RegisterScene(name, delegate { new GameObject(name + "Floor").AddComponent<RoomStateLoader>(); });
        }
        EngineHost.LoadScene(FrontEndScene.Name);
        // One second of frames lets the menu finish starting up before the first tap.
        EngineHost.RunSeconds(1.0f, Frame);
    }

    static string FreshData()
    {
        // A new GUID on every call gives a test an empty folder with no save, unless it passes the
        // same path to a second run.
        return Path.Combine(Path.GetTempPath(), "boxgame-frontend-" + Guid.NewGuid().ToString("N"));
    }

    // New Game: the first room is entered.
    static void NewGame()
    {
        Tap("NewGame");
        // Two seconds covers the intro fade. The first test checks that the menu is still loaded
        // straight after the tap and that BigRoom is loaded only after this wait.
        EngineHost.RunSeconds(2.0f, Frame);
    }

    // An earlier run that completed the first room, its room graph calling LevelCompleteAction, then entered a second
    // room (no room of the game follows BigRoom, so SecondRoom is one of the test's own).
    static void EarlierRunCompletedTheFirstRoom()
    {
        string dataPath = FreshData();
        NewRun(dataPath);
        NewGame();
        new LevelCompleteAction().In();
        EngineHost.RunSeconds(1.0f, Frame);
        // SwapRoom is called directly because the menu has no way into a room after BigRoom. Both
        // flags are passed as false.
        RoomStateLoader.Instance.SwapRoom("SecondRoom", false, false);
        EngineHost.RunSeconds(1.0f, Frame);
        // This second run uses the same folder, so it opens on a menu that has BigRoom's
        // completion and the SecondRoom entry saved.
        NewRun(dataPath);
    }

    /// <summary>
    /// The button is pressed on one frame and released on the next, then one second passes so menu
    /// transitions settle before the caller asserts. It needs MenuCamera, so the menu scene must be
    /// loaded.
    /// </summary>
    static void TapAt(Vector3 world)
    {
        Camera cam = GameObject.Find("MenuCamera").GetComponent<Camera>();
        EngineHost.SetMousePosition(cam.WorldToScreenPoint(world));
        EngineHost.SetMouseButton(0, true);
        EngineHost.RunFrame(Frame);
        EngineHost.SetMouseButton(0, false);
        EngineHost.RunFrame(Frame);
        EngineHost.RunSeconds(1.0f, Frame);
    }

    static void Tap(string button)
    {
        TapAt(GameObject.Find(button).transform.position);
    }

    static bool Shown(string name)
    {
        GameObject go = GameObject.Find(name);
        // A missing object and an object that is inactive in its hierarchy both count as not
        // shown.
        return go != null && go.activeInHierarchy;
    }

    [Fact]
    public void NewGameLoadsTheFirstRoom()
    {
        NewRun(FreshData());
        Assert.Equal("New Game", GameObject.Find("NewGame").GetComponent<UILabel>().text);
        // A fresh folder holds no save, so the menu offers New Game and hides Continue.
        Assert.False(Shown("Continue"));

        Tap("NewGame");
        // With no save yet the intro's longer fade (2.5 s) covers the screen first.
        Assert.Equal(FrontEndScene.Name, Application.loadedLevelName);
        EngineHost.RunSeconds(2.0f, Frame);

        Assert.Equal("BigRoom", Application.loadedLevelName);
        // UserRooms lists the rooms entered, here only BigRoom. GameStateExists confirms that the
        // new game wrote a save.
        Assert.Equal(new List<string> { "BigRoom" }, PersistentRoomState.UserRooms);
        Assert.True(GameStateManager.GameStateExists);
    }

    [Fact]
    public void ContinueAfterANewGameEntersTheFirstRoom()
    {
        string dataPath = FreshData();
        NewRun(dataPath);
        NewGame();
        // This second run uses the same folder, and Continue appears only because the first run
        // saved.
        NewRun(dataPath);
        Assert.True(Shown("Continue"));

        Tap("Continue");

        Assert.Equal("BigRoom", Application.loadedLevelName);
    }

    [Fact]
    public void CompletingARoomOpensTheCompleteScreenWhoseContinueGoesBackToTheMenu()
    {
        NewRun(FreshData());
        NewGame();

        new LevelCompleteAction().In();
        EngineHost.RunSeconds(1.0f, Frame);

        Assert.Equal(FrontEndScene.Name, Application.loadedLevelName);
        // Index 0 is BigRoom. The reset test expects -1 once the save is cleared.
        Assert.Equal(0, LastRoomCompleted.Instance.LastCompletedRoomIndex);
        Assert.True(Shown("GameComplete"));
        Assert.False(Shown("SelectGame"));
        // BigRoom is the only unlocked room: there is no next one to go on to.
        Tap("LevelCompleteContinue");
        Assert.True(Shown("Continue"));
        Assert.False(Shown("GameComplete"));
    }

    [Fact]
    public void AFrenchLocaleGivesTheFrenchMenu()
    {
        // The previous locale is kept and restored in finally, so the French setting does not
        // carry over to later tests even when an assertion fails.
        string locale = Environment.GetEnvironmentVariable("LC_ALL");
        Environment.SetEnvironmentVariable("LC_ALL", "fr_FR.UTF-8");
        try
        {
            NewRun(FreshData());
            Assert.Equal("Nouvelle partie", GameObject.Find("NewGame").GetComponent<UILabel>().text);
            Assert.Equal("Salle 2", GameObject.Find("Room2").GetComponent<UILabel>().text);
            Assert.False(Shown("VignetteText"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("LC_ALL", locale);
        }
    }

    [Fact]
    public void LevelSelectPlaysAnUnlockedRoomAndNotALockedOne()
    {
        EarlierRunCompletedTheFirstRoom();
        Tap("LevelSelect");
        Assert.True(Shown("Level2"));
        Assert.False(Shown("SelectGame"));

        // The pointer over an unlocked level shows its hover picture in the thumbnail.
        EngineHost.SetMousePosition(GameObject.Find("MenuCamera").GetComponent<Camera>().WorldToScreenPoint(GameObject.Find("Level1").transform.position));
        EngineHost.RunFrame(Frame);
        Texture hovered = GameObject.Find("Level1").transform.FindChild("ThumbNail").GetComponent<UITexture>().mainTexture;
        Assert.Equal("SelectLevelPreviewItem_01_Over", hovered == null ? null : hovered.name);

        // After a run that completed only BigRoom, tapping Level3 leaves the menu loaded.
        Tap("Level3");
        Assert.Equal(FrontEndScene.Name, Application.loadedLevelName);

        Tap("Level2");
        Assert.Equal("SecondRoom", Application.loadedLevelName);
        // Playing an earlier room from level select records SecondRoom as the menu level but
        // leaves the completion index at 0.
        Assert.Equal("SecondRoom", StatTrackingGameState.MenuLevelName);
        Assert.Equal(0, LastRoomCompleted.Instance.LastCompletedRoomIndex);
    }

    [Fact]
    public void ResetAsksFirstAndClearsTheSaveOnlyWhenConfirmed()
    {
        EarlierRunCompletedTheFirstRoom();
        Tap("Reset");
        // ResetNo closes the prompt and keeps both the save and the Continue button.
        Tap("ResetNo");
        Assert.True(Shown("Continue"));
        Assert.True(GameStateManager.GameStateExists);

        Tap("Reset");
        // Only ResetYes clears the save. The menu goes back to New Game and the completion index
        // drops to -1.
        Tap("ResetYes");
        Assert.True(Shown("NewGame"));
        Assert.False(Shown("Continue"));
        Assert.False(GameStateManager.GameStateExists);
        Assert.Equal(-1, LastRoomCompleted.Instance.LastCompletedRoomIndex);
    }

    [Fact]
    public void CreditsRollToTheEndAndReturnToTheMenu()
    {
        NewRun(FreshData());
        Tap("Credits");
        Assert.True(Shown("CreditsRoll"));
        UIScrollBar bar = GameObject.Find("ScrollingText").GetComponent<UIScrollBar>();
        float before = bar.scrollValue;
        // The tap point is just the world origin projected through MenuCamera. TapAt runs 1 + 1 +
        // 20 = 22 frames, so the roll moves 22 × 0.05 × 0.04 = 0.044 and the tap adds back 0.012.
        // The expected value is therefore before − 0.032, checked to three decimals.
        TapAt(new Vector3(0, 0, 0));
        // 22 frames of rolling down, one tap pushing back up.
        Assert.Equal(before - 22 * Frame * 0.04f + 0.012f, bar.scrollValue, 3);

        // Twenty-five seconds lets the roll reach its end and close back to the menu.
        EngineHost.RunSeconds(25.0f, Frame);

        Assert.False(Shown("CreditsRoll"));
        Assert.True(Shown("NewGame"));
    }

    [Fact]
    public void EpilogueCanBeCancelledOrPlayed()
    {
        EarlierRunCompletedTheFirstRoom();
        Tap("Epilogue");
        // Cancelling brings back the menu without loading a level.
        Tap("EpilogueCancel");
        Assert.True(Shown("NewGame"));
        Assert.Equal(FrontEndScene.Name, Application.loadedLevelName);

        Tap("Epilogue");
        // Playing the epilogue loads BigRoom.
        Tap("EpiloguePlay");
        Assert.Equal("BigRoom", Application.loadedLevelName);
    }

    [Fact]
    public void Room2TeaserShowsTheUnboughtPathAndExitGoesToTheFirstRoom()
    {
        NewRun(FreshData());
        // The teaser screen is taken from MainMenu before the tap because its buy button and text
        // are checked directly.
        Room2Screen teaser = GameObject.Find("MainMenu").GetComponent<MainMenu>().Room2TeaserScreen;
        Assert.Equal("Room 2", GameObject.Find("Room2").GetComponent<UILabel>().text);
        Tap("Room2");
        Assert.True(Shown("Room2Teaser"));
        // With nothing bought, both the buy button and the coming-soon text stay hidden.
        Assert.False(teaser.BuyButton.activeInHierarchy);
        Assert.False(teaser.ComingSoonText.activeInHierarchy);

        // Tapping where the hidden buy button sits leaves the purchase flag false.
        TapAt(teaser.BuyButton.transform.position);
        Assert.False(Room2Controller.HasPurchasedRoom2);

        Tap("Room2Exit");
        // Exit loads BigRoom and still records no purchase.
        Assert.Equal("BigRoom", Application.loadedLevelName);
        Assert.False(Room2Controller.HasPurchasedRoom2);
    }
}
