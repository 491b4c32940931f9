using UnityEngine;

/// <summary>
/// uScript node: plays or stops an AudioSource. The graphs only construct it.
/// </summary>
public class ControlAudioSource : uScriptLogic
{
}
