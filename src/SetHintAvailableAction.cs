using UnityEngine;

/// <summary>
/// uScript node: makes hints available on its targets' puzzle items. The graphs only construct it.
/// </summary>
public class SetHintAvailableAction : uScriptLogic
{
}
