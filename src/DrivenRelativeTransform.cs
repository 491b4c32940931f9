using UnityEngine;

/// <summary>
/// Holds this object in the pose relative to LocalRoot that Driver has relative to DriverRoot. Runs
/// in edit mode as well as in play mode.
/// </summary>
[AddComponentMenu("BoxGame/Misc/Driven Relative Transform")]
[ExecuteInEditMode]
public class DrivenRelativeTransform : MonoBehaviour
{
	public Transform Driver;
	public Transform DriverRoot;
	public Transform LocalRoot;
	
	void Update ()
	{
		transform.position = LocalRoot.TransformPoint(DriverRoot.InverseTransformPoint(Driver.position));
		transform.rotation = LocalRoot.rotation * Quaternion.Inverse(DriverRoot.rotation) * Driver.rotation;
	}
}
