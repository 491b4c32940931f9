using UnityEngine;

[AddComponentMenu("BoxGame/Graphics/Portal Surface")]
public class PortalSurface : MonoBehaviour
{
    public Camera       PortalCamera;
    public Transform    PortalFocusInScene;
    public Animation    ObjectToAnimate;
    public string       AnimName;

    /// <summary>
    /// The portal camera draws into a texture that this surface shows.
    /// </summary>
    void Start()
    {
        PortalCamera.targetTexture = new RenderTexture(512, 512, 16);
        renderer.material.mainTexture = PortalCamera.targetTexture;
    }

    void OnSetVisible(VisibilitySaver.SetVisibleParams visParams)
    {
        PortalCamera.enabled = visParams.Visible;
        if (visParams.Visible && ObjectToAnimate != null)
            ObjectToAnimate.Play(AnimName);
    }

    /// <summary>
    /// LateUpdate runs after every Update in the frame.
    /// </summary>
    void LateUpdate()
    {
        // the portal camera sits at PortalFocusInScene as the main camera sits at this surface
        Transform mainCam = Camera.main.transform;
        PortalCamera.transform.position = PortalFocusInScene.TransformPoint(transform.InverseTransformPoint(mainCam.position));
        PortalCamera.transform.rotation = PortalFocusInScene.rotation * Quaternion.Inverse(transform.rotation) * mainCam.rotation;
    }
}
