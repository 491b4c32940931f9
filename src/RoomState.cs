using UnityEngine;

/// <summary>
/// Room states are named room + "_" + state (for example "BigRoom_front"). Loading one takes the player
/// into that room's scene.
/// </summary>
public class RoomState
{
    public static void LoadState(string stateName)
    {
        Debug.Log("loading room state " + stateName);
        RoomStateLoader.Instance.SwapRoom(stateName.Substring(0, stateName.LastIndexOf('_')), false, false);
    }
}
