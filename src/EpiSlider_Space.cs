/*
 * A board space, with its neighbours, whether it allows pickup, and its tile.
 */
using UnityEngine;
using System.Collections.Generic;

public class EpiSlider_Space : MonoBehaviour
{
	public List<EpiSlider_Space> ConnectedSpaces;
	public bool AllowsPickup;
	public EpiSlider_Tile CurrentTile;
}
