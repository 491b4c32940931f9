/*
 * A component with no members or behaviour of its own.
 */
using UnityEngine;

[AddComponentMenu("BoxGame/Misc/Prevent Transform Revert")]
public class PreventTransformRevert : MonoBehaviour
{
}
