using UnityEngine;

[AddComponentMenu("BoxGame/Graphics/Portal Surface")]
public class PortalSurface : MonoBehaviour
{
    public Camera       PortalCamera;
    public Transform    PortalFocusInScene;
    public Animation    ObjectToAnimate;
    public string       AnimName;

    void Start()
    {
    }

    void OnSetVisible(VisibilitySaver.SetVisibleParams visParams)
    {
    }

    /// <summary>
    /// LateUpdate runs after every Update in the frame.
    /// </summary>
    void LateUpdate()
    {
    }
}
