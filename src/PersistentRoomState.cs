using System.Collections.Generic;

/// <summary>
/// The rooms the player has unlocked, in play order. GameStateManager loads and saves them with the game state.
/// </summary>
public class PersistentRoomState
{
    public static List<string> UserRooms = new List<string>();
}
