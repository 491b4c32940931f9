/*
 * Turns the engine's touches, or the left mouse button when there are none, into start, move and
 * end calls on TouchInterface components. Update converts each into a PointerInput for
 * HandlePointer. A down either goes to the newest hijacker or creates a TouchInfo, casts it from
 * Camera.main and fixes its receivers. Later moves and the up for the same id reuse that TouchInfo
 * and receiver list, and the up removes both. StopTimer and ControlsEnabled block new and moving
 * touches but never an end.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the engine's Input each frame (the mouse as touch 0 when there are no touches), casts
/// each touch from the game camera and hands it to the TouchInterface hit nearest, and to every
/// TouchInterface that sits on a camera (those see the whole screen).
/// </summary>
[AddComponentMenu("BoxGame/Controls/Control Manager Base")]
public class ControlManagerBase : MonoBehaviour
{
    /// <summary>
    /// One touch from start to end: the same object is handed to start, move and end.
    /// </summary>
    public class TouchInfo
    {
        public int          TouchId;
        public RaycastHit[] RayHits = new RaycastHit[0];
        public Ray          TouchRay;
        public Vector2      ScreenPosition;
        public Vector2      PreviousScreenPosition;
        public Vector2      StartScreenPosition;
        public TouchPhase   Phase;
    }

    /// <summary>
    /// While a hijack is held, each new touch goes only to it, as a screen position; the latest
    /// hijack held gets it.
    /// </summary>
    public delegate void HijackDelegate(Vector2 screenPosition);

    public static ControlManagerBase Instance = null;

    public bool             ControlsEnabled = true;
    public int              FocableItemLayer = 8;
    public bool             Is3DControl = false;
    public bool             IsGyroscopeEnabled = false;
    public GyroscopeControl gyroscope = new GyroscopeControl();

    /// <summary>
    /// Counts down by the frame time in Update; while it is above zero, touches are blocked as if
    /// controls were off.
    /// </summary>
    internal float          StopTimer = 0.0f;
    private List<HijackDelegate> Hijackers = new List<HijackDelegate>();
    /// <summary>
    /// Keyed by touch id; the mouse path never sets Id, so the mouse always uses the id that a new
    /// PointerInput carries.
    /// </summary>
    private Dictionary<int, TouchInfo> Touches = new Dictionary<int, TouchInfo>();
    private Dictionary<int, List<TouchInterface>> Receivers = new Dictionary<int, List<TouchInterface>>();

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (StopTimer > 0.0f)
        {
            StopTimer -= Time.deltaTime;
        }

        // One PointerInput is reused for every touch, and each pass sets id, position and type
        // before handing it on.
        PointerInput input = new PointerInput();
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch t = Input.GetTouch(i);
                input.Id = t.fingerId;
                input.Position = t.position;
                PointerInput.SetTouchType(ref input, t.phase == TouchPhase.Began ? PointerInput.TouchState.PtrDown :
                    (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) ? PointerInput.TouchState.PtrUp : PointerInput.TouchState.PtrMove);
                HandlePointer(input);
            }
        }
        else if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
        {
            // The mouse is read only when no touch is active; GetMouseButtonDown is tested first,
            // so the press frame counts as a down, not a move.
            input.Position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            PointerInput.SetTouchType(ref input, Input.GetMouseButtonDown(0) ? PointerInput.TouchState.PtrDown :
                Input.GetMouseButton(0) ? PointerInput.TouchState.PtrMove : PointerInput.TouchState.PtrUp);
            HandlePointer(input);
        }
    }

    public void EnableGyroscopeControl(bool enable)
    {
        IsGyroscopeEnabled = enable;
        Input.gyro.enabled = enable;
    }

    public void HijackTouch(HijackDelegate handler)
    {
        // Removing first moves a handler that is already held to the end, making it the one that
        // gets touches, without a duplicate.
        Hijackers.Remove(handler);
        Hijackers.Add(handler);
    }

    public void ReleaseHijack(HijackDelegate handler)
    {
        Hijackers.Remove(handler);
    }

    /// <summary>
    /// Starts, moves or ends one touch. While controls are off nothing new starts or moves, but a
    /// touch already started still gets its end.
    /// </summary>
    internal void HandlePointer(PointerInput input)
    {
        bool blocked = !ControlsEnabled || StopTimer > 0.0f;
        TouchInfo touch;
        if (input.Type == PointerInput.TouchState.PtrDown)
        {
            if (blocked)
            {
                return;
            }
            if (Hijackers.Count > 0)
            {
                // A hijacked down makes no TouchInfo, so that touch's later moves and its up find
                // nothing in Touches and are dropped.
                Hijackers[Hijackers.Count - 1](input.Position);
                return;
            }

            touch = new TouchInfo();
            touch.TouchId = input.Id;
            touch.StartScreenPosition = input.Position;
            touch.ScreenPosition = input.Position;
            CastTouch(touch, input.Position, TouchPhase.Began);

            List<TouchInterface> receivers = new List<TouchInterface>();
            TouchInterface nearest = null;
            float nearestDistance = float.MaxValue;
            // The hits are scanned for the smallest distance among colliders with a
            // TouchInterface, rather than taken in array order.
            foreach (RaycastHit hit in touch.RayHits)
            {
                TouchInterface ti = TouchInterface.FindFor(hit.collider);
                if (ti != null && hit.distance < nearestDistance)
                {
                    nearest = ti;
                    nearestDistance = hit.distance;
                }
            }
            if (nearest != null)
            {
                receivers.Add(nearest);
            }
            foreach (TouchInterface ti in TouchInterface.All)
            {
                // The nearest is skipped here, so a TouchInterface on a camera that was also hit
                // gets the touch only once.
                if (ti != null && ti != nearest && ti.GetComponent<Camera>() != null)
                {
                    receivers.Add(ti);
                }
            }

            // A second down with an id that is still held replaces that touch, and the old one
            // gets no end.
            Touches[input.Id] = touch;
            Receivers[input.Id] = receivers;
            foreach (TouchInterface ti in receivers)
            {
                ti.TouchStarted(touch);
            }
            return;
        }

        bool ended = input.Type == PointerInput.TouchState.PtrUp;
        if (!Touches.TryGetValue(input.Id, out touch) || (blocked && !ended))
        {
            return;
        }

        // Stationary is chosen by comparing with the position before this cast, as with a move
        // event at the same point as the last frame.
        CastTouch(touch, input.Position, ended ? TouchPhase.Ended : (input.Position == touch.ScreenPosition ? TouchPhase.Stationary : TouchPhase.Moved));
        // The receiver list is taken before removal, so the ending touch still reaches every
        // receiver that got its start.
        List<TouchInterface> targets = Receivers[input.Id];
        if (ended)
        {
            Touches.Remove(input.Id);
            Receivers.Remove(input.Id);
        }
        foreach (TouchInterface ti in targets)
        {
            // A receiver destroyed since the start compares equal to null and is skipped.
            if (ti == null)
            {
                continue;
            }
            if (ended)
            {
                ti.TouchEnded(touch);
            }
            else
            {
                ti.TouchMoved(touch);
            }
        }
    }

    void CastTouch(TouchInfo touch, Vector2 position, TouchPhase phase)
    {
        // On Began the previous position equals the current one, so the first move measures from
        // the start point.
        touch.PreviousScreenPosition = phase == TouchPhase.Began ? position : touch.ScreenPosition;
        touch.ScreenPosition = position;
        touch.Phase = phase;

        Camera cam = Camera.main;
        if (cam == null)
        {
            touch.RayHits = new RaycastHit[0];
            return;
        }
        touch.TouchRay = cam.ScreenPointToRay(new Vector3(position.x, position.y, 0.0f));
        // All layers and unlimited range, so every collider along the ray is hit, not only the
        // nearest.
        touch.RayHits = Physics.RaycastAll(touch.TouchRay.origin, touch.TouchRay.direction, Mathf.Infinity, ~0);
    }
}
