/*
 * Shows and sounds one piano key. OnPressed tilts RotateBase by -RotateAngle about x and plays the
 * key's AudioSource, while OnReleased levels it and pauses the sound. Update keeps the material's
 * _Gloss at TargetGlossLevel while pressed, and at the value read in Start otherwise.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Piano/Piano Key")]
[RequireComponent (typeof(AudioSource))]
public class PianoKey : MonoBehaviour
{
	public Transform RotateBase;
	public float RotateAngle;
	public float TargetGlossLevel;
	
	private AudioSource NoteSource;
	
	private float OriginalGlossLevel;
	
	private bool IsPressed;
	
	// Use this for initialization
	void Start ()
	{
		// renderer.material gives this key its own material instance, so gloss changes do not
		// reach other keys.
		OriginalGlossLevel = renderer.material.GetFloat("_Gloss");
		NoteSource = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (IsPressed)
		{
			if (renderer.material.GetFloat("_Gloss") != TargetGlossLevel)
			{
				renderer.material.SetFloat("_Gloss", TargetGlossLevel);
			}
		}
		else
		{
			if (renderer.material.GetFloat("_Gloss") != OriginalGlossLevel)
			{
				renderer.material.SetFloat("_Gloss", OriginalGlossLevel);
			}
		}
	}
	
	public void OnPressed()
	{
		RotateBase.localRotation = Quaternion.Euler(-RotateAngle, 0f, 0f);
		IsPressed = true;
		NoteSource.Play();
	}
	
	public void OnReleased()
	{
		RotateBase.localRotation = Quaternion.Euler(0f, 0f, 0f);
		IsPressed = false;
		NoteSource.Pause();
	}
}
