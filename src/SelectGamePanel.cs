/// <summary>
/// Layout sizes of the select-game panel, in UI units.
/// </summary>
public class SelectGamePanel
{
    public static float SmallDividerHeight = 10.0f;
    public static float GameSelectionHeight = 240.0f;
    public static float SelectionItemHeight = 60.0f;
}
