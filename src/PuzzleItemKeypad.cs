/*
 * A keypad whose code is a set of buttons. Once SetCodeAvailable finds the keypad and makes it
 * Active, each touch start pushes at most one not-yet-pushed button it hits, then checks the code.
 * The code is solved when every SolutionButtons entry is pushed. Once as many buttons as the code
 * has are pushed without that, all pushed buttons return and the list empties. CodeAvailable is
 * saved, and Start rechecks it.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Keypad")]
[RequireComponent (typeof(TouchInterface))]
public class PuzzleItemKeypad : PuzzleItemBase
{
    public List<Transform> Buttons = new List<Transform>();
    public List<Transform> SolutionButtons = new List<Transform>();
	public float ButtonPushDistance = 0.2f;	
	public bool CodeAvailable = false;
	public AudioClip ButtonPushInClip = null;
	public AudioClip ButtonPushOutClip = null;
	public AudioClip CodeSuccessClip = null;
	public AudioClip CodeFailClip = null;
	
	List<Transform> PushedButtons = new List<Transform> ();	
	TouchInterface TouchInt;
	
	public class KeypadSaveData : PuzzleItemBase.PuzzleItemSaveData
	{
		public bool CodeAvailable;
	}

    // use this for initialization
	protected override void Start ()
    {
		base.Start();
		
		if(CodeAvailable)
        {
			SetCodeAvailable ();
        }
		
		TouchInt = GetComponent<TouchInterface>();
		TouchInt.OnTouchStart += TouchStart;
	}
	
	void TouchStart(ControlManagerBase.TouchInfo touch)
    {
		if (Solved)
			return;

		if (PuzzleState == PuzzleStates.Active)
		{
			bool pushedButton = false;
			foreach (RaycastHit hit in touch.RayHits)
			{
				// don't push a button that has already been pushed
				foreach (Transform button in Buttons)
				{
					if (hit.collider.gameObject == button.gameObject && !PushedButtons.Contains(button))
					{
						if (ButtonPushInClip)
						{
							audio.Stop();
							audio.clip = ButtonPushInClip;
							audio.Play();
						}
						
						PushButton(button);
						
						pushedButton = true;
					}
				}
                                	
				// A hit that pushed a button ends the search, so one touch pushes one button even
				// if its rays cross several.
				if (pushedButton)
					break;
			}
		}
		
		// The check runs on every touch while unsolved, even when inactive or when nothing was
		// pushed; an empty SolutionButtons list is therefore solved by the first touch.
		CheckForSolution();
	}
	
	private void PushButton(Transform button)
    {
		// Vector3.forward is added to localPosition, so the button moves along its parent's
		// forward axis, not its own.
		button.localPosition += Vector3.forward * ButtonPushDistance;
		
		bool AlreadyContains = false;
	
		foreach (Transform pushed in PushedButtons)
		{
			if(pushed == button)
			{
				AlreadyContains = true;
				break;
			}
		}
		
		if(AlreadyContains == false)
		{
			// now push it down
			PushedButtons.Add(button);
		}
	}
	
	
	
	public void SetCodeAvailable()
    {
		// The ray starts 10 units above the keypad and reaches 100 units down, hitting only the
		// FocableItemLayer; if it misses the keypad, nothing changes.
		foreach (RaycastHit hit in Physics.RaycastAll(
										transform.position + new Vector3(0, 10f, 0),
										Vector3.down,
										100.0f,
										(1 << ControlManagerBase.Instance.FocableItemLayer)))
		{
			if (hit.collider.gameObject == gameObject)
			{
				if (settings.TouchDebugging)
				{
					Debug.Log("You are touching the keypad!!");
					Debug.Log("I'm unhiding " + gameObject.name);
				}
				
				// Activation also has the parent's SwitchColliders prepare the puzzle items, so
				// the keypad needs a parent with that component.
				CodeAvailable = true;
				SetState(PuzzleStates.Active);
				
				// sets everything clickable to be enabled
				transform.parent.GetComponent<SwitchColliders>().PreparePuzzleItems();
				
				break;
			}
		}
	}
	
	private void CheckForSolution()
    {	
		// Each Buttons entry adds one match for each time it appears in SolutionButtons while
		// pushed. With solution A and C and pushed A and B, matches are 1 and two buttons are
		// pushed, so the code fails; with only A pushed, it waits. A solution listing A twice is
		// solved by one push of A.
		int buttonMatches = 0;
		// Order does not matter: every solution button must be pushed. Once as many buttons as the
		// code has are pushed without that, the code has failed.
		foreach (Transform button in Buttons)
		{
			for (int i = 0; i < SolutionButtons.Count; ++i)
			{
				if (SolutionButtons[i] == button)
				{
					if (!PushedButtons.Contains(button))
					{
						continue; // this code button is not pushed yet
					}
					++buttonMatches;
				}
			}
		}
		if (buttonMatches == SolutionButtons.Count)
		{	// found the right combo
			if (CodeSuccessClip)
			{
				audio.Stop();
				audio.clip = CodeSuccessClip;
				audio.Play();
			}
			
			if (settings.TouchDebugging)
			{
				Debug.Log ("Gonna hide the Keypad now");
			}
			Solved = true;
			ItemSolved();
		}
		else if (PushedButtons.Count >= SolutionButtons.Count)
		{	// tried the code but failed
			if (settings.TouchDebugging)
			{
				Debug.Log ("hiding the buttons and their child quads");
			}
			// hide the buttons
			foreach (Transform button in Buttons)
                button.GetComponent<Renderer>().enabled = false;
            foreach (Transform button in Buttons)
                foreach (Transform child in button)
                    child.GetComponent<Renderer>().enabled = false;

			// push the buttons back out and clear push list
			foreach (Transform button in PushedButtons)
				button.localPosition -= Vector3.forward * ButtonPushDistance;
			PushedButtons.Clear ();
			
			if (settings.TouchDebugging)
			{
				Debug.Log ("showing the buttons and their child quads");
			}
			// show the buttons
			foreach (Transform button in Buttons)
                button.GetComponent<Renderer>().enabled = true;
            foreach (Transform button in Buttons)
                foreach (Transform child in button)
                    child.GetComponent<Renderer>().enabled = true;
			
			
			if (CodeFailClip)
			{
				audio.Stop();
				audio.clip = CodeFailClip;
				audio.Play();
			}			
		}
	}

    protected override ComponentSaveBase CreateSaveData()
    {
        return new KeypadSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        KeypadSaveData saveData = (KeypadSaveData)baseData;
        base.SaveData(baseData);

        saveData.CodeAvailable = CodeAvailable;
    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        KeypadSaveData saveData = (KeypadSaveData)baseData;
        base.LoadData(baseData, version);

        // Only the flag is restored here; SetCodeAvailable is not called, so the keypad's state
        // comes from the base load.
        CodeAvailable = saveData.CodeAvailable;
    }
}
