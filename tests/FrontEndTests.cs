using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The front end driven by taps on its buttons: the scene of FrontEndScene, rooms as empty scenes.
public class FrontEndTests
{
    const float Frame = 0.05f;

    static void NewRun(string dataPath)
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
        EngineHost.Reset();
        EngineHost.RegisterScene(FrontEndScene.Name, FrontEndScene.Build);
        foreach (string room in new string[] { "BigRoom", "SecondRoom" })
        {
            string name = room;
            EngineHost.RegisterScene(name, delegate { new GameObject(name + "Floor"); });
        }
        EngineHost.LoadScene(FrontEndScene.Name);
        EngineHost.RunSeconds(1.0f, Frame);
    }

    static string FreshData()
    {
        return Path.Combine(Path.GetTempPath(), "boxgame-frontend-" + Guid.NewGuid().ToString("N"));
    }

    // An earlier run that has unlocked two rooms and completed some.
    static void EarlierRunSaved(int lastCompleted)
    {
        string dataPath = FreshData();
        NewRun(dataPath);
        PersistentRoomState.UserRooms = new List<string>(new string[] { "BigRoom", "SecondRoom" });
        GameStateManager.SaveGameState();
        LastRoomCompleted.Instance.LastCompletedRoomIndex = lastCompleted;
        NewRun(dataPath);
    }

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
        return go != null && go.activeInHierarchy;
    }

    [Fact]
    public void NewGameLoadsTheFirstRoom()
    {
        NewRun(FreshData());
        Assert.Equal("New Game", GameObject.Find("NewGame").GetComponent<UILabel>().text);
        Assert.False(Shown("Continue"));

        Tap("NewGame");
        // With no save yet the intro's longer fade (2.5 s) covers the screen first.
        Assert.Equal(FrontEndScene.Name, Application.loadedLevelName);
        EngineHost.RunSeconds(2.0f, Frame);

        Assert.Equal("BigRoom", Application.loadedLevelName);
        Assert.Equal(new List<string> { "BigRoom" }, PersistentRoomState.UserRooms);
        Assert.True(GameStateManager.GameStateExists);
    }

    [Fact]
    public void ContinueLoadsTheLastCompletedRoomOfAnEarlierRun()
    {
        EarlierRunSaved(1);
        Assert.True(Shown("Continue"));

        Tap("Continue");

        Assert.Equal("SecondRoom", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectPlaysAnUnlockedRoomAndNotALockedOne()
    {
        EarlierRunSaved(0);
        Tap("LevelSelect");
        Assert.True(Shown("Level2"));
        Assert.False(Shown("SelectGame"));

        Tap("Level3");
        Assert.Equal(FrontEndScene.Name, Application.loadedLevelName);

        Tap("Level2");
        Assert.Equal("SecondRoom", Application.loadedLevelName);
        Assert.Equal("SecondRoom", StatTrackingGameState.MenuLevelName);
        Assert.Equal(0, LastRoomCompleted.Instance.LastCompletedRoomIndex);
    }

    [Fact]
    public void ResetAsksFirstAndClearsTheSaveOnlyWhenConfirmed()
    {
        EarlierRunSaved(0);
        Tap("Reset");
        Tap("ResetNo");
        Assert.True(Shown("Continue"));
        Assert.True(GameStateManager.GameStateExists);

        Tap("Reset");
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
        TapAt(new Vector3(0, 0, 0));
        // 22 frames of rolling down, one tap pushing back up.
        Assert.Equal(before - 22 * Frame * 0.04f + 0.012f, bar.scrollValue, 3);

        EngineHost.RunSeconds(25.0f, Frame);

        Assert.False(Shown("CreditsRoll"));
        Assert.True(Shown("NewGame"));
    }

    [Fact]
    public void EpilogueCanBeCancelledOrPlayed()
    {
        EarlierRunSaved(0);
        Tap("Epilogue");
        Tap("EpilogueCancel");
        Assert.True(Shown("NewGame"));
        Assert.Equal(FrontEndScene.Name, Application.loadedLevelName);

        Tap("Epilogue");
        Tap("EpiloguePlay");
        Assert.Equal("BigRoom", Application.loadedLevelName);
    }

    [Fact]
    public void Room2TeaserShowsTheUnboughtPathAndExitGoesToTheFirstRoom()
    {
        NewRun(FreshData());
        Room2Screen teaser = GameObject.Find("MainMenu").GetComponent<MainMenu>().Room2TeaserScreen;
        Assert.Equal("Room 2", GameObject.Find("Room2").GetComponent<UILabel>().text);
        Tap("Room2");
        Assert.True(Shown("Room2Teaser"));
        Assert.False(teaser.BuyButton.activeInHierarchy);
        Assert.False(teaser.ComingSoonText.activeInHierarchy);

        TapAt(teaser.BuyButton.transform.position);
        Assert.False(Room2Controller.HasPurchasedRoom2);

        Tap("Room2Exit");
        Assert.Equal("BigRoom", Application.loadedLevelName);
        Assert.False(Room2Controller.HasPurchasedRoom2);
    }
}
