using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Common/Savers/Animation Saver")]
public class AnimationSaver : SaveableComponent
{
	public class AnimSaveEntry
	{
		public string AnimName;
		public bool Forward;
		public WrapMode eWrapMode;
	}
	
	public class AnimationSaveData : ComponentSaveBase
    {
		public List<AnimSaveEntry> AnimList;
    }
	
	public List<AnimSaveEntry> AnimList;
	
	void Awake()
	{
		// ensure anim list is instantiated
		if(AnimList == null)
			AnimList = new List<AnimSaveEntry>();
	}
	
	/// <summary>
	/// Appends without checking duplicates; SetStoppedAnim removes only the first entry with that
	/// name.
	/// </summary>
	public void SetPlayedAnim(string anim, bool forward, WrapMode wrapMode)
	{
		AnimSaveEntry asc = new AnimSaveEntry();
		asc.AnimName = anim;
		asc.Forward = forward;
		asc.eWrapMode = wrapMode;
		AnimList.Add(asc);
	}
	
	public void SetStoppedAnim(string anim)
	{
		foreach(AnimSaveEntry a in AnimList)
		{
			if(a.AnimName == anim)
			{
				AnimList.Remove(a);
				break;
			}
		}
	}
	
	/// <summary>
	/// Poses the animation at its start (front) or end (back) and records it so a load shows the
	/// same pose.
	/// </summary>
	public void LoadAnimationToFront(string anim)
	{
		LoadAnimationTo(anim, false);
	}

	public void LoadAnimationToBack(string anim)
	{
		LoadAnimationTo(anim, true);
	}

	void LoadAnimationTo(string anim, bool back)
	{
		Animation animation = GetComponent<Animation>();
		animation[anim].normalizedTime = back ? 1.0f : 0.0f;
		animation.Sample();

		SetStoppedAnim(anim);
		SetPlayedAnim(anim, back, animation[anim].wrapMode);
	}

	protected override ComponentSaveBase CreateSaveData()
	{
		return new AnimationSaveData();
	}
	
    protected override void SaveData(ComponentSaveBase baseData)
    {
        AnimationSaveData data = baseData as AnimationSaveData;
		// A copy: the list is written out on the save thread while the game goes on.
		data.AnimList = new List<AnimSaveEntry>(this.AnimList);
    }
	
	public override void LoadData(ComponentSaveBase baseData, int version)
	{
        AnimationSaveData data = baseData as AnimationSaveData;
		
		Animation anim = GetComponent<Animation>();
		
		// load new anims
		foreach(AnimSaveEntry a in data.AnimList)
		{
			// Names with no matching state are skipped; an animation played forwards is shown at
			// its end, one played backwards at its start.
			if(anim[ a.AnimName ] != null)
			{
				anim[ a.AnimName ].wrapMode = a.eWrapMode;
				anim[ a.AnimName ].normalizedTime = a.Forward ? 1.0f : 0.0f;
				anim.Sample();
			}
		}
		
		AnimList.Clear();
		AnimList = data.AnimList;
	}
}
