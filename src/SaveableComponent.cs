/*
 * Base for every component whose state goes into the scene save. The save manager calls
 * OnRegisterSavers once to create the record. Before each write it calls UpdateSaveData, which
 * stamps the record with the object and component names and fills it through SaveData. On load it
 * finds the saver by those same names and hands the record to LoadData with the file's version.
 * Subclasses choose the record type in CreateSaveData and cast it back in SaveData and LoadData.
 */
using UnityEngine;
using System.Xml.Serialization;

public abstract class SaveableComponent : MonoBehaviour
{
	/// <summary>
	/// XmlSerializer only handles the derived record types listed here, so every new save data
	/// class, and any class its fields hold, must be added, or serializing the Components list
	/// fails.
	/// </summary>
	[XmlInclude(typeof(PuzzleItemRotateSegments.PuzzleItemRotateSegmentsData))]
    [XmlInclude(typeof(VisibilitySaver.VisibilitySaveData))]
    [XmlInclude(typeof(TransformSaver.TransformSaveData))]
    [XmlInclude(typeof(PuzzleItemRotateBase.PuzzleItemRotateSaveData))]
    [XmlInclude(typeof(PuzzleItemLid.PuzzleItemLidSaveData))]
    [XmlInclude(typeof(CogReceiver.PuzzleItemCogReceiverSaveData))]
    [XmlInclude(typeof(PuzzleItemTorus.EpiTorusSaveData))]
    [XmlInclude(typeof(EpiRotateMazeSlider.RotateMazeSliderSaveData))]
    [XmlInclude(typeof(PuzzleItemEpiRotateMaze.EpiRotateMazeSaveData))]
    [XmlInclude(typeof(PuzzleItem_EpiSlider.EpiSliderSaveData))]
    [XmlInclude(typeof(Goggles.GogglesSaveData))]
    [XmlInclude(typeof(CogSlider.PuzzleItemCogSliderSaveData))]
    [XmlInclude(typeof(PuzzleItemRotateMaze.PuzzleItemRotateMazeSaveData))]
    [XmlInclude(typeof(DrivenCog.PuzzleItemDrivenCogSaveData))]
    [XmlInclude(typeof(HintManager.HintManagerSaveData))]
    [XmlInclude(typeof(MusicBoxDrum.MusicBoxDrumSaveData))]
    [XmlInclude(typeof(PuzzleItemMultiSlider.MultiSliderSaveData))]
    [XmlInclude(typeof(PuzzleItemRotateSphere.PuzzleItemRotateSphereSaveData))]
    [XmlInclude(typeof(PuzzleItemPauseAnim.PuzzleItemPauseAnimSaveData))]
    [XmlInclude(typeof(PuzzleItemKeypad.KeypadSaveData))]
    [XmlInclude(typeof(PuzzleItemSafeDial.PuzzleItemSafeDialSaveData))]
    [XmlInclude(typeof(uScriptStateSaver.uScriptStateSaveData))]
    [XmlInclude(typeof(AnimationSaver.AnimationSaveData))]
    [XmlInclude(typeof(PuzzleItemRotateBetweenPointsWithSegments.PuzzleItemRotateBPWS))]
    [XmlInclude(typeof(PuzzleItemClock.PuzzleItemClockSaveData))]
    [XmlInclude(typeof(TimedPuzzleChain.TimedPuzzleChainSaveData))]
    [XmlInclude(typeof(PuzzleItemSlider.PuzzleItemSliderSaveData))]
    [XmlInclude(typeof(PuzzleItemPatternKeypad.PatternKeypadSaveData))]
    [XmlInclude(typeof(AnimationSaver.AnimSaveEntry))]
    [XmlInclude(typeof(PuzzleItemHingedDrawerHandle.PuzzleItemHingedDrawerHandleSaveData))]
    [XmlInclude(typeof(MaterialFlicker.MaterialFlickerSaveData))]
    [XmlInclude(typeof(SwitchMaterialSaver.SwitchMaterialSaveData))]
    [XmlInclude(typeof(BlockPuzzleCollision.BlockPuzzleCollisionSaveData))]
    [XmlInclude(typeof(PuzzleItemPiano.PuzzleItemPianoSaveData))]
    [XmlInclude(typeof(PuzzleItemTwoWaySwitch.PuzzleItemTwoWaySwitchSaveData))]
    [XmlInclude(typeof(AudioSourceSaver.AudioSourceSaveData))]
    [XmlInclude(typeof(EnabledSaver.EnabledSaveData))]
    [XmlInclude(typeof(Face.FaceSaveData))]
    [XmlInclude(typeof(PuzzleItemSpinLock.PuzzleItemSpinLockSaveData))]
    [XmlInclude(typeof(PuzzleItemWindAnimation.PuzzleItemWindAnimSaveData))]
    [XmlInclude(typeof(AnimatedDoor.AnimDoorSaveData))]
    [XmlInclude(typeof(PuzzleItemBase.PuzzleItemSaveData))]
    [XmlInclude(typeof(InventoryManager.InventorySaveData))]
    [XmlInclude(typeof(InventoryItem.InventoryItemSaveData))]
    [XmlInclude(typeof(LightBeamPuzzle_Mirror.LightBeamMirrorSliderSaveData))]
    [XmlInclude(typeof(PuzzleItemNotchedSlider.PuzzleItemNotchedSliderSaveData))]
    [XmlInclude(typeof(TriggeredRotateSegments.TriggeredRotateSegmentSaveData))]
    public class ComponentSaveBase
    {
        // The manager joins ObjectName with ComponentName as its key, so two savers of the same
        // type on objects with the same name share one key, and only the first one registered is
        // saved and loaded.
        public string ObjectName;
        public string ComponentName;
    };
		
    /// <summary>
    /// Must return the record type that this class's SaveData and LoadData cast to; with any other
    /// type, their casts produce null.
    /// </summary>
    protected abstract ComponentSaveBase CreateSaveData(); 
    /// <summary>
    /// The default writes nothing beyond the two names.
    /// </summary>
    protected virtual void SaveData(ComponentSaveBase data) { }
	/// <summary>
	/// version is the file's Version, which is 100 for files written by SaveManager; the default
	/// ignores the record.
	/// </summary>
	public virtual void LoadData(ComponentSaveBase data, int version) { }

    // The record this saver's state is written into; created once by OnRegisterSavers.
    public ComponentSaveBase m_CompData = null;

    public void OnRegisterSavers()
    {
        // A saver that is registered again keeps its existing record.
        if (m_CompData == null)
            m_CompData = CreateSaveData();
    }

    /// <summary>
    /// Writes the current state into m_CompData under the names it is loaded back by.
    /// </summary>
    public void UpdateSaveData()
    {
        // The names are refreshed on every save, so a renamed object is written under its current
        // name.
        m_CompData.ObjectName = name;
        m_CompData.ComponentName = GetType().Name;
        SaveData(m_CompData);
    }
}
