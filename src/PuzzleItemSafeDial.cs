/// <summary>
/// Holds the save record of the safe dial, which saves may still contain.
/// </summary>
public class PuzzleItemSafeDial
{
    public class PuzzleItemSafeDialSaveData : SaveableComponent.ComponentSaveBase
    {
    }
}
