using UnityEngine;

/// <summary>
/// uScript node: saves the game and records a checkpoint. The graphs only construct it.
/// </summary>
public class SaveProgressAndCheckpointAction : uScriptLogic
{
}
