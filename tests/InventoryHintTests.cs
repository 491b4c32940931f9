/*
 * Builds small rooms from managers and collider-carrying objects. It checks item pick-up, saving
 * and reloading the inventory, the item bar with a cog socket, the journal viewer, timed hints and
 * the found-item popup. Fresh gives each test a new data folder and a reset host. BuildRoom or
 * BuildSocketRoom is registered as the Room scene, so loading Room a second time rebuilds it; this
 * is how the save tests see a fresh room restore what the first one wrote. Taps go through Pointer
 * at screen points projected from the game camera.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;

// Inventory pick-up and hints as a room joins them: a game camera at the origin looking
// along +z, the managers, and the objects 10 units in front of the camera.
public class InventoryHintTests
{
    /// <summary>
    /// An empty PuzzleItemBase subclass, so the hint test can give hints to a plain puzzle.
    /// </summary>
    public class HintedPuzzle : PuzzleItemBase { }

    static string Fresh()
    {
        // Returns the folder so that save tests can look for the files written there.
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
        // InventoryItem is never added directly; it is read back after InventoryItemPickup is
        // added. The popup test expects this big icon to be drawn as KeyBig.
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
        // Picking the key up hides its renderer, but the dismissed event has not fired yet.
        Assert.False(GameObject.Find("Key").GetComponent<MeshRenderer>().enabled);
        Assert.False(dismissed);

        // the found popup takes the next tap; the key no longer answers touches
        Tap(Centre);
        Assert.True(dismissed);

        SaveManager.Instance.RequestSave();
        EngineHost.RunFrame(0.02f);
        SaveManager.Instance.OnDestroy();
        // The save is checked only after a frame and OnDestroy. It sits in a folder named after
        // the scene, Room, as MainSaveFile.xml.
        Assert.True(File.Exists(Path.Combine(dir, "Room", "MainSaveFile.xml")));

        // the fresh room puts its main save back on its first frame
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);
        // After the reload, the key is the first inventory item and its renderer stays off.
        Assert.Equal("Key", InventoryManager.Instance.Items[0].name);
        Assert.False(GameObject.Find("Key").GetComponent<MeshRenderer>().enabled);
    }

    static Vector3 OnScreen(string name)
    {
        return Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position);
    }

    // The room above with the inventory bar below the key, a cog and the cog's socket.
    static void BuildSocketRoom()
    {
        BuildRoom();
        InventoryManager inventory = GameObject.Find("Inventory").GetComponent<InventoryManager>();
        inventory.InventoryEnabled = true;
        inventory.ItemBar = new GameObject("Bar").AddComponent<Canvas_Inventory>();
        // The bar sits at y -3 and z 8, below the key and nearer to the camera.
        inventory.ItemBar.transform.position = new Vector3(0, -3, 8);
        GameObject cog = RoomScene.Body("Cog", new Vector3(3, 0, 10));
        cog.AddComponent<InventoryItemPickup>();
        CogReceiver socket = RoomScene.Body("Socket", new Vector3(-3, 0, 10)).AddComponent<CogReceiver>();
        // Only the cog is valid for the socket. The prefab loaded from resources is given a
        // Canvas_Inventory, the same component as the main bar.
        socket.ValidCogs = new List<InventoryItem> { cog.GetComponent<InventoryItem>() };
        socket.InventoryPrefab = Resources.Load<GameObject>("Prefabs/CogInventory");
        socket.InventoryPrefab.AddComponent<Canvas_Inventory>();
    }

    [Fact]
    public void BarItemsAreExaminedOrGivenAndTheSocketTakesOnlyItsCog()
    {
        Fresh();
        EngineHost.RegisterScene("Room", BuildSocketRoom);
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);
        InventoryManager inventory = InventoryManager.Instance;
        InventoryItem key = GameObject.Find("Key").GetComponent<InventoryItem>();
        InventoryItem cog = GameObject.Find("Cog").GetComponent<InventoryItem>();
        List<string> events = new List<string>();
        inventory.OnItemExamined += delegate(object s, EventArgs a) { events.Add("examined " + ((InventoryItem)s).name); };
        GameObject.Find("Socket").GetComponent<CogReceiver>().CogPlaced += delegate { events.Add("placed"); };
        // The cog's screen point is taken before the taps.
        Vector3 cogAt = OnScreen("Cog");
        // Each item takes two taps: the first picks it up and the second dismisses the found
        // popup.
        Tap(Centre);
        Tap(Centre);
        Tap(cogAt);
        Tap(cogAt);

        // the room's graph allows examining; a tap on an icon examines its item
        inventory.SetExaminationEnabled(true);
        Tap(OnScreen("KeyIcon"));
        Assert.Equal(new[] { "examined Key" }, events);

        // the key dragged from the bar onto the socket is refused
        Mouse(OnScreen("KeyIcon"), true);
        // Dropping the key on the socket raises neither event, since the socket's valid list holds
        // only the cog.
        Mouse(OnScreen("Socket"), false);
        Assert.Equal(new[] { "examined Key" }, events);

        // tapping the socket swaps the bar for its choice, which offers only the cog
        Tap(OnScreen("Socket"));
        Assert.Null(GameObject.Find("KeyIcon"));
        Tap(OnScreen("CogIcon"));
        Assert.Equal(new[] { "examined Key", "placed" }, events);
        // After placing, only the key is left in the inventory, and KeyIcon exists again once the
        // socket's choice closes.
        Assert.Equal(new[] { key }, inventory.Items);
        Assert.NotNull(GameObject.Find("KeyIcon"));
    }

    [Fact]
    public void SaveWithTheSocketEmptyTakesThePlacedCogBackOut()
    {
        string dir = Fresh();
        EngineHost.RegisterScene("Room", BuildSocketRoom);
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);
        InventoryItem cog = GameObject.Find("Cog").GetComponent<InventoryItem>();
        CogReceiver socket = GameObject.Find("Socket").GetComponent<CogReceiver>();
        int removed = 0;
        socket.CogRemoved += delegate { removed++; };
        Tap(OnScreen("Cog"));
        Tap(OnScreen("Cog"));
        // The dev save is made while the cog is in the inventory and the socket is empty. The test
        // reads it back from the data folder as MainSaveFile0.xml.
        SaveManager.Instance.CreateDevSave("");
        SaveManager.Instance.OnDestroy();

        Tap(OnScreen("Socket"));
        Tap(OnScreen("CogIcon"));
        // The cog leaves the inventory once it is placed from the socket's choice.
        Assert.DoesNotContain(cog, InventoryManager.Instance.Items);

        // the save made before puts the cog back in the bar and leaves the socket's cog off
        SaveManager.Instance.LoadDevSave(Path.Combine(dir, "MainSaveFile0.xml"));
        // Loading that save raises CogRemoved exactly once, returns the cog, and leaves the
        // socket's DrivenCog disabled.
        Assert.Equal(1, removed);
        Assert.Contains(cog, InventoryManager.Instance.Items);
        Assert.False(socket.GetComponent<DrivenCog>().enabled);
    }

    [Fact]
    public void JournalPageShowsEachTimeTheEntryIsRead()
    {
        Fresh();
        // This room has no SaveManager or InventoryManager. The page renderer sits under the
        // viewer, and the entry is given an item model and a hide animation before its first
        // frame.
        GameObject cam = new GameObject("GameCamera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        new GameObject("Controls").AddComponent<ControlManager>();
        InventoryViewer viewer = new GameObject("Viewer").AddComponent<InventoryViewer>();
        MeshRenderer page = new GameObject("Page").AddComponent<MeshRenderer>();
        page.transform.parent = viewer.transform;
        GameObject entry = RoomScene.Body("Entry", new Vector3(0, 0, 10));
        entry.AddComponent<PuzzleItemJournalEntry>().ViewerRenderer = page;
        entry.GetComponent<InventoryItem>().ItemModel = new GameObject("Letter");
        entry.GetComponent<VisibilitySaver>().HideAnimation = entry.AddComponent<Animation>();
        EngineHost.RunFrame(0.02f);

        // Two rounds show that the page opens again on a second read, not only the first.
        for (int read = 0; read < 2; read++)
        {
            Tap(Centre);
            Assert.True(page.enabled);
            // the next tap closes the viewer
            Tap(Centre);
            Assert.False(page.enabled);
        }
    }

    [Fact]
    public void HintComesAfterItsTimeAndTheNextAfterThePress()
    {
        Fresh();
        GameObject hints = new GameObject("Hints");
        AudioSource audio = hints.AddComponent<AudioSource>();
        HintManager manager = hints.AddComponent<HintManager>();
        // With these times, the chime is still silent at 3.5 s and playing by 4.1 s. After the
        // press it is silent at 2 s and playing again by 4.1 s.
        manager.HintTimes = new float[] { 1, 2, 3, 4 };
        manager.HintAvailableClip = new AudioClip();
        new GameObject("Text").AddComponent<TextManager>();

        HintedPuzzle puzzle = new GameObject("Lock").AddComponent<HintedPuzzle>();
        puzzle.Hints = new List<string> { "Look for a key.", "Try the key in the lock." };
        // The puzzle offers its two hints from the start.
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

    [Fact]
    public void FoundItemPopupShowsTheBigIconUntilTheNextTap()
    {
        Fresh();
        EngineHost.RegisterScene("Room", BuildRoom);
        EngineHost.LoadScene("Room");
        EngineHost.RunFrame(0.02f);

        Tap(Centre);
        // GuiDrawn lists what the popup drew: the KeyBig texture at 320, 192, sized 384 by 384.
        // After the next tap nothing is drawn.
        Assert.Equal(new[] { "texture KeyBig at 320 192 384x384" }, EngineHost.GuiDrawn());

        Tap(Centre);
        Assert.Empty(EngineHost.GuiDrawn());
    }
}
