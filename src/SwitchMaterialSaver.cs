/*
 * Sets the renderer's material from a fixed array by index and saves that index, so a load puts
 * the same material back.
 */
using UnityEngine;

[AddComponentMenu("Common/Savers/Switch Material Saver")]
public class SwitchMaterialSaver : SaveableComponent
{
    public class SwitchMaterialSaveData : ComponentSaveBase
    {
        public int CurrentMaterial;
    }
	
	public Material[] Materials;
    public int InitialMaterial;
    int CurrentMaterial;
	
	void Start()
	{
		// Start applies InitialMaterial, and SaveManager applies the main save in its first
		// Update, so a loaded index replaces this one.
		SetMaterial(InitialMaterial);
		
		CurrentMaterial = InitialMaterial;
	}
	
	public void SetMaterial(int Index)
	{
		CurrentMaterial = Index;
		// Index must lie within Materials; no range check is made here.
		gameObject.GetComponent<Renderer>().material = Materials[Index];
	}
	
    protected override ComponentSaveBase CreateSaveData()
    {
        return new SwitchMaterialSaveData();
    }
	
    protected override void SaveData(ComponentSaveBase data)
    {
        SwitchMaterialSaveData SavedData = (SwitchMaterialSaveData)data;

        SavedData.CurrentMaterial = CurrentMaterial;
    }

    public override void LoadData(ComponentSaveBase data, int version)
    {
        SwitchMaterialSaveData SavedData = (SwitchMaterialSaveData)data;

        SetMaterial(SavedData.CurrentMaterial);
    }
}
