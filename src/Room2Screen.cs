using UnityEngine;

public class Room2Screen : MonoBehaviour
{
	public Animation	LoopingMist			= null;
	public GameObject	BuyButton			= null;
	public GameObject	ComingSoonText		= null;

    public MainMenu MainMenu = null;

	// Use this for initialization
	void Start ()
	{	
#if UNITY_IPHONE
        AnalyticsTracker.TrackTelemetry(1); //GameState
#endif

        BuyButton.SetActive(false);
        ComingSoonText.SetActive(false);
    }

    public void SetupScreen()
    {
        LoopingMist.Rewind();
    }
    public void Room2ButtonPressed()
    {

#if UNITY_IPHONE
        AnalyticsTracker.TrackTelemetry(2); //GameState

        Telemetry.Flush();
        AnalyticsTracker.TrackEvent(AnalyticsTracker.TrackedEvent.e_Round2_2, 0);
#elif UNITY_ANDROID
        AndroidInput.GoToGooglePlay();
#elif UNITY_STANDALONE_OSX
        Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");
#endif
    }

    public void OnExitPressed()
    {
        NotificationCenter.PostNotification(this, "SupressGogglesNULLMessage");
        StateEntityHelpers.FadeOut(this.gameObject, 0.5f, "OnFadeOutFinished");
    }

    private void OnFadeOutFinished()
    {
        Destroy(GameObject.Find("TransitionRipper"));
        MainMenu.OnRoom2FadedOut();
    }
}
