/*
 * Runs the player piano's sequence as a state machine in CurrentState. Releasing UnlockCombo's
 * keys in order opens a UnlockComboTime wait for OnButtonPressed. After DemoDelay, the drum plays
 * its phrases through the DrumPhrase coroutine while the player repeats them note by note. A wrong
 * note restarts the demo; the last right note starts the bellows and the insert-coin phrase, which
 * ends in WaitingForCoin. Touches map touch ids to held keys, and every player release goes
 * through CheckReplayNote. LoadData rebuilds the drum and cover to match the saved state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("BoxGame/Puzzle Items/Piano/Piano")]
[RequireComponent (typeof (TouchInterface))]
public class PuzzleItemPiano : PuzzleItemBase
{	
	public List<PianoKey> WhiteKeys;
	public List<PianoKey> BlackKeys;
	public List<PianoKey> UnlockCombo;
	public float UnlockComboTime;
	
	public PianoDrum Drum;
	
	public float DemoDelay;
	public PianoDrum.Phrase InsertCoinPhrase;
	
	public Animation DrumCover;
	public Animation Bellows;
	
	public enum PianoState
	{
		WaitForStartingChord,
		WaitingForCoin,
		PlayingInsertCoinPhrase,
		WaitForButtonPress,
		DemoPhrase,
		ReplayPhrase,
		PlayLoop,
		Complete
	}

	public class PuzzleItemPianoSaveData : PuzzleItemBase.PuzzleItemSaveData
	{
		public PianoState PianoState;
	}	
	
	private TouchInterface TouchInt;
	
	private Dictionary<int, PianoKey> CurrentKeys = new Dictionary<int, PianoKey>();
	
	private PianoState CurrentState;
	
	private int CurrentTrialPhrase;
	
	private int CurrentTrialNote;
	
	private float UnlockComboTimer;
	
	// The drum phrase DrumPhrase plays next.
	private int CurrentDrumPhrase;

	private float DrumCoverTargetPos;
	
	public delegate void UnlockComboPlayedDelegate();
	public event UnlockComboPlayedDelegate OnUnlockComboPlayed;

	public delegate void InsertCoinPhraseFinishedDelegate();
	public event InsertCoinPhraseFinishedDelegate OnInsertCoinPhraseFinished;

	public delegate void PlayedAllPhrasesDelegate();
	public event PlayedAllPhrasesDelegate OnPlayedAllPhrases;
	
	// Use this for initialization
	protected override void Start ()
	{
		// These handlers are attached before base.Start, so they run ahead of the base finger
		// tracking for each touch.
		TouchInt = GetComponent<TouchInterface>();
		TouchInt.OnTouchStart += TouchStart;
		TouchInt.OnTouchMove += TouchMove;
		TouchInt.OnTouchEnd += TouchEnd;		
		
		base.Start ();		
		
		DrumCover.Stop();
		
		foreach (PianoKey key in WhiteKeys)
		{
			key.OnReleased();
		}
		foreach (PianoKey key in BlackKeys)
		{
			key.OnReleased();
		}		
		Bellows.Stop();
		Drum.Stop();
		// Rewind starts the drum's countdown, after which the drum is set upright and turned back
		// to zero.
		Drum.Rewind();

		// A PlayLoop state already set when Start runs opens the cover and starts the drum.
		if (CurrentState == PianoState.PlayLoop)
		{
			DrumCoverTargetPos = 200;
			DrumCover.Play("Open", PlayMode.StopAll);
			Drum.Play();
		}
	}
	
	void Update ()
	{		
		if (CurrentState == PianoState.WaitForButtonPress)
		{			
			// UnlockComboTimer serves both waits: the time left for the button here and the demo
			// delay below.
			UnlockComboTimer -= Time.deltaTime;
			if (UnlockComboTimer <= 0)
			{
				CurrentState = PianoState.WaitForStartingChord;
				CurrentTrialPhrase = 0;
				CurrentTrialNote = 0;
			}	
		}
		else if (CurrentState == PianoState.DemoPhrase)
		{
			UnlockComboTimer -= Time.deltaTime;
			if (UnlockComboTimer <= 0)
			{
				// The drum starts turning and the first phrase plays at once, while the player's
				// trial counters start from the first note.
				Drum.Play();
				CurrentDrumPhrase = 0;
				SmartStartCoroutine("DrumPhrase", Drum.PlaySpeed);
				CurrentState = PianoState.ReplayPhrase;
				CurrentTrialPhrase = 0;
				CurrentTrialNote = 0;
			}	
		}		
	}
	
	/// <summary>
	/// Plays the drum's next phrase on the keys, MidKeyPause per key, then after EndPause hands on
	/// to PlayPhraseFinished.
	/// </summary>
	private IEnumerator DrumPhrase(float playSpeed)
	{
		PianoDrum.Phrase phrase = Drum.Phrases[CurrentDrumPhrase];
		// Keys are pressed and released directly, not through CheckReplayNote, so the demo never
		// counts as the player's notes.
		foreach (PianoKey key in phrase.Keys)
		{
			key.OnPressed();
			yield return new WaitForSeconds(phrase.MidKeyPause);
			key.OnReleased();
		}
		yield return new WaitForSeconds(phrase.EndPause);
		
		++CurrentDrumPhrase;
		PlayPhraseFinished(phrase);
	}
	
	// if we're in replay mode, check if the last note was played. if it was, start the Bellows and play the insert coin phrase
	private void CheckReplayNote(PianoKey played)
	{		
		KeyReleased(played);
		
		if (CurrentState == PianoState.ReplayPhrase)
		{
			// A wrong key sends the trial back to the demo, and then to the first note of the first
			// phrase.
			if (played != Drum.Phrases[CurrentTrialPhrase].Keys[CurrentTrialNote])
			{
				StartTrial();
			}
			else
			{
				// Example: with phrases of 3 and 2 keys, right notes step through (0,0), (0,1),
				// (0,2) and (1,0), and the note at (1,1) finishes the trial.
				if (CurrentTrialPhrase == Drum.Phrases.Count - 1 && CurrentTrialNote == Drum.Phrases[CurrentTrialPhrase].Keys.Count - 1)
				{
					Bellows.Play();
					Drum.Stop();
					PlayInsertCoinPhrase();
				}
				else
				{
					++CurrentTrialNote;
					if (CurrentTrialNote >= Drum.Phrases[CurrentTrialPhrase].Keys.Count)
					{
						CurrentTrialNote = 0;
						++CurrentTrialPhrase;
					}
				}
			}
		}
	}
	
	private void StartTrial()
	{
		Drum.Rewind();			
		
		foreach (PianoKey key in WhiteKeys)
		{
			key.OnReleased();
		}
		foreach (PianoKey key in BlackKeys)
		{
			key.OnReleased();
		}				
		
		CurrentState = PianoState.DemoPhrase;
		UnlockComboTimer = DemoDelay;
		CurrentTrialPhrase = 0;
		CurrentTrialNote = 0;
	}

	// called at the end of each phrase. uses the end pauses to play the next phrase
	private void PlayPhraseFinished(PianoDrum.Phrase phrase)
	{
		// A non-final phrase queues the next DrumPhrase coroutine. The last phrase opens the cover.
		for (int i = 0; i < Drum.Phrases.Count; ++i)
		{
			// The phrase is found by reference, so a Phrase object listed twice is acted on at
			// each of its positions.
			if (Drum.Phrases[i] == phrase)
			{
				if (i != Drum.Phrases.Count - 1)
				{
					SmartStartCoroutine("DrumPhrase", Drum.PlaySpeed);
				}
				else
				{
					PlayAllPhrasesFinished();
				}
			}
		}
	}
	
	private void PlayAllPhrasesFinished()
	{
		DrumCoverTargetPos = 200;
		DrumCover.Play("Open");
		
		if(OnPlayedAllPhrases != null)
		{
			OnPlayedAllPhrases();
		}
	}
	
	private void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		foreach (RaycastHit hit in touch.RayHits)
		{
			if (WhiteKeys.Contains(hit.collider.GetComponent<PianoKey>()) || BlackKeys.Contains(hit.collider.GetComponent<PianoKey>()))
			{
				// Dictionary.Add throws if this touch id already holds a key.
				CurrentKeys.Add(touch.TouchId, hit.collider.GetComponent<PianoKey>());
				CurrentKeys[touch.TouchId].OnPressed();
				break;
			}
		}
	}
	
	public void OnButtonPressed()
	{		
		if (CurrentState == PianoState.WaitForButtonPress)
		{
			Drum.SetKeyDrumConnected();
			
			CurrentState = PianoState.DemoPhrase;
			
			Drum.Rewind ();
			UnlockComboTimer = DemoDelay;
			
			if(OnUnlockComboPlayed != null)
			{
				OnUnlockComboPlayed();
			}
		}
	}
		
	private void TouchMove(ControlManagerBase.TouchInfo touch)
	{
		// A touch that began off the keys holds nothing, so sliding onto a key does not press it.
		foreach (RaycastHit hit in touch.RayHits)
		{
			if (WhiteKeys.Contains(hit.collider.GetComponent<PianoKey>()) || BlackKeys.Contains(hit.collider.GetComponent<PianoKey>()))
			{
				// don't repress a key if it's the same one that was pressed during TouchStart
				if (CurrentKeys.ContainsKey(touch.TouchId) && hit.collider.GetComponent<PianoKey>() != CurrentKeys[touch.TouchId])
				{
					// A slide to another key counts only when both keys are drawn solid (render
					// queue below 3000). The old key is then released and checked as a played note
					// before the new one sounds.
					if (CheckTapInHighlight(CurrentKeys[touch.TouchId].renderer.material.renderQueue) && CheckTapInHighlight(hit.collider.GetComponent<PianoKey>().renderer.material.renderQueue))
					{
						CurrentKeys[touch.TouchId].OnReleased ();
						CheckReplayNote(CurrentKeys[touch.TouchId]);
						CurrentKeys.Remove(touch.TouchId);
						CurrentKeys.Add(touch.TouchId, hit.collider.GetComponent<PianoKey>());
						CurrentKeys[touch.TouchId].OnPressed ();
					}
				}
				break;
			}
		}
	}
	
	private void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
		foreach (RaycastHit hit in touch.RayHits)
		{
			if (WhiteKeys.Contains(hit.collider.GetComponent<PianoKey>()) || BlackKeys.Contains(hit.collider.GetComponent<PianoKey>()))
			{
				// don't rerelase a key if it's the same one that was pressed during TouchStart
				if (CurrentKeys.ContainsKey(touch.TouchId) && hit.collider.GetComponent<PianoKey>() != CurrentKeys[touch.TouchId])
				{
					if (CheckTapInHighlight(CurrentKeys[touch.TouchId].renderer.material.renderQueue) && CheckTapInHighlight(hit.collider.GetComponent<PianoKey>().renderer.material.renderQueue))
					{
						CurrentKeys[touch.TouchId].OnReleased ();
						CheckReplayNote(CurrentKeys[touch.TouchId]);
						CurrentKeys.Remove(touch.TouchId);
						return;
					}
				}
				break;
			}
		}
		
		// Whichever branch runs, the key this touch held is released and checked once; a touch
		// holding no key does nothing.
		if (CurrentKeys.ContainsKey(touch.TouchId))
		{
			CurrentKeys[touch.TouchId].OnReleased ();
			CheckReplayNote(CurrentKeys[touch.TouchId]);
			CurrentKeys.Remove(touch.TouchId);
		}
	}
	
	private void KeyReleased(PianoKey key)
	{
		if (CurrentState == PianoState.WaitForStartingChord)
		{
			// The start chord is UnlockCombo's keys let go of in order; a wrong key starts it again.
			// Played, it waits UnlockComboTime for the button.
			if (key != UnlockCombo[CurrentTrialNote])
				CurrentTrialNote = 0;
			// A wrong key resets the count but is then tested as the first key: with combo C, E,
			// G, playing C, E, C leaves the count at 1. UnlockCombo must not be empty.
			if (key == UnlockCombo[CurrentTrialNote])
				++CurrentTrialNote;
			if (CurrentTrialNote == UnlockCombo.Count)
			{
				CurrentState = PianoState.WaitForButtonPress;
				UnlockComboTimer = UnlockComboTime;
				CurrentTrialNote = 0;
			}
		}
		else if (CurrentState == PianoState.PlayLoop)
		{
			// In PlayLoop, releasing the last key of the last drum phrase reopens the wait for the
			// button.
			PianoKey combo = Drum.Phrases[Drum.Phrases.Count - 1].Keys[Drum.Phrases[Drum.Phrases.Count - 1].Keys.Count - 1];
			if (key == combo)
			{
				CurrentState = PianoState.WaitForButtonPress;				
				UnlockComboTimer = UnlockComboTime;
			}	
		}
	}

	public void PlayInsertCoinPhrase()
	{
		Drum.Stop();
		CurrentState = PianoState.PlayingInsertCoinPhrase;
		CurrentTrialPhrase = 0;
		CurrentTrialNote = 0;
		Drum.Rewind();
		
		Drum.KeyDrumAnimation.LoadAnimationToFront(Drum.KeyDrumAnimName);

		// SmartStartCoroutine stops a run of the coroutine still going, so calling this again
		// restarts the phrase from its first key.
		SmartStartCoroutine("DrumInsertCoinPhrase", Drum.PlaySpeed);
	}

	/// <summary>
	/// Plays the insert-coin phrase on the keys, MidKeyPause per key, then after EndPause waits
	/// for a coin.
	/// </summary>
	private IEnumerator DrumInsertCoinPhrase(float playSpeed)
	{
		foreach (PianoKey key in InsertCoinPhrase.Keys)
		{
			key.OnPressed();
			yield return new WaitForSeconds(InsertCoinPhrase.MidKeyPause);
			key.OnReleased();
		}
		yield return new WaitForSeconds(InsertCoinPhrase.EndPause);
		
		CurrentState = PianoState.WaitingForCoin;
		if (OnInsertCoinPhraseFinished != null)
		{
			OnInsertCoinPhraseFinished();
		}
	}

    protected override ComponentSaveBase CreateSaveData()
    {
        return new PuzzleItemPianoSaveData();
    }

    protected override void SaveData(SaveableComponent.ComponentSaveBase baseData)
    {
        PuzzleItemPianoSaveData saveData = (PuzzleItemPianoSaveData)baseData;
        // saveData is the same object as baseData, so the base fields and PianoState land in one
        // record.
        base.SaveData(saveData);

        saveData.PianoState = CurrentState;
    }

    public override void LoadData(SaveableComponent.ComponentSaveBase baseData, int version)
    {
        base.LoadData(baseData, version);
        PuzzleItemPianoSaveData saveData = (PuzzleItemPianoSaveData)baseData;

        if (saveData.PianoState == PianoState.WaitForStartingChord)
        {
            Drum.Stop();
            Drum.Rewind();
			// Rewind, Sample and Stop pose the cover at the first frame of Open without playing
			// it.
			DrumCover.Rewind("Open");
			DrumCover.Sample();
			DrumCover.Stop();
        }
        else if (saveData.PianoState == PianoState.WaitingForCoin)
        {
            Drum.Stop();
            Drum.Rewind();
			DrumCover.Rewind("Open");
			DrumCover.Sample();
			DrumCover.Stop();
        }
        else if (saveData.PianoState == PianoState.WaitForButtonPress)
        {
            Drum.Stop();
            Drum.Rewind();
			DrumCover.Play("Open");
			DrumCoverTargetPos = 200;
			UnlockComboTimer = UnlockComboTime;
        }
        else if (saveData.PianoState == PianoState.PlayingInsertCoinPhrase)
        {
            Drum.Stop();
			// The insert-coin phrase is replayed from its first key.
			SetState(PuzzleStates.Active);
            PlayInsertCoinPhrase();
			
			DrumCover.Rewind("Open");
			DrumCover.Sample ();
			DrumCover.Stop ();
        }
        else if (saveData.PianoState == PianoState.DemoPhrase)
        {
			DrumCover.Play("Open");
			DrumCoverTargetPos = 200;
			Drum.SetKeyDrumConnected();
	        Drum.Rewind();
			// The demo restarts after DemoDelay, as after a button press.
			UnlockComboTimer = DemoDelay;
		}
        else if (saveData.PianoState == PianoState.Complete)
        {
			DrumCover.Play("Open");
			DrumCoverTargetPos = 200;
            Drum.Stop();
            Drum.Rewind();
        }
		else if (saveData.PianoState == PianoState.ReplayPhrase)
		{
			Drum.Stop();
            Drum.Rewind();
			DrumCover.Play("Open");
			DrumCoverTargetPos = 200;
		}
		
		// The saved state is assigned last, so it also replaces the state PlayInsertCoinPhrase
		// sets.
		CurrentState = saveData.PianoState;
    }	
}
