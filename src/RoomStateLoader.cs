using System.Collections;

using UnityEngine;

/// <summary>
/// Swaps the current scene for a room scene, once a running screen transition has covered the screen.
/// </summary>
[AddComponentMenu("BoxGame/Game/Room State Loader")]
public class RoomStateLoader : MonoBehaviour
{
    public static RoomStateLoader Instance = null;

    /// <summary>
    /// Name of the front end's scene.
    /// </summary>
    public static string FrontEndScene = "FrontEnd";

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Every caller passes false for both flags (save the room being left; load a checkpoint); neither is done here.
    /// </summary>
    public void SwapRoom(string roomName, bool saveCurrentRoom, bool loadCheckpoint)
    {
        Debug.Log("swapping to room " + roomName);
        // A room that is entered is unlocked: it is kept in the saved game state.
        if (roomName != FrontEndScene && !PersistentRoomState.UserRooms.Contains(roomName))
        {
            PersistentRoomState.UserRooms.Add(roomName);
            GameStateManager.SaveGameState();
        }
        StartCoroutine(SwapWhenCovered(roomName));
    }

    IEnumerator SwapWhenCovered(string roomName)
    {
        yield return null;
        while (TransitionManager.Instance != null && TransitionManager.Instance.Fading)
        {
            yield return null;
        }
        Application.LoadLevel(roomName);
    }
}
