/*
 * Animates the piano's key drum and its sounds. Play spins KeyDrum forward about its local x at
 * PlaySpeed degrees per second. At KeyDrumMaxAngle, Update flips the drum upside down, hides it
 * and starts a rewind countdown. Whenever a countdown from Rewind runs out, Update releases every
 * phrase key, sets the drum upright and turns it back to zero. Start must run before Play, Rewind
 * or Stop, since they all use the audio source it finds or adds.
 */
using UnityEngine;
using System.Collections.Generic;

public class PianoDrum : MonoBehaviour
{
    [System.Serializable]
    public class Phrase
    {
        public List<PianoKey> Keys;
        public float EndPause;
        public float MidKeyPause;
    }
	
	
	public List<Phrase> Phrases;
	
	public float PlaySpeed;
	public float RewindTime;
	
	public Transform KeyDrum;
	public float KeyDrumMaxAngle;
	public AnimationSaver KeyDrumAnimation;
	public string KeyDrumAnimName;
	
	public AudioClip RotateClip;
	public AudioClip RewindClip;
	
	private enum DrumState
	{
		None,
		Playing,
		ReturningToStart
	}
	
	private DrumState State;
	
	private float CurrentRotation;
	
	private float RewindTimeLeft;
	
	private AudioSource RotateSource;
	
	void Start()
	{
		RotateSource = GetComponent<AudioSource>();
		if (RotateSource == null)
		{
			RotateSource = gameObject.AddComponent<AudioSource>();
		}
	}
	
	public void Rewind()
	{
		// Rewind only arms the countdown that Update spends; the drum's state and pose change when
		// the countdown reaches zero, not here.
		RewindTimeLeft = RewindTime;
		
		if (RewindClip)
		{
			RotateSource.pitch = 1f;
			RotateSource.clip = RewindClip;
			RotateSource.Play();
		}
	}
	
	public void Play()
	{
		State = DrumState.Playing;
		// Each play starts from zero, so the drum reaches KeyDrumMaxAngle after KeyDrumMaxAngle /
		// PlaySpeed seconds, e.g. 180 / 30 = 6 s.
		CurrentRotation = 0f;
		RotateSource.pitch = 0.5f;
		RotateSource.clip = RotateClip;
		RotateSource.Play();
		
		// save off current drum position
		KeyDrumAnimation.LoadAnimationToFront(KeyDrumAnimName);
		
		foreach (Phrase phrase in Phrases)
		{
            foreach (PianoKey key in phrase.Keys)
            {
				key.OnReleased();
            }
		}		
	}
	
	public void SetKeyDrumConnected()
	{
		KeyDrum.GetComponent<Animation>().transform.localPosition = Vector3.zero;
		KeyDrum.GetComponent<Animation>().transform.localRotation = Quaternion.Euler(-KeyDrumMaxAngle, 0f, 0f);
		
		KeyDrumAnimation.LoadAnimationToBack(KeyDrumAnimName);
	}
	
	public void Stop()
	{
		State = DrumState.None;
		RotateSource.Stop();
	}
	
	// Update is called once per frame
	void Update ()
	{
		switch (State)
		{
		case DrumState.Playing:
        {
			CurrentRotation += PlaySpeed * Time.deltaTime;
			KeyDrum.localRotation = Quaternion.Euler(CurrentRotation, 0f, 0f);

			if (CurrentRotation >= KeyDrumMaxAngle)
			{
				// turn the drum upside down
				KeyDrum.localPosition = new Vector3(0f, 8f, -4f);
				KeyDrum.localRotation = Quaternion.Euler(-KeyDrumMaxAngle, 0f, -180f);
				KeyDrumAnimation.LoadAnimationToBack(KeyDrumAnimName);

				// add one second to the rewind so there's time to play
				Rewind();
				RewindTimeLeft += 1;
				
				// hide the drum shaft so it doesn't move off the bottom of the screen
				KeyDrum.GetComponent<MeshFilter>().renderer.enabled =  false;								
				
				// stop the drum
				State = DrumState.None;
				RotateSource.Stop();
			}
            break;
		}
		case DrumState.ReturningToStart:
		{
			// The turn back runs at KeyDrumMaxAngle / RewindTime degrees per second, so from the
			// full angle it takes RewindTime seconds: 90° over 3 s is 30° per second.
			CurrentRotation -= (KeyDrumMaxAngle / RewindTime) * Time.deltaTime;
			KeyDrum.localRotation = Quaternion.Euler(CurrentRotation, 0f, 0f);
			if (CurrentRotation <= 0f)
			{
				State = DrumState.None;
			}
            break;
		}
		}
		
		if (RewindTimeLeft > 0f)
		{
			RewindTimeLeft -= Time.deltaTime;
			if (RewindTimeLeft <= 0f)
			{
				foreach (Phrase phrase in Phrases)
				{
		            foreach (PianoKey key in phrase.Keys)
		            {
						key.OnReleased();
		            }
				}
				
				// CurrentRotation is kept, so the next ReturningToStart frame turns the now
				// upright drum from the angle it reached back down to zero.
				KeyDrum.localPosition = new Vector3(0f, 3.31f, -3.85f);
				KeyDrum.localRotation = Quaternion.Euler(0f, 0f, 0f);
				KeyDrum.GetComponent<MeshFilter>().renderer.enabled =  true;
				
				State = DrumState.ReturningToStart;
			}
		}		
	}	
}
