using UnityEngine;

/// <summary>
/// Finds colliders of interest around a point.
/// </summary>
public static class Detector
{
    /// <summary>
    /// The nearest collider tagged "Iron" within range of position, or null.
    /// </summary>
    public static Collider GetNearestIron(Vector3 position, float range)
    {
        Collider nearest = null;
        float nearestDist = range;
        foreach (Collider col in Object.FindObjectsOfType(typeof(Collider)))
        {
            float dist = Vector3.Distance(position, col.bounds.center);
            if (col.gameObject.tag == "Iron" && dist <= nearestDist)
            {
                nearest = col;
                nearestDist = dist;
            }
        }
        return nearest;
    }
}
