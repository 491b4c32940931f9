using UnityEngine;

/// <summary>
/// The language the game's text and localised textures are shown in: the device's language, English when the game
/// has no text in it.
/// </summary>
public class LanguageManager
{
    public enum eLanguages { English, French, Italian, German, Portuguese, Spanish }

    public static eLanguages CurrentLanguage
    {
        get
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.French:     return eLanguages.French;
                case SystemLanguage.Italian:    return eLanguages.Italian;
                case SystemLanguage.German:     return eLanguages.German;
                case SystemLanguage.Portuguese: return eLanguages.Portuguese;
                case SystemLanguage.Spanish:    return eLanguages.Spanish;
                default:                        return eLanguages.English;
            }
        }
    }
}
