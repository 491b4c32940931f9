// The start: plays Unity's part for the game in a console. It registers the scene builders, loads the
// front end, runs frames and forwards typed commands (one a line) to the engine's input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// One frame step of 1/30 s, about 0.033 s, used for every frame the commands run.
    /// </summary>
    const float Frame = 1f / 30f;

    public static int Main(string[] args)
    {
        Scenes.Register();
        EngineHost.LoadScene(Scenes.FrontEnd);
        // Two frames run before the prompt, so the scene's first Update calls are done before any
        // command.
        EngineHost.RunFrames(2, Frame);
        Console.WriteLine("ready: tap NAME | tap X Y | drag X1 Y1 X2 Y2 [FRAMES] | key NAME | wait SECONDS | where NAME | look | quit");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splitting on spaces with empty entries dropped turns "  tap   NewGame " into tap and
            // NewGame; a blank line gives no words and is skipped.
            string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
            {
                continue;
            }
            try
            {
                // Only quit makes Run return false; a bad number, a missing argument or an unknown
                // name throws, the message is printed and the loop goes on, and the end of input
                // also stops it.
                if (!Run(w))
                {
                    break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        return 0;
    }

    /// <summary>
    /// Invariant culture, so 0.5 parses with a dot whatever the machine's locale.
    /// </summary>
    static float F(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    static bool Run(string[] w)
    {
        switch (w[0])
        {
            case "quit":
                return false;
            case "tap":
                // Three or more words are read as X Y: tap 120 80 taps there, but tap Level Text
                // also has three words and fails to parse Level; two words are looked up as a
                // name.
                Vector3 p = w.Length >= 3 ? new Vector3(F(w[1]), F(w[2]), 0) : ScreenPositionOf(string.Join(" ", w, 1, w.Length - 1));
                Press(p, p, 1);
                break;
            case "drag":
                // Without a frame count, a drag moves over 10 frames.
                Press(new Vector3(F(w[1]), F(w[2]), 0), new Vector3(F(w[3]), F(w[4]), 0), w.Length > 5 ? int.Parse(w[5]) : 10);
                break;
            case "key":
                // The key is down for one frame and up for the next, so both edges are seen.
                EngineHost.SetKey(w[1], true);
                EngineHost.RunFrame(Frame);
                EngineHost.SetKey(w[1], false);
                EngineHost.RunFrame(Frame);
                break;
            case "wait":
                EngineHost.RunSeconds(F(w[1]), Frame);
                break;
            case "where":
                Vector3 s = ScreenPositionOf(string.Join(" ", w, 1, w.Length - 1));
                Console.WriteLine(w[1] + " at " + s.x.ToString("0") + " " + s.y.ToString("0") + " in scene " + Application.loadedLevelName);
                break;
            case "look":
                Look();
                break;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                break;
        }
        return true;
    }

    // Presses at one point, moves to another over some frames and releases there.
    static void Press(Vector3 from, Vector3 to, int frames)
    {
        EngineHost.SetMousePosition(from);
        EngineHost.SetMouseButton(0, true);
        EngineHost.RunFrame(Frame);
        // With frames 10, from x 0 to x 100, the press frame is at 0 and steps i = 1 to 10 move to
        // 10, 20 and on to 100, so the release comes at the end point; a tap with one frame steps
        // once onto the same point.
        for (int i = 1; i <= frames; i++)
        {
            EngineHost.SetMousePosition(Vector3.Lerp(from, to, (float)i / frames));
            EngineHost.RunFrame(Frame);
        }
        EngineHost.SetMouseButton(0, false);
        // Two more frames after the release let the up edge and what it triggers run.
        EngineHost.RunFrames(2, Frame);
    }

    // What the last frame showed: what the GUI drew, then the enabled NGUI labels on a camera's screen.
    static void Look()
    {
        foreach (string drawn in EngineHost.GuiDrawn())
        {
            Console.WriteLine("gui " + drawn);
        }
        foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
        {
            foreach (Camera cam in Camera.allCameras)
            {
                Vector3 s = cam.WorldToScreenPoint(label.transform.position);
                // The break stops at the first camera that shows the label in front of it and on
                // screen, so each label is printed once.
                if (label.enabled && (cam.cullingMask & (1 << label.gameObject.layer)) != 0 && s.z > 0 && s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height)
                {
                    Console.WriteLine("label \"" + label.text + "\" at " + s.x.ToString("0") + " " + s.y.ToString("0"));
                    break;
                }
            }
        }
    }

    // The screen point of a named object, seen through the first camera whose culling mask holds its layer.
    static Vector3 ScreenPositionOf(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            throw new Exception("no object named " + name);
        }
        // A collider's bounds centre is used when there is one, so a button is tapped at the
        // middle of its collider.
        Vector3 centre = go.collider != null ? go.collider.bounds.center : go.transform.position;
        foreach (Camera cam in Camera.allCameras)
        {
            if ((cam.cullingMask & (1 << go.layer)) != 0)
            {
                return cam.WorldToScreenPoint(centre);
            }
        }
        throw new Exception("no camera sees " + name);
    }
}
