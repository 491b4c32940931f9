/*
 * Saves and restores an AudioSource's volume, play state and enabled flag, and fades the volume
 * toward a target over several frames. SetTargetVolume starts a fade and Update runs it. A fade
 * still in progress is saved with the rest, so a load picks it up again.
 */
using System.Xml.Serialization;
using UnityEngine;

[AddComponentMenu("Common/Savers/Audio Source Saver")]
public class AudioSourceSaver : SaveableComponent
{
    public AudioClip ClipToSave;

    public class AudioSourceSaveData : ComponentSaveBase
    {
        public float TargetVol;
        public float CurrentVol;
        public float TimeToTargetVol;
        public bool Playing;
        public bool enabled;
    }

	float TargetVolume;
	float TimeToTargetVolume;

	void Start()
	{
		// Starts with no fade pending, with the target set to the volume the source already has.
		TargetVolume = audio.volume;
		TimeToTargetVolume = 0.0f;
	}
	
	public void SetTargetVolume(float volume, float time)
	{
		TargetVolume = volume;
		TimeToTargetVolume = time;
	}

	public void Update()
	{
		if (TimeToTargetVolume > 0)
		{
			// Each frame closes the fraction deltaTime / TimeToTargetVolume of the remaining gap,
			// and TimeToTargetVolume is not reduced, so the fade slows as it nears the target:
			// from 1.0 toward 0 with time 2 and 0.1 s frames, the volume goes to 0.95, then
			// 0.9025.
			audio.volume += (TargetVolume - audio.volume) * (Time.deltaTime / TimeToTargetVolume);

			// Within 0.001 of the target the fade snaps to it and ends, and a fade to zero also
			// stops the source.
			if (Mathf.Abs(audio.volume - TargetVolume) < 0.001f)
			{
				audio.volume = TargetVolume;
				TimeToTargetVolume = 0;

				if (Mathf.Approximately(TargetVolume, 0.0f))
                    audio.Stop();
			}
		}
	}

    protected override ComponentSaveBase CreateSaveData()
    {
        return new AudioSourceSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        AudioSourceSaveData data = (AudioSourceSaveData)baseData;

        data.TimeToTargetVol = TimeToTargetVolume;

        // With no fade running the target is written as 0, so the load restores a zero fade time
        // and Update leaves the loaded volume alone.
        if (TimeToTargetVolume > 0)
            data.TargetVol = TargetVolume;
        else
            data.TargetVol = 0;

        data.CurrentVol = audio.volume;
        data.Playing = audio.isPlaying;
        data.enabled = audio.enabled;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        AudioSourceSaveData data = (AudioSourceSaveData)baseData;

		TargetVolume = data.TargetVol;
		TimeToTargetVolume = data.TimeToTargetVol;
		
        audio.enabled = data.enabled;
        audio.volume = data.CurrentVol;

		if(data.Playing)
		{
			// A source that is already playing keeps its position, and one started here begins at
			// the start of its clip.
			if(!audio.isPlaying)
			{
				audio.Play();
				audio.time = 0.0f;
			}
		}
		else
		{
			audio.Stop();
		}
    }
};
