using System.Collections.Generic;
using System.IO;

using UnityEngine;

/// <summary>
/// The saved game state under persistentDataPath: the first room's name and the rooms the player has unlocked.
/// </summary>
[AddComponentMenu("BoxGame/Game/Game State Manager")]
public class GameStateManager : MonoBehaviour
{
    public static GameStateManager Instance = null;

    public string Room1Filename = "BigRoom";

    void Awake()
    {
        Instance = this;
    }

    static string StatePath
    {
        get { return Path.Combine(Application.persistentDataPath, "GameState.txt"); }
    }

    public static bool GameStateExists
    {
        get { return File.Exists(StatePath); }
    }

    public string FullPath
    {
        get { return StatePath; }
    }

    /// <summary>
    /// The intro plays while no game has been saved yet.
    /// </summary>
    public bool ShouldPlayIntro
    {
        get { return !GameStateExists; }
    }

    /// <summary>
    /// File layout: the first line is Room1Filename, each further line an unlocked room.
    /// </summary>
    public static void LoadGameState()
    {
        PersistentRoomState.UserRooms = new List<string>();
        if (!GameStateExists)
        {
            return;
        }
        string[] lines = File.ReadAllLines(StatePath);
        Instance.Room1Filename = lines[0];
        for (int i = 1; i < lines.Length; i++)
        {
            PersistentRoomState.UserRooms.Add(lines[i]);
        }
    }

    public static void SaveGameState()
    {
        List<string> lines = new List<string>();
        lines.Add(Instance.Room1Filename);
        lines.AddRange(PersistentRoomState.UserRooms);
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllLines(StatePath, lines.ToArray());
    }

    /// <summary>
    /// Also deletes each unlocked room's own save, which SaveManager would otherwise load when the room starts.
    /// </summary>
    public static void DeleteGameState()
    {
        File.Delete(StatePath);
        foreach (string room in PersistentRoomState.UserRooms)
        {
            string roomSave = Path.Combine(Path.Combine(Application.persistentDataPath, room), "MainSaveFile.xml");
            if (File.Exists(roomSave))
            {
                File.Delete(roomSave);
            }
        }
        PersistentRoomState.UserRooms = new List<string>();
    }

    /// <summary>
    /// No script here shows cycling tips, so there is no tip position to reset.
    /// </summary>
    public void ResetTipCyclers()
    {
    }
}
