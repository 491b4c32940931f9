/*
 * Declares a serializable uScriptLogic graph under the Graphs path, with a data-free nested
 * event-args class.
 */
using System;

[Serializable]
[FriendlyName("OuterShell_Zoetrope", ""), NodePath("Graphs")]
public class OuterShell_Zoetrope : uScriptLogic
{
    public class LogicEventArgs : EventArgs
    {
        public LogicEventArgs() : base()
        {
        }
    }


}
