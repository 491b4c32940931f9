using UnityEngine;

/// <summary>
/// Switches touch from this object's own collider over to the puzzle items below it.
/// </summary>
[AddComponentMenu("BoxGame/Misc/Switch Colliders")]
public class SwitchColliders : MonoBehaviour
{
    public void PreparePuzzleItems()
    {
        foreach (Collider col in GetComponentsInChildren<Collider>())
        {
            col.enabled = (col.gameObject != gameObject);
        }
    }
}
