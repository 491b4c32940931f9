/*
 * A node in the globe paths, with its neighbours and its link back towards a chain start.
 */
using UnityEngine;
using System.Collections.Generic;

public class EpiGlobePoint : MonoBehaviour
{
	public List<EpiGlobePoint> Connections;
	
	public EpiGlobePoint PathToStart;
}
