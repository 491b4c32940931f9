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
        Button.OnButtonPressed += OnButtonPressed;
    }

    /// <summary>
    /// Each press plays the next animation in turn, wrapping round, with a random rotate sound.
    /// </summary>
    void OnButtonPressed(object obj, EventArgs args)
    {
        animation.Play(AnimNames[NextAnimation]);
        if (RotateClips.Count > 0)
            AudioSource.PlayClipAtPoint(RotateClips[UnityEngine.Random.Range(0, RotateClips.Count)], transform.position);
        NextAnimation = (NextAnimation + 1) % AnimNames.Length;
    }
}
