using UnityEngine;

[AddComponentMenu("BoxGame/Graphics/Goggles Visibility")]
public class GogglesVisibility : MonoBehaviour
{
    /// <summary>
    /// Inspector settings. Lens is a plain string, so it is compared by exact text.
    /// </summary>
    public bool     VisibleWithGoggles;
    public string   Lens;
    public bool     IncludeChildren;

    private bool    AllowedVisible;

    void Awake()
    {
    }

    void Start()
    {
    }

    void GogglesActiveDelegate(object goggles, Goggles.GoggleEventArgs args)
    {
    }

    void GogglesInactiveDelegate(object goggles, Goggles.GoggleEventArgs args)
    {
    }

    /// <summary>
    /// Takes the same VisibilitySaver parameters as PortalSurface.OnSetVisible.
    /// </summary>
    void OnSetVisible(VisibilitySaver.SetVisibleParams visParams)
    {
    }

    void SetVisible(bool visible)
    {
    }
}
