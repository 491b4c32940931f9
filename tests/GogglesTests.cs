/*
 * Checks the goggles in the room scene by driving it through the engine host and the Pointer
 * helpers, then reading scene objects by name. Each test starts from Room, which resets the engine
 * and points saved data at a new temporary folder, so no two tests share state. RoomWithGoggles
 * adds the pickup and dismisses its popup. TapOn and Lights let the tests press HUD buttons and
 * compare light intensities as plain arrays.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Pointer;

// The goggles in the start's room (RoomScene): the player is given them, taps the HUD's goggles and lens
// buttons and sees the inscription (seen only without the goggles) and each lens's own light.
public class GogglesTests
{
    static Goggles Room()
    {
        // A new folder per call keeps one test's saved game from being loaded by another.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "boxgame-goggles-" + Guid.NewGuid().ToString("N")));
        EngineHost.Reset();
        EngineHost.RegisterScene("BigRoom", RoomScene.Build);
        EngineHost.LoadScene("BigRoom");
        // One frame lets the scene's objects start before Goggles.Instance is read.
        EngineHost.RunFrame(0.02f);
        return Goggles.Instance;
    }

    // Given as the game's pickup graph gives them; the found popup takes the next tap.
    static Goggles RoomWithGoggles()
    {
        Goggles goggles = Room();
        goggles.GiveGoggles(null);
        Tap(Centre);
        return goggles;
    }

    static void TapOn(string name)
    {
        // The named object's world position is projected through the main camera; a missing name
        // makes Find return null and the test fail here.
        Tap(Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position));
        // Two more frames pass before the caller checks any state.
        EngineHost.RunFrames(2, 0.02f);
    }

    static float[] Lights()
    {
        // This order fixes the expected arrays: index 0 is the normal light, so { 0, 1, 1 } means
        // only it is dimmed.
        string[] names = { "NormalLight", "TransparentLight", "HeatLight" };
        float[] intensities = new float[names.Length];
        for (int i = 0; i < names.Length; i++)
            intensities[i] = GameObject.Find(names[i]).GetComponent<Light>().intensity;
        return intensities;
    }

    [Fact]
    public void GogglesButtonSwitchesThemOnAndOffAndTheOffNoiseEnds()
    {
        Goggles goggles = RoomWithGoggles();
        MeshRenderer inscription = GameObject.Find("Inscription").GetComponent<MeshRenderer>();
        Assert.False(goggles.IsActive);

        TapOn("GogglesButton");
        Assert.True(goggles.IsActive);
        Assert.False(inscription.enabled);

        bool noiseEnded = false;
        // Subscribed before the second tap, so the noise ending during that tap's frames is
        // counted.
        goggles.OnGogglesNULLNoiseComplete += delegate { noiseEnded = true; };
        TapOn("GogglesButton");
        Assert.False(goggles.IsActive);
        Assert.True(inscription.enabled);
        Assert.True(noiseEnded);
    }

    [Fact]
    public void EachLensDimsItsOwnLightsAndAllComeBackWhenOff()
    {
        RoomWithGoggles();
        Assert.Equal(new float[] { 1, 1, 1 }, Lights());

        TapOn("GogglesButton");
        Assert.Equal(new float[] { 0, 1, 1 }, Lights());
        TapOn("LensButton");
        Assert.Equal(new float[] { 1, 0, 1 }, Lights());
        TapOn("GogglesButton");
        Assert.Equal(new float[] { 1, 1, 1 }, Lights());
    }

    [Fact]
    public void ReleasedForcedOnGogglesGiveTheLightBack()
    {
        // Room, not RoomWithGoggles: forcing the goggles on works without giving them.
        Goggles goggles = Room();
        goggles.ForceOn();
        EngineHost.RunFrame(0.02f);
        Assert.Equal(0.35f, Lights()[0], 3);

        goggles.EndForceOn();
        EngineHost.RunFrame(0.02f);
        Assert.False(goggles.IsActive);
        Assert.Equal(1.0f, Lights()[0]);
    }

    [Fact]
    public void ReloadedGameWithTheGogglesShowsTheButton()
    {
        RoomWithGoggles();
        SaveManager.Instance.RequestSave();
        EngineHost.RunFrame(0.02f);

        // the fresh room puts its main save back on its first frame
        EngineHost.LoadScene("BigRoom");
        EngineHost.RunFrame(0.02f);
        // Instance is read after the reload rather than reused from before it.
        Goggles goggles = Goggles.Instance;
        TapOn("GogglesButton");
        Assert.True(goggles.IsActive);
    }
}
