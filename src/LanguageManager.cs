/// <summary>
/// The language the game's text and localised textures are shown in.
/// </summary>
public class LanguageManager
{
    public enum eLanguages { English, French, Italian, German, Portuguese, Spanish }

    public static eLanguages CurrentLanguage = eLanguages.English;
}
