using UnityEngine;

/// <summary>
/// Shows the string-table text of Key in this object's UILabel.
/// </summary>
[AddComponentMenu("BoxGame/UI/Localised Label")]
public class LocalisedLabel : MonoBehaviour
{
    public string Key = "";

    public UILabel label
    {
        get { return GetComponent<UILabel>(); }
    }

    void Start()
    {
        UpdateLabel();
    }

    public void UpdateLabel()
    {
        label.text = StringTableManager.GetString(Key);
    }
}
