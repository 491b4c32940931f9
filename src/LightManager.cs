/*
 * Finds an object by name and sets one property of its Light; only the property name enabled is
 * handled, and any other name logs a warning and changes nothing.
 */
using UnityEngine;

/// <summary>
/// Sets properties of lights found by their object's name.
/// </summary>
[AddComponentMenu("BoxGame/Graphics/Light Manager")]
public class LightManager : MonoBehaviour
{
    public static LightManager Instance = null;

    void Awake()
    {
        Instance = this;
    }

    public void SetLightProperty(string lightName, string propertyName, bool value)
    {
        Light light = GameObject.Find(lightName).GetComponent<Light>();
        if (propertyName == "enabled")
        {
            light.enabled = value;
        }
        else
        {
            Debug.LogWarning("LightManager: no light property " + propertyName);
        }
    }
}
