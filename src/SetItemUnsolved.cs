using UnityEngine;

/// <summary>
/// uScript node: marks its targets' puzzle items unsolved. The graphs only construct it.
/// </summary>
public class SetItemUnsolved : uScriptLogic
{
}
