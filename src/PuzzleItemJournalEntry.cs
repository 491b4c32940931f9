/*
 * A journal page picked up with a tap. When a touch ends over its collider, TouchEnd shows its
 * InventoryItem in the inventory viewer and lights only the viewer models matching the item. It
 * lends ViewerRenderer as the viewer's body mesh, turns the puzzle Inactive, waits for the
 * viewer's dismissal and plays the VisibilitySaver's hide animation from the start. TouchStart
 * finds the hit but does nothing with it.
 */
using UnityEngine;
using System;

[AddComponentMenu("BoxGame/Puzzle Items/Journal Entry")]
[RequireComponent( typeof(VisibilitySaver) )]
[RequireComponent (typeof (InventoryItem))]
[RequireComponent (typeof (TouchInterface))]
public class PuzzleItemJournalEntry : PuzzleItemBase
{
	public delegate void PickupMessageDismissed();
	
	[FriendlyName("On Message Dimissed")]
	public event PickupMessageDismissed MessageDismissed;
	public Renderer ViewerRenderer = null;
	
	void TouchStart(ControlManagerBase.TouchInfo touch)
	{
		foreach (RaycastHit hit in touch.RayHits)
		{
			if (hit.collider.gameObject == gameObject)
			{
                break;
			}
		}
	}
	
	void TouchEnd(ControlManagerBase.TouchInfo touch)
	{
		foreach (RaycastHit hit in touch.RayHits)
		{
			if (hit.collider.gameObject == gameObject)
			{
    			InventoryItem Item = (InventoryItem)GetComponentInChildren(typeof(InventoryItem));
				InventoryViewer.Instance.ShowPickup(Item);
				for (int Index = 0; Index < InventoryViewer.Instance.transform.childCount; ++Index)
				{
					Transform Model = InventoryViewer.Instance.transform.GetChild(Index);
					// Matching is by substring, so an item model named Page also lights viewer
					// models named Page2 or OldPage.
					bool Enable = (Model.name.Contains(Item.ItemModel.name));
					foreach (Renderer NewRenderer in Model.GetComponents<Renderer>())
					{
						NewRenderer.enabled = Enable;
                	}
                    // Passing true includes inactive children; the model's own renderers are
                    // included again and set to the same value.
                    foreach (Renderer NewRenderer in Model.GetComponentsInChildren<Renderer>(true))
                    {
                        NewRenderer.enabled = Enable;
                    }
				}

                if (ViewerRenderer != null)
                {
                    InventoryViewer.Instance.BodyMesh = ViewerRenderer;
                }
            	
                // Change state after ShowPickup success for animation events
				SetState(PuzzleStates.Inactive);

				// The handler removes itself when called, so each pickup gets one dismissal
				// callback.
				InventoryViewer.Instance.OnPickupDismissed += OnInventoryDismissed;

                foreach (AnimationState state in GetComponent<VisibilitySaver>().HideAnimation)
                    state.time = 0.0f;

                GetComponent<VisibilitySaver>().HideAnimation.Play();

				break;
			}
		}
	}
	
	void OnInventoryDismissed()
	{
		// When the viewer closes, its body mesh is cleared, this entry's renderer is hidden and
		// MessageDismissed is raised.
		InventoryViewer.Instance.OnPickupDismissed -= OnInventoryDismissed;
		InventoryViewer.Instance.BodyMesh = null;

		if (ViewerRenderer != null)
        {
			ViewerRenderer.enabled = false;
        }

		if(MessageDismissed != null )
		{
			MessageDismissed();
		}
	}
}
