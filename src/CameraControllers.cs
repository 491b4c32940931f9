/// <summary>
/// Gives the scripts the camera controller that drives the game camera.
/// </summary>
public class CameraControllers
{
    public static CameraController GetControllerInstance()
    {
        return CameraController.Instance;
    }
}
