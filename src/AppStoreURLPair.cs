using System;

/// <summary>
/// One store entry of a product: the address of its store page.
/// </summary>
[Serializable]
public class AppStoreURLPair
{
    public string URL = "";
}
