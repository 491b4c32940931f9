using System;

using UnityEngine;

[AddComponentMenu("Common/Localization/Localize Texture")]
public class LocalizeTexture : MonoBehaviour
{
    /// <summary>
    /// One texture name per supported language; a language without a field here has no entry.
    /// </summary>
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

    public void Start()
    {
    }

    public void OnDestroy()
    {
    }
}
