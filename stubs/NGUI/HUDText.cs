// Stand-in for the HUD Text add-on of NGUI: a component that shows floating text; here it only exists to be disabled.
using UnityEngine;

public class HUDText : MonoBehaviour { }
