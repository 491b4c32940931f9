using UnityEngine;

/// <summary>
/// uScript node: shows a message box. The graphs only construct it.
/// </summary>
public class ShowMessageBoxAction : uScriptLogic
{
}
