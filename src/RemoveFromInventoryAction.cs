using UnityEngine;

/// <summary>
/// uScript node: removes its targets from the inventory. The graphs only construct it.
/// </summary>
public class RemoveFromInventoryAction : uScriptLogic
{
}
