/// <summary>
/// Names of the toast notifications.
/// </summary>
public class ToastCenter
{
    public const string NOTIFICATION_TOAST_ROOM_2_PLAYMORE = "notification_toast_Room2Playmore";
}
