using System;
using UnityEngine;

/// <summary>
/// One side of the box. It has the focus while the game camera looks at it (within FocusAngle
/// of looking straight against its forward axis); its puzzle items are told, and it keeps a
/// named state that plays the interior animation of that name and is saved.
/// </summary>
[AddComponentMenu("BoxGame/Game/Face")]
public class Face : SaveableComponent
{
    public class FaceSaveData : SaveableComponent.ComponentSaveBase
    {
        public string State;
    }

    public Animation    InteriorAnimations = null;
    public float        FocusAngle = 45.0f;

    public event EventHandler OnFaceFocus;
    public event EventHandler OnFaceUnfocus;

    private string      State = "";
    private bool        HasFocus = false;
    private bool        FocusKnown = false;

    void Update()
    {
        Camera cam = Camera.main;
        if (cam == null)
        {
            return;
        }

        bool focus = Vector3.Angle(cam.transform.forward, -transform.forward) < FocusAngle;
        if (FocusKnown && focus == HasFocus)
        {
            return;
        }
        FocusKnown = true;
        HasFocus = focus;

        foreach (PuzzleItemBase item in GetComponentsInChildren<PuzzleItemBase>())
        {
            item.SetFaceHasFocus(focus);
        }
        EventHandler handler = focus ? OnFaceFocus : OnFaceUnfocus;
        if (handler != null)
        {
            handler(this, EventArgs.Empty);
        }
    }

    public void SwitchToState(string state, object args)
    {
        State = state;
        if (InteriorAnimations != null)
        {
            InteriorAnimations.Play(state);
        }
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new FaceSaveData();
    }

    protected override void SaveData(ComponentSaveBase data)
    {
        ((FaceSaveData)data).State = State;
    }

    public override void LoadData(ComponentSaveBase data, int version)
    {
        State = ((FaceSaveData)data).State;
    }

    /// <summary>
    /// Locks or unlocks each face for interaction: touches reach the touch interfaces on the face and
    /// its children only while it is unlocked.
    /// </summary>
    public static void SetLocked(GameObject[] faces, bool locked)
    {
        if (faces == null)
            return;
        foreach (GameObject face in faces)
        {
            if (face == null)
                continue;
            foreach (TouchInterface touch in face.GetComponentsInChildren<TouchInterface>())
                touch.HandlingEnabled = !locked;
        }
    }
}
