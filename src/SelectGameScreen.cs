/*
 * Sets up and maintains the main menu's select-game screen. SetupScreen labels the new-game button
 * by whether room 2 is owned, and shows the continue, level-select, epilogue and reset buttons
 * only when a saved game exists. On the first setup without room 2 it sizes and shows the room 2
 * button, and it shows the epilogue's new icon when the post-epilogue should play. Update switches
 * the bob label by toast state and places the dividers from the options.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

[AddComponentMenu("BoxGame/FrontEnd/Screens/Select Game")]
public class SelectGameScreen : MonoBehaviour
{
	public GameObject   NewGameButton			= null;
	public GameObject	ContinueGameButton		= null;
	public GameObject	LevelSelectButton		= null;
	public GameObject	ResetGameButton			= null;

	public GameObject	CreditsButton			= null;

    public GameObject    EpilogueButton          = null;
    public GameObject    EpilogueNewIcon         = null;

	public GameObject	Room2Button 			= null;
	public List <GameObject> Dividers = null;
	private string						Room2URL = "";
   
    private float InitialEpilogueLabelOffset = 0.0f;

	/// <summary>
	/// Only the first SetupScreen can show the room 2 button; later calls leave it hidden.
	/// </summary>
	private bool						FirstSetup = true;

    public void SetupScreen()
	{
		Room2Button.SetActive(false);

        // Outside scenes whose name contains Room2, an owner of room 2 sees the play-more label
        // instead of New Game.
        if (Room2Controller.HasPurchasedRoom2 && (!Application.loadedLevelName.Contains("Room2")))
		{
			UILabel label = (UILabel)NewGameButton.GetComponent(typeof(UILabel));
			label.text = StringTableManager.GetString("UI_Room2_Playmore");
		}
		else
		{
			
			UILabel label = (UILabel)NewGameButton.GetComponent(typeof(UILabel));
			label.text = StringTableManager.GetString("UI_MainMenu_NewGame");
		}

		// Empty when there is no saved game, and the four buttons below follow it.
		string filename = GameStateManager.GameStateExists ? GameStateManager.Instance.FullPath : "";
		
		ContinueGameButton.SetActive(filename != "");
		LevelSelectButton.SetActive(filename != "");

        EpilogueButton.SetActive(filename != "");

		ResetGameButton.SetActive(filename != "");

		Room2Button.SetActive(false);
		
        if (!Room2Controller.HasPurchasedRoom2 && FirstSetup)
		{
			LightManager.Instance.SetLightProperty("NGUI_2D_UI" , "enabled" , true);

            Room2Button.SetActive(true);
            LocalisedLabel label = Room2Button.GetComponent<LocalisedLabel>();
            
            label.UpdateLabel();

            UISprite sprite = Room2Button.GetComponent<UISprite>();
            // The sprite is half as wide again as the label's text: a label 200 wide gives a
            // sprite 300 wide.
            sprite.width = Mathf.FloorToInt((label.label.maxX - label.label.minX) * 1.5f);

            BoxCollider collider = Room2Button.GetComponent<BoxCollider>();
            // The collider is centred on the label, is 2.5 times its height and sits at z -1.
            collider.center = new Vector3((label.label.maxX + label.label.minX) / 2.0f, (label.label.maxY + label.label.minY) / 2.0f, -1.0f);
            collider.size = new Vector3(sprite.width, (label.label.maxY - label.label.minY) * 2.5f, 1.0f);

            HUDText toastHud = Room2Button.GetComponent<HUDText>();
            if (toastHud)
            {
                toastHud.enabled = false;
            }

            toastHud = Room2Button.GetComponent<HUDText>();
            if (toastHud)
            {
                toastHud.enabled = false;
            }
           
            Hashtable htLabel = new Hashtable();
            // The label and the sprite are both tweened to the sprite width plus the toast buffer.
            int width = sprite.width + UIToastManager.BuffWidth;

            htLabel.Add("width", width);
            iTween.ValueTo(label.label.gameObject, htLabel);

            Hashtable htSprite = new Hashtable();
            htSprite.Add("width", width);
            iTween.ValueTo(sprite.gameObject, htSprite);

            // Uses the first SKU's URL, so RoomTwoSKU must not be empty.
            AppStoreURLPair pair = PersistentVars.Instance.RoomTwoSKU[0];
            Room2URL = pair.URL;
        
            AnalyticsTracker.Notification("notification_toast_PurchaseRoom2", 0);
        }

		FirstSetup = false;

        
        if (EpilogueNewIcon)
        {
            EpilogueNewIcon.SetActive(false);
            // The icon is hidden while its texture and the label pivot are set. It is then shown
            // only outside Room2 scenes, and only when ShouldPlayPostEpilogue is true.
            SetNewIconTexture();

            if (!Application.loadedLevelName.Contains("Room2"))
            {
                EpilogueNewIcon.SetActive(EpilogueManager.Instance.ShouldPlayPostEpilogue);
            }
        }
    }

    private void SetNewIconTexture()
    {
        UILabel label = EpilogueButton.GetComponent<UILabel>();

        // Runs when the icon is inactive or the label is top-pivoted. SetupScreen hides the icon
        // just before calling, so this branch is always taken from there.
        if (EpilogueNewIcon && (!EpilogueNewIcon.activeInHierarchy || label.pivot == UIWidget.Pivot.Top))
        {
            label.pivot = UIWidget.Pivot.BottomLeft;

            if (Room2Controller.HasPurchasedRoom2)
            {
                UISpriteAnimation animation = EpilogueNewIcon.GetComponent<UISpriteAnimation>();
                if (animation)
                {
                    animation.RebuildSpriteList();
                }

                EpilogueNewIcon.SetActive(false);
                if (!Application.loadedLevelName.Contains("Room2"))
                {
                  EpilogueNewIcon.SetActive(EpilogueManager.Instance.ShouldPlayPostEpilogue);
                }
            }
        }
    }

	// Update is called once per frame
	void Update ()
	{	
        
        // Looked up by name under the new-game button's parent every frame, so that child must
        // exist.
        GameObject bobTextGO = NewGameButton.transform.parent.Find("UIBobText").gameObject;
        UILabel bobLabel = bobTextGO.GetComponent<UILabel>();

        if (bobLabel)
        {    
            bobLabel.enabled = ToastVars.EventIsEnabled(ToastCenter.NOTIFICATION_TOAST_ROOM_2_PLAYMORE);
        }

        bool showButton = ToastVars.CurrentEventIsToast(UIToastManager.NOTIFICATION_TOAST_PURCHASE_ROOM_2);
	    
        // The v key fires a pointer-down event through TouchInterface.Instance.
        if (Input.GetKeyDown("v"))
        {
            PointerInput input = new PointerInput();
            PointerInput.SetTouchType(ref input, PointerInput.TouchState.PtrDown);

            TouchPointerEventArgs args = new TouchPointerEventArgs(input);
            TouchInterface.Instance.FirePointerEvent(args);
        }


        OptionsManager.OptionSettings settings = OptionsManager.Instance.CurrentSettings;

        // Dividers are placed only when exactly two are given. Divider 0 sits at
        // SmallDividerHeight plus half of GameSelectionHeight; divider 1, shown with the extra
        // light, uses GameSelectionHeight less one SelectionItemHeight. Heights 10, 200 and 40
        // give y values of 110 and 90.
        if (Dividers.Count == 2)
        {            
            Dividers[0].SetActive(true);
            
            int buttonCount = 0;
            Dividers[0].transform.localPosition = new Vector3(0.0f , SelectGamePanel.SmallDividerHeight + (SelectGamePanel.GameSelectionHeight) * 0.5f, 0.0f);

            if (settings.ShowExtraLight)
            {
                Dividers[1].SetActive(true);

                buttonCount ++;
                Dividers[1].transform.localPosition = new Vector3(0.0f , SelectGamePanel.SmallDividerHeight + (SelectGamePanel.GameSelectionHeight - (SelectGamePanel.SelectionItemHeight * 1)) * 0.5f, 0.0f);
            }
            else
            {
                Dividers[1].SetActive(false);
            }
        }
    }
}
