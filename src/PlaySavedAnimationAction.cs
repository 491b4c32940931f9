using UnityEngine;

/// <summary>
/// uScript action: plays an animation on each target and records it in the target's
/// AnimationSaver, so a load replays it.
/// </summary>
public class PlaySavedAnimationAction : uScriptLogic
{
    /// <summary>
    /// A negative SpeedFactor plays the clip backwards from its end. BlockInput stops all control
    /// for the clip's length. Returns false: the clip is started and the graph goes straight on.
    /// </summary>
    public bool In(GameObject[] Target, string Animation, float SpeedFactor, WrapMode AnimWrapMode, bool StopOtherAnimations, bool BlockInput)
    {
        if (Target == null)
            return false;

        foreach (GameObject target in Target)
        {
            if (target == null || target.animation == null)
                continue;

            AnimationState state = target.animation[Animation];
            state.speed = SpeedFactor;
            state.wrapMode = AnimWrapMode;
            if (SpeedFactor < 0f)
                state.time = state.length;
            target.animation.Play(Animation, StopOtherAnimations ? PlayMode.StopAll : PlayMode.StopSameLayer);

            AnimationSaver saver = target.GetComponent<AnimationSaver>();
            if (saver != null)
                saver.SetPlayedAnim(Animation, SpeedFactor >= 0f, AnimWrapMode);

            if (BlockInput && SpeedFactor != 0f)
                ControlManager.StopAllControlForSeconds(state.length / Mathf.Abs(SpeedFactor));
        }
        return false;
    }
}
