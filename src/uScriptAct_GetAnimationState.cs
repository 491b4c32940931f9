/*
 * A visual-script node that reads the blend weight, normalized time, length, speed, layer and wrap
 * mode of one named animation state on a target GameObject's Animation component and returns them
 * as out values.
 */
using UnityEngine;

[NodeAuthor("Detox Studios LLC. Original node by forumuser01 on the uScript Community Forum", "http://www.detoxstudios.com")]
[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Returns the machine's IP address as a string")]
[NodePath("Actions/Animation")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide")]

[FriendlyName("Get Animation State", "Returns AnimationState properties of the specified animation attached to the target GameObject.")]
public class uScriptAct_GetAnimationState : uScriptLogic
{
   public uScriptAct_GetAnimationState()
   {
   }

   public void In(
               [FriendlyName("Target","The GameObject containing the animtion clip.")]
               GameObject target,
               [FriendlyName("Animation","The animation clip name you wish to get information on.")]
               string animationName,
               [FriendlyName("Blend Weight","Weight of the animation for blending (0.0 to 1.0).")]
               [SocketState(false,false)]out float weight,
               [FriendlyName("Normalized Position","The current frame of the animation as a percentage (0.0 to 1.0).")]
               [SocketState(false,false)]out float normalizedPosition,
               [FriendlyName("Length","The length of the animation in seconds.")]out float animLength,
               [FriendlyName("Speed Factor","The current animation speed (default is 1).")]out float speed,
               [FriendlyName("Layer","The current layer of the animation (default is 0).")]out int layer,
               [FriendlyName("Wrap Mode","The current wrap mode of the animation.")]
               [SocketState(false,false)]out WrapMode wrapMode
               )
   {
      // Every output gets a default first, as C# requires out values to be assigned: a null
      // target, a target without an Animation, or a name with no state returns 0 for the numbers
      // and WrapMode.Default.
      weight = 0f;
      normalizedPosition = 0f;
      animLength = 0f;
      speed = 0f;
      layer = 0;
      wrapMode = WrapMode.Default;
      
      if (target != null)
      {
         if (target.animation != null)
         {
            // The Animation indexer returns null for a name with no state, and the check below
            // handles that case.
            AnimationState animState = target.animation[animationName];
            
            if (animState != null)
            {
               weight = animState.weight;
               normalizedPosition = animState.normalizedTime;
               // length is in seconds, and speed 1 is normal playback.
               animLength = animState.length;
               speed = animState.speed;
               layer = animState.layer;
               wrapMode = animState.wrapMode;
            }
         }
      }
   }

}
