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
	
	protected override ComponentSaveBase CreateSaveData()
	{
		return new AnimationSaveData();
	}
	
    protected override void SaveData(ComponentSaveBase baseData)
    {
        AnimationSaveData data = baseData as AnimationSaveData;
		// The save stores a reference to this list, not a copy.
		data.AnimList = this.AnimList;
    }
	
	public override void LoadData(ComponentSaveBase baseData, int version)
	{
        AnimationSaveData data = baseData as AnimationSaveData;
		
		Animation anim = GetComponent<Animation>();
		
		// load new anims
		foreach(AnimSaveEntry a in data.AnimList)
		{
			// Names with no matching state are skipped; only the wrap mode is restored, not the
			// time.
			if(anim[ a.AnimName ] != null)
			{
				anim[ a.AnimName ].wrapMode = a.eWrapMode;
				anim.Sample();
			}
		}
		
		AnimList.Clear();
		AnimList = data.AnimList;
	}
}
