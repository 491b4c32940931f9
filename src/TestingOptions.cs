/// <summary>
/// Switches for testing. SkipIntro starts a new game straight in the first room instead of the front end's door intro.
/// </summary>
public class TestingOptions
{
    public static bool SkipIntro = true;
}
