using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Common/Savers/Visibility Saver")]
public class VisibilitySaver : SaveableComponent 
{
	/// <summary>
	/// Payload for the OnParentSetVisible SendMessage; DontSetRenderer records the flag without
	/// touching renderers.
	/// </summary>
	public class SetVisibleParams
	{
		public bool Visible;
		public bool DontSetRenderer;
	};

    public class VisibilitySaveData : ComponentSaveBase
    {
        public bool Visible;
        public bool VisibleIfParent;
    }

    //settings
    public bool VisibleAtStart = true;
    public bool IncludeChildren = false;
    public bool RespectParentInvisble;
    // Played by whoever hides the object with an animation.
    public Animation HideAnimation;

    //internal
    bool VisibleIfParentVisible;
    bool Visible;
    List<Renderer> AffectedRenderers;

    // Required when VisibilitySaver is added by scripting
    bool CalculatedVisibleAtStart;
    bool m_VisibleAtStart;

    void Start()
	{
		CollectRenderers();
		// From now on a load may replace the start visibility.
		m_VisibleAtStart = true;

		if (VisibleAtStart)
        {
            SetVisibility(true);
		}
		else
        {
            SetVisibility(false);
		}

        // Tells the parent: with no renderer or an enabled one, Visible=false (only with
        // RespectParentInvisble); with a disabled one, Visible=true always.
        if(transform.parent != null)
        {
            Renderer ParentRenderer = transform.parent.GetComponent<Renderer>();

            if (ParentRenderer == null)
            {
                if (RespectParentInvisble)
                    transform.parent.SendMessage("OnParentSetVisible", new SetVisibleParams() { Visible = false, DontSetRenderer = true }, SendMessageOptions.DontRequireReceiver);
            }
            else if (ParentRenderer.enabled)
            {
                if (RespectParentInvisble)
                    transform.parent.SendMessage("OnParentSetVisible", new SetVisibleParams() { Visible = false, DontSetRenderer = true }, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                if(transform.parent != null)
                    transform.parent.SendMessage("OnParentSetVisible", new SetVisibleParams() { Visible = true, DontSetRenderer = true }, SendMessageOptions.DontRequireReceiver);
            }
        }
	}

    public void SetVisibility(bool visible)
    {
        Visible = visible;

        foreach (Renderer o in AffectedRenderers)
            o.enabled = Visible;

        // Other components on the object (portals, goggles-only objects) follow the change.
        SendMessage("OnSetVisible", new SetVisibleParams() { Visible = Visible }, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Without RespectParentInvisble only the flag is recorded; with it, renderers follow too
    /// unless DontSetRenderer is set.
    /// </summary>
    void OnParentSetVisible(SetVisibleParams args)
    {
        if(!RespectParentInvisble)
        {
            VisibleIfParentVisible = args.Visible;
            return;
        }

        VisibleIfParentVisible = args.Visible;

        if (!args.DontSetRenderer)
        {
            SetVisibility(args.Visible);
        }
    }

    /// <summary>
    /// GetComponentsInChildren includes this object, so with IncludeChildren its own renderer is
    /// listed twice.
    /// </summary>
    void CollectRenderers()
    {
        AffectedRenderers = new List<Renderer>();
        
        if (gameObject.GetComponent<Renderer>() != null)
            AffectedRenderers.Add(gameObject.GetComponent<Renderer>());
        
        if (IncludeChildren)
        {
            foreach (Renderer o in gameObject.GetComponentsInChildren<Renderer>())
                AffectedRenderers.Add(o);
        }
    }

    protected override ComponentSaveBase CreateSaveData()
    {
        return new VisibilitySaveData();
    }

    protected override void SaveData(ComponentSaveBase baseData)
    {
        // save visibility
        VisibilitySaveData data = baseData as VisibilitySaveData;

        data.Visible = Visible;
        data.VisibleIfParent = VisibleIfParentVisible;
    }

    public override void LoadData(ComponentSaveBase baseData, int version)
    {
		CollectRenderers();

        VisibilitySaveData data = baseData as VisibilitySaveData;

		// Saved visibility is applied once Start has set the start visibility.
		if (m_VisibleAtStart)
		{
		    Visible = data.Visible;
		    VisibleIfParentVisible = data.VisibleIfParent;

            SetVisibility(Visible);
        }

        if (transform.parent != null)
        {
            Renderer ParentRenderer = transform.parent.GetComponent<Renderer>();

            if (ParentRenderer == null)
            {
                if (RespectParentInvisble)
                    transform.parent.SendMessage("OnParentSetVisible", new SetVisibleParams() { Visible = false, DontSetRenderer = true }, SendMessageOptions.DontRequireReceiver);
            }
            else if (ParentRenderer.enabled)
            {
                if (RespectParentInvisble)
                    transform.parent.SendMessage("OnParentSetVisible", new SetVisibleParams() { Visible = false, DontSetRenderer = true }, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                if(transform.parent != null)
                    transform.parent.SendMessage("OnParentSetVisible", new SetVisibleParams() { Visible = true, DontSetRenderer = true }, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

	/// <summary>
	/// Showing sets this object's state before messaging; hiding messages first. BroadcastMessage
	/// reaches this object's own VisibilitySaver and its children's.
	/// </summary>
	public static void SetObjectVisibility(GameObject obj, bool visible)
	{
		// find the behaviours unity are using to achieve this nonsense
		MeshRenderer rend = obj.GetComponent<MeshRenderer>();

	    // is there a visibility saver, perhaps?
	    VisibilitySaver vis = obj.GetComponent<VisibilitySaver>();

		if (visible)
		{
		    // set the visible state on this object
		    if(vis != null)
                vis.SetVisibility(visible);

			// fire off a message to set this state
			obj.BroadcastMessage("OnParentSetVisible", new SetVisibleParams() { Visible = visible, DontSetRenderer = false }, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			// fire off a message first
			obj.BroadcastMessage("OnParentSetVisible", new SetVisibleParams() { Visible = visible, DontSetRenderer = false }, SendMessageOptions.DontRequireReceiver);

		    // set the visible state on this object
		    if (vis != null)
		        vis.SetVisibility(visible);
		}
	}
}
