using System;
using System.Collections;
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeToolTip("Get the list of animation names on the target GameObject.")]
[NodePath("Actions/Animation")]
[FriendlyName("Get Animations", "Get the list of animation names on the target GameObject.")]
public class uScriptAct_GetAnimations : uScriptLogic
{
   private string[] m_Animations = null;

   public void In([FriendlyName("Target", "The target GameObject with the animations.")]
                         GameObject Target,
                      [SocketState(false, false)][FriendlyName("Filter", "(optional) A string used to filter the returned animations to ones that contain this string.")]
                         string Filter,
                      [FriendlyName("Animations", "The list of animations as a String List variable.")]
                         out string[] Animations)
   {
      // Set the output var in case we don't enter the next code block.
      Animations = new string[]{};
      // Basic validation.
      if (null == Target)
      {
         // An empty array is returned, never null.
         return;
      }

      // Get reference to the Animation component.
      Animation component = (Animation)Target.GetComponent(typeof(Animation));
      if (null == component)
      {
         return;
      }

      // Initialize a dyanmic List object to hold the count of matching animations we'll find.
      ArrayList myanims = new ArrayList();

      foreach (AnimationState state in component.animation)
      {
         string fString;         
         // A null Filter becomes empty; IndexOf("") is 0, so every name matches. Otherwise this is
         // a case-sensitive substring match.
         if (Filter == null)
            fString = "";
         else
            fString = Filter;

         if (-1 < state.name.IndexOf(fString))
         {
            // We matched the optional filter string, so add the animation name.
            myanims.Add(state.name);
         }
      }
      Animations = (string[])myanims.ToArray(typeof(string));
      // Keeps the last result on the node as well as returning it.
      m_Animations = Animations;
   }
}
