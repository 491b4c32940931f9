using UnityEngine;

/// <summary>
/// uScript node: stops an animation started by PlaySavedAnimationAction. The graphs only construct it.
/// </summary>
public class StopSavedAnimationAction : uScriptLogic
{
}
