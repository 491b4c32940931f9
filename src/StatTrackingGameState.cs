/// <summary>
/// Game state noted for stat tracking: the room picked from the menu's level select.
/// </summary>
public class StatTrackingGameState
{
    public static string MenuLevelName = "";
    public static bool DidMainMenuLevelSelect = false;
}
