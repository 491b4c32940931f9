using UnityEngine;

/// <summary>
/// uScript node: finishes the room. The loaded room is recorded as the last completed one, the game state is saved
/// and the front end comes back up on its complete screen.
/// </summary>
public class LevelCompleteAction : uScriptLogic
{
    /// <summary>
    /// Returns false: the front end is requested and the graph goes straight on.
    /// </summary>
    public bool In()
    {
        LastRoomCompleted.Instance.LastCompletedRoomIndex = PersistentRoomState.UserRooms.IndexOf(Application.loadedLevelName);
        GameStateManager.SaveGameState();
        MainMenu.ShowCompleteScreen = true;
        RoomStateLoader.Instance.SwapRoom(RoomStateLoader.FrontEndScene, false, false);
        return false;
    }
}
