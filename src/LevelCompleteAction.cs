using UnityEngine;

/// <summary>
/// uScript node: finishes the room. The graphs only construct it.
/// </summary>
public class LevelCompleteAction : uScriptLogic
{
}
