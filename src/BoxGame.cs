using UnityEngine;

/// <summary>
/// The box being played; the inventory keeps it as its face manager.
/// </summary>
[AddComponentMenu("BoxGame/Game/Box Game")]
public class BoxGame : MonoBehaviour
{
}
