using UnityEngine;

/// <summary>
/// Keeps references to a driver, the driver's root and a local root. Runs in edit mode as well as
/// in play mode.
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
	}
}
