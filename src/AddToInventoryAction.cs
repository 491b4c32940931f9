using UnityEngine;

/// <summary>
/// uScript node: adds its targets to the inventory. The graphs only construct it.
/// </summary>
public class AddToInventoryAction : uScriptLogic
{
}
