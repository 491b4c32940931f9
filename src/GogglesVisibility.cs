/*
 * Shows or hides this object's renderers, and its children's when IncludeChildren is set, by the
 * goggles' state. An object marked VisibleWithGoggles appears only with the goggles on, and only
 * with the named lens if Lens is set; an unmarked one appears only with them off. Visibility from
 * VisibilitySaver is kept apart in AllowedVisible, and a renderer draws only when both allow it.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Graphics/Goggles Visibility")]
public class GogglesVisibility : MonoBehaviour
{
    public bool     VisibleWithGoggles;
    public string   Lens;
    public bool     IncludeChildren;

    private bool    AllowedVisible;
    private bool    GogglesAllowVisible;

    void Awake()
    {
        AllowedVisible = true;
        // Until Start asks the goggles, the object is taken as allowed when the goggles are off.
        GogglesAllowVisible = !VisibleWithGoggles;
    }

    /// <summary>
    /// An object seen without the goggles is counted in PersistentVars.VisibleWithoutGoggles while
    /// it is enabled.
    /// </summary>
    void OnEnable()
    {
        if (!VisibleWithGoggles)
            PersistentVars.VisibleWithoutGoggles++;
    }

    void OnDisable()
    {
        if (!VisibleWithGoggles)
            PersistentVars.VisibleWithoutGoggles--;
    }

    /// <summary>
    /// Follows the goggles from here on, starting from their present state.
    /// </summary>
    void Start()
    {
        Goggles goggles = Goggles.Instance;
        // Lens changes go through the same two handlers: disabled for the old lens, then enabled
        // for the new one.
        goggles.OnActivated += GogglesActiveDelegate;
        goggles.OnLensEnabled += GogglesActiveDelegate;
        goggles.OnDeactivated += GogglesInactiveDelegate;
        goggles.OnLensDisabled += GogglesInactiveDelegate;

        if (goggles.IsActive)
            GogglesActiveDelegate(goggles, new Goggles.GoggleEventArgs(goggles.CurrentLensName));
        else
            GogglesInactiveDelegate(goggles, null);
    }

    void OnDestroy()
    {
        if (Goggles.Instance != null)
        {
            Goggles.Instance.OnActivated -= GogglesActiveDelegate;
            Goggles.Instance.OnLensEnabled -= GogglesActiveDelegate;
            Goggles.Instance.OnDeactivated -= GogglesInactiveDelegate;
            Goggles.Instance.OnLensDisabled -= GogglesInactiveDelegate;
        }
    }

    /// <summary>
    /// With no Lens set any lens counts; otherwise only the named one.
    /// </summary>
    void GogglesActiveDelegate(object goggles, Goggles.GoggleEventArgs args)
    {
        // VisibleWithGoggles true, Lens "X" and lens "Y" on gives lensMatches false, so the object
        // is hidden. With VisibleWithGoggles false the same case shows it.
        bool lensMatches = string.IsNullOrEmpty(Lens) || args.Lens == Lens;
        SetVisible(lensMatches == VisibleWithGoggles);
    }

    void GogglesInactiveDelegate(object goggles, Goggles.GoggleEventArgs args)
    {
        SetVisible(!VisibleWithGoggles);
    }

    void OnSetVisible(VisibilitySaver.SetVisibleParams visParams)
    {
        AllowedVisible = visParams.Visible;
        // Reapplies the last goggles decision under the new allowed flag.
        SetVisible(GogglesAllowVisible);
    }

    void SetVisible(bool visible)
    {
        GogglesAllowVisible = visible;
        Renderer[] renderers = IncludeChildren ? GetComponentsInChildren<Renderer>() : GetComponents<Renderer>();
        foreach (Renderer rend in renderers)
        {
            rend.enabled = visible && AllowedVisible;
        }
    }
}
