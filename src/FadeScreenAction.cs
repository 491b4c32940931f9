using UnityEngine;

/// <summary>
/// uScript node: fades the screen out and in. The graphs only construct it.
/// </summary>
public class FadeScreenAction : uScriptLogic
{
}
