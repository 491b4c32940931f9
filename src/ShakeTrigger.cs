/*
 * Shakes target transforms by adding random offsets to their local positions. After TriggerShake
 * starts a shake, the offsets fade out over its ShakeTime.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Shake Trigger")]
public class ShakeTrigger : MonoBehaviour
{
	[System.Serializable]
	public class ShakeDetail
	{
		public Transform Target;
		public float MaxDisplacement;
		public float ShakeTime;
		
        public bool IsActive = false;
        
		public float TimeRemaining = 0f;
	}
	
	public ShakeDetail[] Shakes;

	// Use this for initialization
	void Start ()
	{
		// At start, each target gets one random offset of up to MaxDisplacement on each axis, and
		// this offset is kept.
		for(int i=0; i<Shakes.Length; i++)
		{
			if(Shakes[i].Target == null)
				continue;
			
			float x = Random.Range(-Shakes[i].MaxDisplacement, Shakes[i].MaxDisplacement);
			float y = Random.Range(-Shakes[i].MaxDisplacement, Shakes[i].MaxDisplacement);
			float z = Random.Range(-Shakes[i].MaxDisplacement, Shakes[i].MaxDisplacement);
			
			Vector3 pos = Shakes[i].Target.localPosition;
			
			Shakes[i].Target.localPosition  = new Vector3(pos.x + x, pos.y + y, pos.z + z);
		}
	}
    
    public void TriggerShake(int index)
    {
        // The index must be within Shakes. Triggering a shake again restarts it from the full
        // ShakeTime.
        Shakes[index].TimeRemaining = Shakes[index].ShakeTime;
        Shakes[index].IsActive = true;
    }
	
	// Update is called once per frame
	void LateUpdate ()
	{
		for(int i=0; i<Shakes.Length; i++)
		{
			if(Shakes[i].Target == null || !Shakes[i].IsActive)
				continue;
			
			Shakes[i].TimeRemaining = Shakes[i].TimeRemaining - Time.deltaTime;
			// When time runs out, the shake is clamped to zero and deactivated, and this frame
			// then applies a zero-sized offset.
			if(Shakes[i].TimeRemaining < 0f)
            {
                Shakes[i].TimeRemaining = 0f;
                Shakes[i].IsActive = false;
            }
            
            // The offset range shrinks linearly. With ShakeTime 1 and 0.25 left, it is a quarter
            // of MaxDisplacement.
            float val = Shakes[i].MaxDisplacement * Shakes[i].TimeRemaining / Shakes[i].ShakeTime;
				
            Vector3 pos = Shakes[i].Target.localPosition;
            // Each frame's offset is added to the current position and is not undone, so the
            // offsets build on one another.
            Shakes[i].Target.localPosition  = new Vector3(pos.x + Random.Range(-val, val), pos.y + Random.Range(-val, val), pos.z + Random.Range(-val, val));
		}
	}
}
