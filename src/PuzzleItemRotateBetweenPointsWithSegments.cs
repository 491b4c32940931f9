/// <summary>
/// Holds the save record of the rotate-between-points puzzle, which saves may still contain.
/// </summary>
public class PuzzleItemRotateBetweenPointsWithSegments
{
    public class PuzzleItemRotateBPWS : SaveableComponent.ComponentSaveBase
    {
    }
}
