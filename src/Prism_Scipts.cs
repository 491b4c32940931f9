using UnityEngine;

/// <summary>
/// Helpers the prism epilogue graph calls. Each returns false when the graph should go straight on.
/// </summary>
[AddComponentMenu("BoxGame/Epilogue/Prism Scripts")]
public class Prism_Scipts : MonoBehaviour
{
    public static Prism_Scipts Instance = null;

    public float FocusTime = 1.0f;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Turns the prism about its up axis to the target angle.
    /// </summary>
    public bool StartAutoMove(float target)
    {
        iTween.RotateTo(gameObject, new Vector3(0.0f, target, 0.0f), FocusTime);
        return false;
    }

    /// <summary>
    /// Turns the game camera to the face.
    /// </summary>
    public bool FocusOnFace(GameObject faceObject)
    {
        CameraControllers.GetControllerInstance().StartCinematicLook(faceObject.transform, FocusTime);
        return false;
    }
}
