using System.IO;

using UnityEngine;

/// <summary>
/// Index (in PersistentRoomState.UserRooms) of the last completed room, kept in a file under persistentDataPath;
/// -1 when none is.
/// </summary>
[AddComponentMenu("BoxGame/Game/Last Room Completed")]
public class LastRoomCompleted : MonoBehaviour
{
    public static LastRoomCompleted Instance = null;

    void Awake()
    {
        Instance = this;
    }

    static string FilePath
    {
        get { return Path.Combine(Application.persistentDataPath, "LastRoomCompleted.txt"); }
    }

    public int LastCompletedRoomIndex
    {
        get { return File.Exists(FilePath) ? int.Parse(File.ReadAllText(FilePath)) : -1; }
        set
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, value.ToString());
        }
    }

    public static void Clear()
    {
        File.Delete(FilePath);
    }
}
