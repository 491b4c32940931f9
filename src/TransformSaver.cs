/*
 * Saves an object's local position, rotation and scale and writes them back on load.
 */
using UnityEngine;

[AddComponentMenu("Common/Savers/Transform Saver")]
public class TransformSaver : SaveableComponent 
{
    /// <summary>
    /// The local pose of the object; an object with PreventTransformRevert keeps its pose on load.
    /// </summary>
    public class TransformSaveData : ComponentSaveBase
    {
        public Vector3 Position;
        public Quaternion Rotation;
        public Vector3 Scale;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new TransformSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        TransformSaveData data = baseData as TransformSaveData;
        // These are local values, so the pose is relative to whatever parent the object has when
        // it loads.
        data.Position = transform.localPosition;
        data.Rotation = transform.localRotation;
        data.Scale = transform.localScale;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        TransformSaveData data = baseData as TransformSaveData;
        // The PreventTransformRevert check is on the same GameObject and is made on every load.
        if (GetComponent<PreventTransformRevert>() != null)
            return;
        transform.localPosition = data.Position;
        transform.localRotation = data.Rotation;
        transform.localScale = data.Scale;
    }
}
