using System;

using UnityEngine;

[AddComponentMenu("BoxGame/GUI/Item Prompt")]
public class ItemPrompt : MonoBehaviour
{
    /// <summary>
    /// Each prompt type has its own UpdateDrag, UpdateRotate, UpdatePress or UpdateHinge method.
    /// </summary>
    public enum PromptType { Rotate, Drag, Press, Hinge }

    public int          MaterialIndex;
    public float        FadeTime;
    public PromptType   Type;
    public float        MaxDragOffset;
    public float        Frequency;
    public float        MaxHingeAngle;

    private Renderer    ObjRenderer;
    private float       CurrentOpacity;
    private bool        Show;
    private float       CurrentOffset;
    private float       AnimOpacity;
    private bool        PressFadingIn;

    /// <summary>
    /// Static, so one value is shared by every prompt in the scene.
    /// </summary>
    public static bool  ActionButtonHeld = false;

    void Start()
    {
    }

    void Update()
    {
    }

    void UpdateDrag()
    {
    }

    void UpdateRotate()
    {
    }

    void UpdatePress()
    {
    }

    void UpdateHinge()
    {
    }

    void ApplyOpacity()
    {
    }

    public void ShowPrompt(bool show)
    {
    }
}
