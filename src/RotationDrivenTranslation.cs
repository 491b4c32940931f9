/*
 * Slides this object along local Z in proportion to the driver's total tilt angle.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Rotation Driven Translation")]
public class RotationDrivenTranslation : MonoBehaviour
{
	public PuzzleItemRotateBase Driver;
	public float RotationForMaxTranslation;
	public float MaxTranslationDist;

	// Use this for initialization
	void Start ()
	{
	
	}
		
	// Update is called once per frame
	void Update ()
	{
		// A tilt of half RotationForMaxTranslation gives half of MaxTranslationDist. A tilt beyond
		// the full value, or below zero, is clamped.
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, Mathf.Clamp(Driver.TotalTiltAngle / RotationForMaxTranslation * MaxTranslationDist, 0f, MaxTranslationDist));
	}
}
