/// <summary>
/// Holds the save record of the spin lock, which saves may still contain.
/// </summary>
public class PuzzleItemSpinLock
{
    public class PuzzleItemSpinLockSaveData : SaveableComponent.ComponentSaveBase
    {
    }
}
