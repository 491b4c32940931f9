using UnityEngine;

[AddComponentMenu("BoxGame/Misc/BlockPuzzleItemCollision")]
public class BlockPuzzleCollision : SaveableComponent
{
    public bool IsBlocking;

    public void SetBlocking(bool block)
    {
    }

    /// <summary>
    /// Saves the single IsBlocking flag.
    /// </summary>
    public class BlockPuzzleCollisionSaveData : ComponentSaveBase
    {
        public bool IsBlocking;
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
    }
}
