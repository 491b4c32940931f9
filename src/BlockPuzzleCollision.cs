/*
 * Turns this object's collider on or off as a blocker and saves that flag, so loading reapplies it
 * through SetBlocking.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Misc/BlockPuzzleItemCollision")]
public class BlockPuzzleCollision : SaveableComponent
{
    public bool IsBlocking;

    // A blocking object's collider is on, so it stops touches reaching the puzzle items behind it.
    public void SetBlocking(bool block)
    {
        IsBlocking = block;
        // An object without a collider still keeps the flag, so it is saved and restored all the
        // same.
        if (GetComponent<Collider>() != null)
            GetComponent<Collider>().enabled = block;
    }

    public class BlockPuzzleCollisionSaveData : ComponentSaveBase
    {
        public bool IsBlocking;
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new BlockPuzzleCollisionSaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        ((BlockPuzzleCollisionSaveData)baseData).IsBlocking = IsBlocking;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
        SetBlocking(((BlockPuzzleCollisionSaveData)baseData).IsBlocking);
    }
}
