using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;

// Inventory pick-up, hints and goggles as a room joins them: a game camera at the origin looking
// along +z, the managers, and the objects 10 units in front of the camera.
public class InventoryHintTests
{
    public class HintedPuzzle : PuzzleItemBase { }

    static string Fresh()
    {
        string dir = Path.Combine(Path.GetTempPath(), "boxgame-inventory-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
        EngineHost.Reset();
        return dir;
    }

    static void BuildRoom()
    {
        GameObject cam = new GameObject("GameCamera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        new GameObject("Controls").AddComponent<ControlManager>();
        new GameObject("Saves").AddComponent<SaveManager>();
        new GameObject("Inventory").AddComponent<InventoryManager>();
        new GameObject("FoundHud").AddComponent<FoundInventoryHud>();

        GameObject key = new GameObject("Key");
        key.transform.position = new Vector3(0, 0, 10);
        key.AddComponent<MeshRenderer>();
        key.AddComponent<BoxCollider>();
        key.AddComponent<InventoryItemPickup>();
        key.GetComponent<InventoryItem>().BigIconName = "Icons/KeyBig";
    }

    [Fact]
    public void TappedItemGoesIntoTheInventoryAndIsSaved()
    {
        string dir = Fresh();
        EngineHost.RegisterScene("Room", BuildRoom);
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);

        bool dismissed = false;
        GameObject.Find("Key").GetComponent<InventoryItemPickup>().MessageDismissed += delegate { dismissed = true; };
        Tap(Centre);

        InventoryItem key = GameObject.Find("Key").GetComponent<InventoryItem>();
        Assert.Contains(key, InventoryManager.Instance.Items);
        Assert.False(GameObject.Find("Key").GetComponent<MeshRenderer>().enabled);
        Assert.False(dismissed);

        // the found popup takes the next tap; the key no longer answers touches
        Tap(Centre);
        Assert.True(dismissed);

        SaveManager.Instance.RequestSave();
        EngineHost.RunFrame(0.02f);
        SaveManager.Instance.OnDestroy();
        Assert.True(File.Exists(Path.Combine(dir, "Room", "MainSaveFile.xml")));

        // the fresh room puts its main save back on its first frame
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);
        Assert.Equal("Key", InventoryManager.Instance.Items[0].name);
        Assert.False(GameObject.Find("Key").GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void HintComesAfterItsTimeAndTheNextAfterThePress()
    {
        Fresh();
        GameObject hints = new GameObject("Hints");
        AudioSource audio = hints.AddComponent<AudioSource>();
        HintManager manager = hints.AddComponent<HintManager>();
        manager.HintTimes = new float[] { 1, 2, 3, 4 };
        manager.HintAvailableClip = new AudioClip();
        new GameObject("Text").AddComponent<TextManager>();

        HintedPuzzle puzzle = new GameObject("Lock").AddComponent<HintedPuzzle>();
        puzzle.Hints = new List<string> { "Look for a key.", "Try the key in the lock." };
        puzzle.HintAvailable = true;

        EngineHost.RunSeconds(3.5f, 0.1f);
        Assert.False(audio.isPlaying);

        EngineHost.RunSeconds(0.6f, 0.1f);
        Assert.True(audio.isPlaying);

        manager.HintButtonPressed();
        EngineHost.RunSeconds(2.0f, 0.1f);
        Assert.False(audio.isPlaying);
        EngineHost.RunSeconds(2.1f, 0.1f);
        Assert.True(audio.isPlaying);
    }
}
