/// <summary>
/// Holds the save record of the rotating sphere, which saves may still contain.
/// </summary>
public class PuzzleItemRotateSphere
{
    public class PuzzleItemRotateSphereSaveData : SaveableComponent.ComponentSaveBase
    {
    }
}
