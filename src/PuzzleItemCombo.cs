/*
 * Groups child puzzles into one that is solved when they all are. When AddChildren is set, Start
 * gathers the direct children carrying a PuzzleItemBase, then adds ExtraChildren. It subscribes to
 * the solved and unsolved events of each one without a uScript_PuzzleItemNode component. Any
 * solved child rechecks every gathered child, and an unsolved one makes this puzzle unsolved at
 * once. State changes go to the children when PropogateStateChangesToChildren is set.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Combo")]
public class PuzzleItemCombo : PuzzleItemBase
{
	public bool AddChildren = false;
	public List<PuzzleItemBase> ExtraChildren = new List<PuzzleItemBase>();
	public bool PropogateStateChangesToChildren = false;
	
	List<PuzzleItemBase> ChildPuzzles = new List<PuzzleItemBase>();

	protected override void Start ()
	{
		base.Start ();

		if(AddChildren)
		{
			foreach(Transform item in transform)
			{
				PuzzleItemBase Child = item.GetComponent<PuzzleItemBase>();
				if(Child != null)
				{
					ChildPuzzles.Add(Child);
				}
			}
		}
		
		// A transform that is both a direct child and in ExtraChildren is added twice and so
		// subscribed twice.
		ChildPuzzles.AddRange(ExtraChildren);
		
		foreach(PuzzleItemBase Puzzle in ChildPuzzles)
		{
            if (PropogateStateChangesToChildren == true)
            {
                Puzzle.SetState(PuzzleState);
            }

            // don't add this console to the solved/unsolved delegate list
            if (!Puzzle.GetComponent(typeof(uScript_PuzzleItemNode)))
            {
                Puzzle.SolvedEventHandler += ChildItemSolved;
                Puzzle.UnSolvedEventHandler += ChildItemUnsolved;
            }
		}
		
		bool canBeSolved = true;
		foreach(PuzzleItemBase Puzzle in ChildPuzzles)
		{
            // don't check the console for solved/unsolved status
            if (!Puzzle.GetComponent(typeof(uScript_PuzzleItemNode)) && 
                !Puzzle.Solved)
			{
				canBeSolved = false;
				break;
			}
		}
		
		if(canBeSolved)
		{
			// Solved is set without ItemSolved, so no event is raised for a group that starts
			// complete.
			Solved = true;
		}
	}
	
	protected override void OnSetState(PuzzleItemBase.PuzzleStates state)
	{
		if(PropogateStateChangesToChildren == false)
		{	// still shut down the console's code
			// PuzzleState already holds the new state here, since SetState assigns it before
			// calling OnSetState.
			if(PuzzleState == PuzzleStates.Active)
			{
				foreach(PuzzleItemBase Puzzle in ChildPuzzles)
				{
                    if (Puzzle.GetComponent(typeof(uScript_PuzzleItemNode)))
                    {
                        ((uScript_PuzzleItemNode)Puzzle).ShutDownCode();
                    }
				}
			}
		}
		else
		{
			foreach(PuzzleItemBase Puzzle in ChildPuzzles)
			{
                // don't propogate a state change to the console
                if (!Puzzle.GetComponent(typeof(uScript_PuzzleItemNode)))
                {
                    Puzzle.SetState(state);
                }
			}
		}
	}

    private void ChildItemSolved(object o, EventArgs args)
    {
        bool allSolved = true;
        // Unlike Start, this check includes children with a uScript_PuzzleItemNode.
        foreach (PuzzleItemBase p in ChildPuzzles)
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

    private void ChildItemUnsolved(object o, EventArgs args)
    {
        if (ChildPuzzles.Contains((PuzzleItemBase)o))
        {
            Solved = false;
            ItemUnsolved();
        }
    }
}
