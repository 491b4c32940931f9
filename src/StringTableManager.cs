using System.Collections.Generic;
using System.IO;

/// <summary>
/// Looks up UI text by key in the current language. The table (StringTable.txt, embedded in the game's
/// assembly) holds a key and then one text per language of LanguageManager.eLanguages, tab-separated.
/// </summary>
public class StringTableManager
{
    static Dictionary<string, string[]> Table = null;

    public static string GetString(string key)
    {
        if (Table == null)
        {
            Load();
        }
        string[] texts;
        if (!Table.TryGetValue(key, out texts))
        {
            return key;
        }
        int language = (int)LanguageManager.CurrentLanguage;
        return language < texts.Length && texts[language] != "" ? texts[language] : texts[0];
    }

    static void Load()
    {
        Table = new Dictionary<string, string[]>();
        using (StreamReader reader = new StreamReader(typeof(StringTableManager).Assembly.GetManifestResourceStream("StringTable.txt")))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line == "" || line.StartsWith("#"))
                {
                    continue;
                }
                string[] fields = line.Split('\t');
                string[] texts = new string[fields.Length - 1];
                System.Array.Copy(fields, 1, texts, 0, texts.Length);
                Table[fields[0]] = texts;
            }
        }
    }
}
