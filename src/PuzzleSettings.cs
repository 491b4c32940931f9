using UnityEngine;

/// <summary>
/// Tuning shared by the puzzle items: the volume of their sound effects, touch logging, and how
/// close a slider must come to a position to count as there.
/// </summary>
[System.Serializable]
public class PuzzleSettings
{
    public float SfxVolume = 1.0f;
    public bool TouchDebugging = false;
    public float PositionTolerance = 0.001f;
}
