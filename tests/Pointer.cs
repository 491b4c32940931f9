using UnityEngine;

// The mouse as a player drives it: the screen centre, a press or release held for one frame, a tap.
public static class Pointer
{
    public static readonly Vector3 Centre = new Vector3(512, 384, 0);

    public static void Mouse(Vector3 position, bool down)
    {
        EngineHost.SetMousePosition(position);
        EngineHost.SetMouseButton(0, down);
        EngineHost.RunFrame(0.02f);
    }

    public static void Tap(Vector3 position)
    {
        Mouse(position, true);
        Mouse(position, false);
    }
}
