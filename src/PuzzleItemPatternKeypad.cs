/// <summary>
/// Holds the save record of the pattern keypad, which saves may still contain.
/// </summary>
public class PuzzleItemPatternKeypad
{
    public class PatternKeypadSaveData : SaveableComponent.ComponentSaveBase
    {
    }
}
