// Builds, in code, a room scene: the managers a room holds and a few of the game's puzzle objects, seen by the
// game camera at the origin looking along +z (the scenes themselves are not written).
using System.Collections.Generic;
using UnityEngine;

public static class RoomScene
{
    public static void Build()
    {
        GameObject camObject = new GameObject("GameCamera");
        camObject.tag = "MainCamera";
        Camera cam = camObject.AddComponent<Camera>();
        camObject.AddComponent<AudioSource>();
        camObject.AddComponent<CameraController>()._cam = cam;
        GogglesFX gogglesFX = camObject.AddComponent<GogglesFX>();
        gogglesFX.LightsToDim = new List<Light>();
        Goggles goggles = camObject.AddComponent<Goggles>();
        goggles.Lenses = new List<Goggles.LensProperties>();
        foreach (string lens in new string[] { "Normal", "Transparent", "Heat" })
        {
            Goggles.LensProperties properties = new Goggles.LensProperties();
            properties.name = lens;
            properties.available = true;
            goggles.Lenses.Add(properties);
        }
        gogglesFX.GogglesComp = goggles;

        GameObject managers = new GameObject("Managers");
        managers.AddComponent<ControlManager>();
        managers.AddComponent<SaveManager>();
        managers.AddComponent<RoomStateLoader>();
        managers.AddComponent<HintManager>().HintTimes = new float[] { 30.0f, 60.0f, 90.0f, 60.0f };
        managers.AddComponent<InventoryManager>();
        managers.AddComponent<TextManager>();
        managers.AddComponent<FoundInventoryHud>();
        managers.AddComponent<AudioSource>();
        MessageBox box = managers.AddComponent<MessageBox>();
        box.MainText = new GameObject("MessageText").AddComponent<UILabel>();
        box.ContinueText = new GameObject("MessageContinue").AddComponent<UILabel>();

        GameObject button = Body("Button", new Vector3(-3, 0, 10));
        button.AddComponent<PuzzleItemButton>();

        GameObject slider = Body("Slider", new Vector3(0, -2, 10));
        slider.AddComponent<PuzzleItemNotchedSlider>();

        GameObject key = Body("Key", new Vector3(3, 0, 10));
        key.AddComponent<InventoryItemPickup>();
        key.GetComponent<InventoryItem>().BigIconName = "Icons/KeyBig";

        // The inventory bar along the bottom of the view, and a cog to place in its socket.
        InventoryManager inventory = managers.GetComponent<InventoryManager>();
        inventory.InventoryEnabled = true;
        inventory.ItemBar = new GameObject("InventoryBar").AddComponent<Canvas_Inventory>();
        inventory.ItemBar.transform.parent = camObject.transform;
        inventory.ItemBar.transform.localPosition = new Vector3(0, -3.5f, 8);
        GameObject cog = Body("Cog", new Vector3(3, 2, 10));
        cog.AddComponent<InventoryItemPickup>();
        cog.GetComponent<InventoryItem>().BigIconName = "Icons/CogBig";
        CogReceiver socket = Body("Socket", new Vector3(-3, 2, 10)).AddComponent<CogReceiver>();
        socket.ValidCogs = new List<InventoryItem> { cog.GetComponent<InventoryItem>() };
        socket.InventoryPrefab = Resources.Load<GameObject>("Prefabs/CogInventory");
        socket.InventoryPrefab.AddComponent<Canvas_Inventory>();

        // The goggles: noise frames, a light each lens dims, an inscription seen only without them, and the
        // HUD's goggles and lens buttons (children of the goggles, shown while they are held) tapped through NGUI.
        goggles.NoiseTextures = new Texture[] { new Texture2D(4, 4), new Texture2D(4, 4) };
        for (int i = 0; i < 16; i++)
        {
            goggles.AlternateTextures.Add(null);
        }
        gogglesFX.LightsToDim.Add(new GameObject("NormalLight").AddComponent<Light>());
        foreach (string lens in new string[] { "Transparent", "Heat" })
        {
            GogglesFX lensFX = camObject.AddComponent<GogglesFX>();
            lensFX.GogglesComp = goggles;
            lensFX.LightsToDim = new List<Light> { new GameObject(lens + "Light").AddComponent<Light>() };
        }
        Body("Inscription", new Vector3(0, 2, 10)).AddComponent<GogglesVisibility>();
        camObject.AddComponent<UICamera>();
        foreach (string hud in new string[] { "GogglesButton", "LensButton" })
        {
            GameObject hudButton = new GameObject(hud);
            hudButton.transform.parent = camObject.transform;
            hudButton.transform.localPosition = new Vector3(hud == "GogglesButton" ? 4.0f : 2.5f, -2.8f, 6.0f);
            hudButton.AddComponent<BoxCollider>();
            UIButtonMessage message = hudButton.AddComponent<UIButtonMessage>();
            message.target = camObject;
            message.functionName = hud + "Clicked";
        }

        // The box the items sit on; a drag on it (or beside it) turns the view round it.
        Body("Box", new Vector3(0, 0, 11)).transform.localScale = new Vector3(8, 6, 1);
        camObject.AddComponent<TouchInterface>();
    }

    // A visible, touchable object standing at the position.
    public static GameObject Body(string name, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        go.AddComponent<MeshRenderer>();
        go.AddComponent<BoxCollider>();
        return go;
    }
}
