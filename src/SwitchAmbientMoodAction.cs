using UnityEngine;

/// <summary>
/// uScript node: switches the ambient mood. The graphs only construct it.
/// </summary>
public class SwitchAmbientMoodAction : uScriptLogic
{
}
