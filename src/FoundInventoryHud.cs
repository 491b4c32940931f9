using UnityEngine;

/// <summary>
/// Popup showing the big icon of a found item until the next tap, then calling back.
/// </summary>
[AddComponentMenu("BoxGame/GUI/Found Inventory Hud")]
public class FoundInventoryHud : MonoBehaviour
{
    public delegate void DismissedDelegate();

    public static FoundInventoryHud Instance = null;

    private Texture             ItemTexture;
    private DismissedDelegate   OnDismissed;
    private bool                Showing = false;

    void Awake()
    {
        Instance = this;
    }

    public void ShowItem(string textureName, DismissedDelegate callback)
    {
        ItemTexture = Resources.Load(textureName, typeof(Texture)) as Texture;
        OnDismissed = callback;
        Showing = true;
        ControlManagerBase.Instance.HijackTouch(TouchHijack);
    }

    /// <summary>
    /// The next tap goes only here and closes the popup.
    /// </summary>
    void TouchHijack(Vector2 screenPosition)
    {
        ControlManagerBase.Instance.ReleaseHijack(TouchHijack);
        Showing = false;
        DismissedDelegate callback = OnDismissed;
        OnDismissed = null;
        if (callback != null)
            callback();
    }

    void OnGUI()
    {
        if (Showing && ItemTexture != null)
        {
            float size = Screen.height * 0.5f;
            GUI.DrawTexture(new Rect((Screen.width - size) * 0.5f, (Screen.height - size) * 0.5f, size, size), ItemTexture);
        }
    }
}
