using UnityEngine;

[AddComponentMenu("Common/Savers/Transform Saver")]
public class TransformSaver : SaveableComponent 
{
    /// <summary>
    /// No extra fields: only the names round-trip, and save and load change nothing.
    /// </summary>
    public class TransformSaveData : ComponentSaveBase
    {
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new TransformSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        TransformSaveData data = baseData as TransformSaveData;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        TransformSaveData data = baseData as TransformSaveData;
    }
}
