using UnityEngine;

/// <summary>
/// Shows a picked-up item (the matching models under this object) until the next tap.
/// </summary>
[AddComponentMenu("BoxGame/Inventory/Inventory Viewer")]
public class InventoryViewer : MonoBehaviour
{
    public delegate void PickupDismissedDelegate();

    public static InventoryViewer Instance = null;

    public Renderer     BodyMesh;

    public event PickupDismissedDelegate OnPickupDismissed;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The body mesh of the entry being shown stays visible until the viewer closes.
    /// </summary>
    void LateUpdate()
    {
        if (BodyMesh != null)
            BodyMesh.enabled = true;
    }

    public void ShowPickup(InventoryItem item)
    {
        ControlManagerBase.Instance.HijackTouch(TouchHijack);

        if (item.ViewerAudioLoop != null && audio != null)
        {
            audio.clip = item.ViewerAudioLoop;
            audio.loop = true;
            audio.Play();
        }
    }

    /// <summary>
    /// The next tap goes only here and closes the viewer.
    /// </summary>
    void TouchHijack(Vector2 screenPosition)
    {
        ControlManagerBase.Instance.ReleaseHijack(TouchHijack);
        if (audio != null)
            audio.Stop();

        if (OnPickupDismissed != null)
            OnPickupDismissed();
    }
}
