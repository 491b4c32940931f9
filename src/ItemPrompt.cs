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
        ObjRenderer = renderer;
        CurrentOpacity = 0.0f;
        AnimOpacity = 1.0f;
        ApplyOpacity();
    }

    /// <summary>
    /// The prompt fades in while shown (and no action button is held), out otherwise, and plays
    /// its type's animation.
    /// </summary>
    void Update()
    {
        float target = (Show && !ActionButtonHeld) ? 1.0f : 0.0f;
        CurrentOpacity = (FadeTime > 0.0f) ? Mathf.MoveTowards(CurrentOpacity, target, Time.deltaTime / FadeTime) : target;

        switch (Type)
        {
            case PromptType.Drag: UpdateDrag(); break;
            case PromptType.Rotate: UpdateRotate(); break;
            case PromptType.Press: UpdatePress(); break;
            case PromptType.Hinge: UpdateHinge(); break;
        }
        ApplyOpacity();
    }

    // slides the texture out to MaxDragOffset, fading as it goes, then starts again
    void UpdateDrag()
    {
        float phase = Mathf.Repeat(Time.time * Frequency, 1.0f);
        CurrentOffset = phase * MaxDragOffset;
        AnimOpacity = 1.0f - phase;
        ObjRenderer.materials[MaterialIndex].mainTextureOffset = new Vector2(CurrentOffset, 0.0f);
    }

    // scrolls the texture round once per cycle
    void UpdateRotate()
    {
        CurrentOffset = Mathf.Repeat(Time.time * Frequency, 1.0f);
        AnimOpacity = 1.0f;
        ObjRenderer.materials[MaterialIndex].mainTextureOffset = new Vector2(CurrentOffset, 0.0f);
    }

    // pulses in and out Frequency times a second
    void UpdatePress()
    {
        float step = Time.deltaTime * Frequency * 2.0f;
        AnimOpacity = Mathf.MoveTowards(AnimOpacity, PressFadingIn ? 1.0f : 0.0f, step);
        if (AnimOpacity <= 0.0f || AnimOpacity >= 1.0f)
            PressFadingIn = (AnimOpacity <= 0.0f);
    }

    // swings the prompt open to MaxHingeAngle and back
    void UpdateHinge()
    {
        CurrentOffset = (Mathf.Sin(Time.time * Frequency * Mathf.PI * 2.0f) * 0.5f + 0.5f) * MaxHingeAngle;
        AnimOpacity = 1.0f;
        transform.localEulerAngles = new Vector3(CurrentOffset, 0.0f, 0.0f);
    }

    void ApplyOpacity()
    {
        Material mat = ObjRenderer.materials[MaterialIndex];
        Color colour = mat.color;
        colour.a = CurrentOpacity * AnimOpacity;
        mat.color = colour;
    }

    public void ShowPrompt(bool show)
    {
        Show = show;
    }
}
