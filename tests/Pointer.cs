using UnityEngine;

// The mouse as a player drives it: the screen centre, a press or release held for one frame, a tap;
// and a finger on a touch screen.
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

    public static Touch Finger(int id, Vector3 p, TouchPhase phase)
    {
        Touch t = new Touch();
        t.fingerId = id;
        t.position = p;
        t.phase = phase;
        return t;
    }
}
