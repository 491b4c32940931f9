/// <summary>
/// Toast pop-ups on menu buttons: their names, the extra width a toast adds to its button, and reset of the toast state.
/// </summary>
public class UIToastManager
{
    public const string NOTIFICATION_TOAST_PURCHASE_ROOM_2 = "notification_toast_PurchaseRoom2";

    public static int BuffWidth = 20;

    public static void ResetSaves()
    {
        ToastVars.EnabledEvents.Clear();
        ToastVars.CurrentEvent = "";
    }
}
