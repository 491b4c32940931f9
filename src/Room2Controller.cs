using UnityEngine;

/// <summary>
/// Room 2 (the bought room): whether it is bought, asked of the store, and the menu vignette it asks for.
/// </summary>
[AddComponentMenu("BoxGame/Game/Room 2 Controller")]
public class Room2Controller : MonoBehaviour
{
    /// <summary>
    /// Index in PersistentRoomState.UserRooms of the last room before Room 2 (the fifth level).
    /// </summary>
    public static int LightsOutRoomIndex = 4;

    public static int TargetVignetteIntensity = 0;

    public static bool HasPurchasedRoom2
    {
        get { return Store.IsRoom2Purchased(); }
    }

    public static void ResetTargetVignetteIntensity()
    {
        TargetVignetteIntensity = 0;
    }
}
