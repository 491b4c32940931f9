using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Values kept across scene loads (static), plus the store entries of Room 2 set on the scene object.
/// </summary>
[AddComponentMenu("BoxGame/Game/Persistent Vars")]
public class PersistentVars : MonoBehaviour
{
    public static PersistentVars Instance = null;

    public static int   BackDestructionStage    = 0;
    public static int   GogglesCurrentLens      = 0;
    public static bool  GogglesEnabled          = false;
    public static int   VisibleWithoutGoggles   = 0;    // kept by each GogglesVisibility seen without the goggles

    public List<AppStoreURLPair> RoomTwoSKU = new List<AppStoreURLPair>();

    void Awake()
    {
        Instance = this;
    }
}
