using UnityEngine;

/// <summary>
/// Base of the puzzle items an inventory item is given to: a touch opens an inventory canvas
/// (made from InventoryPrefab) to pick the item from, and ReceiveItem takes the chosen one.
/// </summary>
public abstract class PuzzleItemReceiveInventory : PuzzleItemBase
{
    public delegate void PlayAudioDelegate(AudioClip clip);

    public GameObject InventoryPrefab = null;
    public AudioClip PlaceItemClip = null;
    public Canvas_Inventory Inventory = null;
    // Plays a clip at this item unless something else is given to play it.
    public PlayAudioDelegate PlayAudio = null;

    protected override void Start()
    {
        base.Start();

        if (PlayAudio == null)
            PlayAudio = PlayAtItem;
    }

    void PlayAtItem(AudioClip clip)
    {
        if (clip != null)
            AudioSource.PlayClipAtPoint(clip, transform.position);
    }

    public abstract void ReceiveItem(InventoryItem item);

    public abstract void TouchStart(ControlManagerBase.TouchInfo touch);
}
