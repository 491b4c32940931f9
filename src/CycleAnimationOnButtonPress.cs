using System;
using System.Collections.Generic;

using UnityEngine;

public class CycleAnimationOnButtonPress : MonoBehaviour
{
    public PuzzleItemButton     Button;
    public string[]             AnimNames;
    /// <summary>
    /// NextAnimation is a public index into AnimNames, so it can be set in the Inspector.
    /// </summary>
    public int                  NextAnimation;
    public List<AudioClip>      RotateClips;

    void Start()
    {
    }

    void OnButtonPressed(object obj, EventArgs args)
    {
    }
}
