/*
 * A flint striker built on the rotating puzzle base. UpdateVelocity turns the finger's sideways
 * swipe into a speed for SpringConnect. Before running the base update, Update fires one spark per
 * touch when Velocity is faster than MinVelocityForSpark. A spark plays a random clip from
 * SparkNoises at the settings' effects volume, emits particles and raises SparkEvent; TouchStart
 * re-arms it for the next strike.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item Flint")]
public class PuzzleItemFlint : PuzzleItemRotateBase
{
	public ParticleSystem SparkEffect;	
	public List<AudioClip> SparkNoises;
	public float MinVelocityForSpark = 50.0f;
	
	bool SparkedThisTouch = false;
	
	public delegate void SparkDelegate();
	public event SparkDelegate SparkEvent;
	
	// Update is called once per frame
	public override void Update ()
	{
        // A spark fires when Velocity exceeds MinVelocityForSpark, once per touch.
        if (Velocity.magnitude > MinVelocityForSpark && !SparkedThisTouch)
        {
            CreateSpark();

            SparkedThisTouch = true;
        }

        base.Update ();
    }
	
	protected override void UpdateVelocity ()
    {
		// pass exact velocity to spring connect in terms of rotation around Velocity
        Vector3 SwipeVel = new Vector3(Mathf.Round(FingerSwipe.x / 10), Mathf.Round(FingerSwipe.y / 10));
        float AngularVel = SwipeVel.x;

		// The swipe only ever speeds the joint up: with an angularVelocity of 20, a swipe worth 14
		// changes nothing.
		if (Mathf.Abs(SpringConnect.angularVelocity) < Mathf.Abs(AngularVel))
        {
            SpringConnect.velocity = new Vector3(0, 0, AngularVel);
        }
    }

    private void CreateSpark()
    {
            if (audio != null)
            {
                if (audio.isPlaying)
                {
                    audio.Stop();
                }

                // Random.Range with int bounds excludes the upper one, so any index of SparkNoises
                // can be picked; the list must not be empty.
                audio.clip = SparkNoises[UnityEngine.Random.Range(0, SparkNoises.Count)];
                audio.volume = settings.SfxVolume;
                audio.Play();
            }

            if (SparkEffect != null)
            {
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
                SparkEffect.particleSystem.Emit(1);
            }

            if(SparkEvent != null)
            {
                SparkEvent();
            }
    }

    // A new strike may spark again.
    public override void TouchStart(ControlManagerBase.TouchInfo touch)
    {
        base.TouchStart(touch);
        SparkedThisTouch = false;
    }
}
