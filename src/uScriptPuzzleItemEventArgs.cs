using System;

/// <summary>
/// Arguments of the solved, unsolved and locked-touch events a puzzle item raises for its graphs.
/// </summary>
public class uScriptPuzzleItemEventArgs : EventArgs
{
}
