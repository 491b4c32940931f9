// Stand-in for NGUI's input: UICamera turns presses, releases and hovers over colliders under its camera into
// OnPress/OnClick/OnHover messages; UIButtonMessage forwards one of them as a named message; UIButtonColor keeps its textures.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This stub's UICamera sends only OnPress, OnHover and OnClick, unlike NGUI's UICamera, which also
/// sends OnDrag, OnDrop, OnSelect and other events.
/// </summary>
public class UICamera : MonoBehaviour
{
    Dictionary<int, GameObject> m_pressed = new Dictionary<int, GameObject>();
    GameObject m_hover;

    void Update()
    {
        Camera cam = GetComponent<Camera>();
        if (cam == null)
            return;
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                    Press(touch.fingerId, Raycast(cam, touch.position));
                else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    Release(touch.fingerId, Raycast(cam, touch.position));
            }
            return;
        }
        GameObject over = Raycast(cam, Input.mousePosition);
        if (Input.GetMouseButtonDown(0))
            Press(-1, over);
        if (Input.GetMouseButtonUp(0))
            Release(-1, over);
        if (!Input.GetMouseButton(0) && over != m_hover)
        {
            Notify(m_hover, "OnHover", false);
            m_hover = over;
            Notify(m_hover, "OnHover", true);
        }
    }

    static GameObject Raycast(Camera cam, Vector3 screenPos)
    {
        RaycastHit hit;
        if (Physics.Raycast(cam.ScreenPointToRay(screenPos), out hit, Mathf.Infinity, cam.cullingMask))
            return hit.collider.gameObject;
        return null;
    }

    void Press(int id, GameObject go)
    {
        if (go == null)
            return;
        m_pressed[id] = go;
        Notify(go, "OnPress", true);
    }

    // A release over the object that was pressed is a click.
    void Release(int id, GameObject go)
    {
        GameObject pressed;
        if (!m_pressed.TryGetValue(id, out pressed))
            return;
        m_pressed.Remove(id);
        Notify(pressed, "OnPress", false);
        if (pressed != null && pressed == go)
            Notify(pressed, "OnClick", null);
    }

    static void Notify(GameObject go, string message, object arg)
    {
        if (go != null)
            go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
    }
}

public class UIButtonMessage : MonoBehaviour
{
    public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }

    public GameObject target;
    public string functionName;
    public Trigger trigger = Trigger.OnClick;
    public bool includeChildren = false;

    void OnHover(bool isOver)
    {
        if (enabled && ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)))
            Send();
    }

    void OnPress(bool isPressed)
    {
        if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)))
            Send();
    }

    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick)
            Send();
    }

    void Send()
    {
        if (string.IsNullOrEmpty(functionName))
            return;
        if (target == null)
            target = gameObject;
        if (includeChildren)
        {
            foreach (Transform t in target.GetComponentsInChildren<Transform>())
                t.gameObject.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
        }
        else
            target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}

public class UIButtonColor : MonoBehaviour
{
    public UITexture spriteFocused;
    public UITexture spriteDisabled;
}
