using UnityEngine;

[AddComponentMenu("BoxGame/GUI/Text Manager")]
public class TextManager : MonoBehaviour
{
    public float        FadeTime;

    private string      CurrentString;
    private string      NextString;
    private string      NextSubText;
    private float       CurrentOpacity;
    private float       ShowTime;
    private bool        ShowIndefinite;

    /// <summary>
    /// One shared instance is reached through this static.
    /// </summary>
    public static TextManager Instance = null;

    public void SetText(string text, string subText, float displayTime)
    {
    }

    public void Update()
    {
    }

    void Start()
    {
    }

    /// <summary>
    /// Calls with a string second argument resolve to SetText(text, subText, time); calls with a
    /// float second resolve here.
    /// </summary>
    public void SetText(string text, float displayTime, bool Unused)
    {
    }

    public void SetTextWithSubtext(string text, string subText, float displayTime)
    {
    }
}
