/*
 * While enabled, sets this object's local rotation each frame to Perlin noise angles scaled by
 * Amplitude. Disabling it resets the local rotation to zero.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Misc/PerlinCameraShake")]
public class PerlinCameraShake : MonoBehaviour
{
	float CurrentShakeTime;
	
	[HideInInspector]
	public float Frequency = 1f;
	[HideInInspector]
	public float Amplitude = 1f;

	// Use this for initialization
	public void Start ()
	{
		
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		// Each axis samples a different noise row (1, 2 and 3), so the axes move independently.
		// The angles lie mostly between 0 and Amplitude, not around zero.
		transform.localEulerAngles = new Vector3(Mathf.PerlinNoise(Time.time * Frequency, 1) * Amplitude, Mathf.PerlinNoise(Time.time * Frequency, 2) * Amplitude, Mathf.PerlinNoise(Time.time * Frequency, 3) * Amplitude);
	}
	
	public void EnableShake()
	{
		enabled = true;
	}
	
	public void DisableShake()
	{
		enabled = false;
		transform.localEulerAngles = Vector3.zero;
	}
}
