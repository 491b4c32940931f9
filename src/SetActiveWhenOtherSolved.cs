/*
 * Keeps this GameObject active only while Other is solved. It starts active or inactive to match,
 * turns on when Other reports solved, and turns off when this object's own puzzle reports
 * unsolved.
 */
using System;
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Utils/Set Active When Other Solved")]
[RequireComponent(typeof(PuzzleItemBase))]
public class SetActiveWhenOtherSolved : MonoBehaviour
{
    public PuzzleItemBase Other;
    PuzzleItemBase ThisPuzz;

    void Start()
    {
        ThisPuzz = GetComponent<PuzzleItemBase>();

        Other.SolvedEventHandler += SolvedCallback;
        ThisPuzz.UnSolvedEventHandler += UnsolvedCallback;

        // The handlers are attached to the puzzles' events, so they still run after this object
        // has been deactivated.
        gameObject.SetActive(Other.IsSolved);
    }

    public void SolvedCallback(object obj, EventArgs args)
    {
        gameObject.SetActive(true);
    }

    public void UnsolvedCallback(object obj, EventArgs args)
    {
        gameObject.SetActive(false);
    }
}
