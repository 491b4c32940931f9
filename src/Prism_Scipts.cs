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

    public bool StartAutoMove(float target)
    {
        throw new System.NotImplementedException();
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
