/// <summary>
/// Holds the save record of the pause-animation puzzle, which saves may still contain.
/// </summary>
public class PuzzleItemPauseAnim
{
    public class PuzzleItemPauseAnimSaveData : SaveableComponent.ComponentSaveBase
    {
    }
}
