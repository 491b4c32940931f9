/*
 * Puts a localized texture into this object's materials when the scene starts. LocalTextures holds
 * one Resources path per language. Start picks the current language's path, loads it and sets it
 * on the named property of each of the renderer's materials whose name starts with MaterialName.
 */
using System;

using UnityEngine;

[AddComponentMenu("Common/Localization/Localize Texture")]
public class LocalizeTexture : MonoBehaviour
{
    [Serializable]
    public class LocalTextureNames
    {
        public string English;
        public string French;
        public string Italian;
        public string German;
        public string Portuguese;
        public string Spanish;
    }

    public string               MaterialName;
    public string               MaterialProperty;
    public LocalTextureNames    LocalTextures;

    private Texture             LoadedTex;

    /// <summary>
    /// Loads the current language's texture (English when that language has none) into MaterialProperty
    /// of this renderer's materials named MaterialName.
    /// </summary>
    public void Start()
    {
        string textureName = LocalTextures.English;
        // Any language without a case here, English included, keeps the English path.
        switch (LanguageManager.CurrentLanguage)
        {
            case LanguageManager.eLanguages.French:     textureName = LocalTextures.French;     break;
            case LanguageManager.eLanguages.Italian:    textureName = LocalTextures.Italian;    break;
            case LanguageManager.eLanguages.German:     textureName = LocalTextures.German;     break;
            case LanguageManager.eLanguages.Portuguese: textureName = LocalTextures.Portuguese; break;
            case LanguageManager.eLanguages.Spanish:    textureName = LocalTextures.Spanish;    break;
        }
        if (string.IsNullOrEmpty(textureName))
        {
            textureName = LocalTextures.English;
        }

        // Resources.Load gives null for a path it cannot find, and that null is then set on the
        // materials.
        LoadedTex = Resources.Load<Texture>(textureName);
        // renderer.materials returns this renderer's own copies, so other objects sharing the
        // material keep their texture.
        foreach (Material material in renderer.materials)
        {
            // StartsWith, because instanced material names carry a suffix such as " (Instance)".
            if (material.name.StartsWith(MaterialName))
            {
                material.SetTexture(MaterialProperty, LoadedTex);
            }
        }
    }

    public void OnDestroy()
    {
        LoadedTex = null;
    }
}
