/*
 * Sets up the level-select buttons and starts the chosen level. SetupScreen numbers each button
 * and turns on its thumbnail, hover, colour, message and collider only for indexes below the
 * number of rooms in PersistentRoomState.UserRooms. The first five buttons also get their own
 * press handler and hover texture. A press records the chosen room as the one to continue from and
 * swaps to it.
 */
using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("BoxGame/FrontEnd/Screens/Select Level")]
public class SelectLevelScreen : MonoBehaviour
{
	public List<GameObject>	LevelButtons		= null;
	public UILabel			LevelNameLabel		= null;

	// Use this for initialization
	public void SetupScreen()
	{	
		// Each entry in UserRooms counts as one unlocked level, in button order.
		int numUnlockedLevels = PersistentRoomState.UserRooms.Count;
		int numRooms = LevelButtons.Count;
		
		UIButtonHover hover;
		UIButtonColor selector;
		UIButtonMessage message;
		
		for (int i=0; i<numRooms; i++)
		{
            hover = LevelButtons[i].GetComponent<UIButtonHover>();
            selector = LevelButtons[i].GetComponent<UIButtonColor>();
            message = LevelButtons[i].GetComponent<UIButtonMessage>();
            // Presses are sent to this object, whose SelectLevelNPressed methods map to indexes 0
            // to 4.
            message.target = this.gameObject;

            //set the level text
            UILabel levelText = LevelButtons[i].transform.FindChild("Level Text").GetComponent<UILabel>();
            // Labels are 1-based, so button 0 shows "1".
            levelText.text = (i + 1).ToString();

            //tidy up the thumbnails
            GameObject thumbnail = LevelButtons[i].transform.FindChild("ThumbNail").gameObject;
            UITexture thumbTexture = thumbnail.GetComponent<UITexture>();
            thumbTexture.enabled = i < numUnlockedLevels;
 
            //setup the buttons flicking
            if (i < numUnlockedLevels)
            {
                hover.hoverSprite = thumbTexture;
                selector.spriteFocused = thumbTexture;
            }
            else
            {
                hover.hoverSprite = null;
                selector.spriteFocused = null;
            }

            // The disabled look uses the thumbnail on every button, locked or not.
            selector.spriteDisabled = thumbTexture;

            //setup buttons callbacks
            switch (i)
            {
                // Only buttons 0 to 4 get a handler and hover texture. Any further button keeps
                // whatever it was given in the inspector.
                case 0:
                    message.functionName = "SelectLevel1Pressed";
                    hover.texturePath = "Data/SourceArt/UI/UI/FrontEnd/SelectLevel/SelectLevelPreviewItem_01_Over";

                    hover.texture = (Texture)Resources.Load(hover.texturePath);
                    break;
                case 1:
                    message.functionName = "SelectLevel2Pressed";
                    hover.texturePath = "Data/SourceArt/UI/UI/FrontEnd/SelectLevel/SelectLevelPreviewItem_02_Over";

                    hover.texture = (Texture)Resources.Load(hover.texturePath);
                    break;
                case 2:
                    message.functionName = "SelectLevel3Pressed";
                    hover.texturePath = "Data/SourceArt/UI/UI/FrontEnd/SelectLevel/SelectLevelPreviewItem_03_Over";

                    hover.texture = (Texture)Resources.Load(hover.texturePath);
                    break;
                case 3:
                    message.functionName = "SelectLevel4Pressed";
                    hover.texturePath = "Data/SourceArt/UI/UI/FrontEnd/SelectLevel/SelectLevelPreviewItem_04_Over";

                    hover.texture = (Texture)Resources.Load(hover.texturePath);
                    break;
                case 4:
                    message.functionName = "SelectLevel5Pressed";
                    hover.texturePath = "Data/SourceArt/UI/UI/FrontEnd/SelectLevel/SelectLevelPreviewItem_05_Over";

                    hover.texture = (Texture)Resources.Load(hover.texturePath);
                    break;
                default:
                    break;
            }

            //set the buttons disabled if necessary
            BoxCollider buttonBoxColider = LevelButtons[i].GetComponent<BoxCollider>();
            // A locked button gets every part turned off, its collider included.
            if (i < numUnlockedLevels)
            {
                hover.enabled = true;
                selector.enabled = true;
                message.enabled = true;

                if (buttonBoxColider != null)
                {
                    buttonBoxColider.enabled = true;
                }
            }
            else
            {
                hover.enabled = false;
                selector.enabled = false;
                message.enabled = false;

                if(buttonBoxColider != null)
                {
                    buttonBoxColider.enabled = false;
                }
            }
		}
	}
	
	void SelectLevel1Pressed()
	{
		SelectLevelPressed(0);
	}
	void SelectLevel2Pressed()
	{
		SelectLevelPressed(1);
	}
	void SelectLevel3Pressed()
	{
		SelectLevelPressed(2);
	}
	void SelectLevel4Pressed()
	{
		SelectLevelPressed(3);
	}
	void SelectLevel5Pressed()
	{
		SelectLevelPressed(4);
	}
	void SelectLevelPressed(int index)
	{
		// Sets the last completed room to the one before the choice, and never lowers it. From 1,
		// choosing 3 gives 2 and choosing 0 leaves 1; from -1, choosing 0 gives -1.
		if (LastRoomCompleted.Instance.LastCompletedRoomIndex == -1 || index > LastRoomCompleted.Instance.LastCompletedRoomIndex)
		{
			LastRoomCompleted.Instance.LastCompletedRoomIndex = index - 1;
		}

        // index must lie within UserRooms. Locked buttons have their message turned off.
        string levelname = PersistentRoomState.UserRooms[index];
        StatTrackingGameState.MenuLevelName = levelname;
        StatTrackingGameState.DidMainMenuLevelSelect = true;

        RoomStateLoader.Instance.SwapRoom(levelname, false, false);
    }
}
