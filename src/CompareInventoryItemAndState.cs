using UnityEngine;

/// <summary>
/// uScript node: checks a dropped inventory item and a puzzle state against the expected ones. The graphs only construct it.
/// </summary>
public class CompareInventoryItemAndState : uScriptLogic
{
}
