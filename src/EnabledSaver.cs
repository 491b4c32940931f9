/*
 * Saves and restores the enabled flag of this GameObject's MeshRenderer when ComponentType is
 * "Mesh Renderer". For any other value, neither save nor load touches a component.
 */
using UnityEngine;

[AddComponentMenu("Common/Savers/Enabled Saver")]
public class EnabledSaver : SaveableComponent 
{
    public class EnabledSaveData : ComponentSaveBase
    {
        public bool enabled;
    }
	
	public string ComponentType;
	
    protected override ComponentSaveBase CreateSaveData()
    {
        return new EnabledSaveData();
    }
	
    protected override void SaveData(ComponentSaveBase baseData)
    {
        EnabledSaveData data = baseData as EnabledSaveData;
	
		if(ComponentType == "Mesh Renderer")
		{
			// Expects a MeshRenderer on the same GameObject.
			data.enabled = gameObject.GetComponent<MeshRenderer>().enabled;
		}
    }
	
	public override void LoadData(ComponentSaveBase baseData, int version)
	{
        EnabledSaveData data = baseData as EnabledSaveData;
	
		if(ComponentType == "Mesh Renderer")
		{
			gameObject.GetComponent<MeshRenderer>().enabled = data.enabled;
		}
	}
}
