/*
 * A corner of the rotating maze that links to the other corners it touches. Start makes fixed
 * connections two-way. UpdateConnections rebuilds LinkedNodes from the fixed and potential
 * connections whose corners lie within 0.01 units of this one, and the slider asks for this when
 * it reaches a corner.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("BoxGame/Puzzle Items/Rotate Maze/Corner")]
public class RotateMazeCornerPoint : MonoBehaviour
{
    //settings
    const float MaxLinkDistSqr          = 0.0001f;
    public List<RotateMazeCornerPoint> FixedConnections;
    public List<RotateMazeCornerPoint> PotentialConnections;

    //Internal members
    public List<RotateMazeCornerPoint> LinkedNodes;

    void Start()
    {
        UpdateConnections();

        // Each fixed neighbour gets this corner added back if it is missing, so the fixed graph is
        // symmetric.
        foreach (RotateMazeCornerPoint point in FixedConnections)
        {
            if (!point.FixedConnections.Contains(this))
            {
                point.FixedConnections.Add(this);
            }
        }
    }

    public void UpdateConnections()
    {
        // LinkedNodes must already be non-null, since Clear is called on it directly.
        LinkedNodes.Clear();

        foreach (RotateMazeCornerPoint point in FixedConnections)
        {
            // A squared distance of 0.0001 or less means the corners are within 0.01 units, which
            // is in effect the same spot; a corner that is in both lists is added twice.
            if (Vector3.SqrMagnitude(transform.position - point.transform.position) <= MaxLinkDistSqr)
            {
                LinkedNodes.Add(point);
            }
        }

        foreach (RotateMazeCornerPoint point in PotentialConnections)
        {
            if (Vector3.SqrMagnitude(transform.position - point.transform.position) <= MaxLinkDistSqr)
            {
                LinkedNodes.Add(point);
            }
        }
    }
}
