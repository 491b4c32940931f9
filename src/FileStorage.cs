using UnityEngine;

/// <summary>
/// Loads stored objects (prefabs in Resources) by name.
/// </summary>
public class FileStorage
{
    /// <summary>
    /// Creates the named puzzle item prefab at position; null when there is none.
    /// </summary>
    public static GameObject LoadPuzzleItem(string name, Vector3 position)
    {
        GameObject prefab = Resources.Load(name, typeof(GameObject)) as GameObject;
        if (prefab == null)
            return null;

        return (GameObject)Object.Instantiate(prefab, position, Quaternion.identity);
    }
}
