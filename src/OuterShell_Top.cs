/*
 * Declares a serializable uScriptLogic graph whose nested event-args class carries no data.
 */
using System;

[Serializable]
[FriendlyName("Outershell_Top", ""), NodePath("Graphs")]
public class OuterShell_Top : uScriptLogic
{
    public class LogicEventArgs : EventArgs
    {
        public LogicEventArgs() : base()
        {
        }
    }


}
