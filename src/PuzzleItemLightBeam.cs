/*
 * Runs a light beam puzzle. It gives each mirror a link back to this puzzle, and the mirrors are
 * enabled and the hum plays only while the puzzle is Running. The puzzle is solved once SolvedBeam
 * is lit.
 */
using UnityEngine;
using System.Collections.Generic;

public class PuzzleItemLightBeam : PuzzleItemBase
{
	public List<LightBeamPuzzle_Mirror> Mirrors;
	public List<LightBeamPuzzle_Beam> Beams;
	
	public LightBeamPuzzle_Beam SolvedBeam;
	
	public AudioClip ActiveNoise;
	public AudioClip BeamChangedClip;
	AudioSource ActiveSource;
	
	// Use this for initialization
	protected override void Start ()
	{
		base.Start();
		
		ActiveSource = Misc.CreateAudioSource(gameObject, ActiveNoise, true, true);
		
		// Mirrors read ParentPuzzle in their touch handlers, so it is set here at start.
		foreach(var a in Mirrors)
			a.ParentPuzzle = this;
		UpdateEnabledFromState();
	}
	
	protected override void OnSetState(PuzzleStates state)
	{
		UpdateEnabledFromState();
	}
	
	private void UpdateEnabledFromState()
	{
		foreach(var a in Mirrors)
			a.enabled = State == PuzzleStates.Running;
		
		if(State == PuzzleStates.Running)
			ActiveSource.Play();
		else
			ActiveSource.Stop();
	}
	
	// Update is called once per frame
	void Update ()
	{
		//test if solved
		if(!Solved && SolvedBeam != null && SolvedBeam.IsLit)
		{
			// Solved is set first, so ItemSolved is reached only once.
			Solved = true;
			ItemSolved();
		}
	}
}
