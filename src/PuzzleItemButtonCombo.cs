/*
 * Solves when every listed button is held down at once. Start subscribes to each button's press
 * and release events. It counts as solved, with ItemSolved raised, if all buttons already report
 * Solved; an empty Buttons list passes that test. CurrentButtons counts presses minus releases,
 * and state changes are forwarded to every button.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Button Combo")]
public class PuzzleItemButtonCombo : PuzzleItemBase
{
    public List<PuzzleItemButton> Buttons = new List<PuzzleItemButton>();
    private int CurrentButtons = 0;

    protected override void Start()
    {
        base.Start();

        foreach (PuzzleItemButton puzzle in Buttons)
        {
            puzzle.OnButtonPressed += OnButtonPushed;
            puzzle.OnButtonReleased += OnButtonReleased;
        }

        bool allSolved = true;
        foreach (PuzzleItemButton p in Buttons)
        {
            if (!p.Solved)
                allSolved = false;
        }

        if (allSolved)
        {
            Solved = true;
            ItemSolved();
        }
    }

    protected override void OnSetState(PuzzleItemBase.PuzzleStates state)
    {
        foreach (PuzzleItemButton button in Buttons)
        {
            button.SetState(state);
        }
    }

    public void OnButtonPushed(object obj, System.EventArgs args)
    {
        // Example: with three buttons, the third press makes the count 3 and solves; releasing any
        // one drops it to 2 and unsolves.
        ++CurrentButtons;

        // Solved only while every button is held at once. A release then raises Unsolved.
        if (CurrentButtons == Buttons.Count)
        {
            Solved = true;
            ItemSolved();
        }
    }

    public void OnButtonReleased(object obj, System.EventArgs args)
    {
        --CurrentButtons;
        if (Solved)
        {
            Solved = false;
            ItemUnsolved();
        }
    }
}
