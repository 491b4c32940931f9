// Stand-in for the uScript runtime: the base classes of graphs and nodes, the graph event delegate and the node attributes.
using System;
using UnityEngine;

public delegate void uScriptEventHandler(object sender, EventArgs args);

// Base of every graph and node. Graph hosts create logic with new (a detached component) and give it its owner.
public class uScriptLogic : MonoBehaviour
{
    public virtual void SetParent(GameObject g) { }
}

// Base of the generated MonoBehaviour hosts of graphs.
public class uScriptCode : MonoBehaviour { }

public class uScript_GUI : MonoBehaviour { }

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property)]
public class FriendlyNameAttribute : Attribute
{
    public readonly string FriendlyName, Description;
    public FriendlyNameAttribute(string name) : this(name, "") { }
    public FriendlyNameAttribute(string name, string description) { FriendlyName = name; Description = description; }
}

[AttributeUsage(AttributeTargets.Class)]
public class NodePathAttribute : Attribute
{
    public readonly string Value;
    public NodePathAttribute(string path) { Value = path; }
}

[AttributeUsage(AttributeTargets.Class)]
public class NodeAuthorAttribute : Attribute
{
    public readonly string Author, Url;
    public NodeAuthorAttribute(string author, string url) { Author = author; Url = url; }
}

[AttributeUsage(AttributeTargets.Class)]
public class NodeCopyrightAttribute : Attribute
{
    public readonly string Value;
    public NodeCopyrightAttribute(string copyright) { Value = copyright; }
}

[AttributeUsage(AttributeTargets.Class)]
public class NodeToolTipAttribute : Attribute
{
    public readonly string Value;
    public NodeToolTipAttribute(string toolTip) { Value = toolTip; }
}

[AttributeUsage(AttributeTargets.Class)]
public class NodeHelpAttribute : Attribute
{
    public readonly string Value;
    public NodeHelpAttribute(string url) { Value = url; }
}

// Whether a socket is shown and locked in the editor.
[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
public class SocketStateAttribute : Attribute
{
    public readonly bool Visible, Locked;
    public SocketStateAttribute(bool visible, bool locked) { Visible = visible; Locked = locked; }
}
