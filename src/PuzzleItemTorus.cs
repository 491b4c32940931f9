/// <summary>
/// Holds the save record of the epilogue torus, which saves may still contain.
/// </summary>
public class PuzzleItemTorus
{
    public class EpiTorusSaveData : SaveableComponent.ComponentSaveBase
    {
    }
}
