/*
 * Moves the knob by each finger step along its parent's local x, clamped between 0 and SlideLimit,
 * and on release tests the resting x against SolvedPosition. SaveData and LoadData keep only that
 * x on top of the base item's data.
 */
using UnityEngine;

/// <summary>
/// A knob the finger slides along its local x, between 0 and SlideLimit. Let go within
/// SolvedTolerance of SolvedPosition it is solved, once, and raises OnPuzzleItemSolved.
/// </summary>
[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Slider")]
[RequireComponent(typeof(TouchInterface))]
public class PuzzleItemSlider : PuzzleItemBase
{
    public class PuzzleItemSliderSaveData : PuzzleItemBase.PuzzleItemSaveData
    {
        public float Position;
    }

    public float SlideLimit = 0.2f;
    public float SolvedPosition = 0.2f;
    public float SolvedTolerance = 0.01f;

    public event uScriptPuzzleItemSolvedEvent OnPuzzleItemSolved;

    void TouchMove(ControlManagerBase.TouchInfo touch)
    {
        if (!enabled || PuzzleState != PuzzleStates.Active)
            return;

        // TouchStartPosition is reset to the finger on each call, so move is only the step since
        // the last call, and the steps add up.
        Vector3 move = FingerPosition - TouchStartPosition;
        TouchStartPosition = FingerPosition;
        // The world step is turned into the parent's axes, the space that localPosition uses.
        if (transform.parent != null)
            move = transform.parent.InverseTransformDirection(move);

        Vector3 pos = transform.localPosition;
        // With SlideLimit 0.2, a knob at 0.15 moved by 0.1 stops at 0.2.
        pos.x = Mathf.Clamp(pos.x + move.x, 0.0f, SlideLimit);
        transform.localPosition = pos;
    }

    void TouchEnd(ControlManagerBase.TouchInfo touch)
    {
        // With the defaults, a release at 0.195 is 0.005 off and solves, while one at 0.185 is
        // 0.015 off and does not; once Solved is set, nothing is raised again.
        if (!enabled || Solved || Mathf.Abs(transform.localPosition.x - SolvedPosition) > SolvedTolerance)
            return;

        Solved = true;
        ItemSolved();
        if (OnPuzzleItemSolved != null)
            OnPuzzleItemSolved(this, new uScriptPuzzleItemEventArgs());
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemSliderSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        PuzzleItemSliderSaveData saveData = (PuzzleItemSliderSaveData)baseData;
        base.SaveData(baseData);

        saveData.Position = transform.localPosition.x;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        PuzzleItemSliderSaveData saveData = (PuzzleItemSliderSaveData)baseData;
        base.LoadData(baseData, version);

        Vector3 pos = transform.localPosition;
        pos.x = saveData.Position;
        transform.localPosition = pos;
    }
}
