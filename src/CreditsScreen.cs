using UnityEngine;

[AddComponentMenu("BoxGame/FrontEnd/Screens/Credits")]
public class CreditsScreen : MonoBehaviour
{
	public GameObject ScrollingText = null;

    public GameObject MainMenuObject = null;

    // The roll moves the scroll value down by this much each second.
    public float ScrollSpeed = 0.04f;
	/// <summary>
	/// sets up the screen
	/// </summary>
	public void SetupScreen()
	{
        enabled = true;
		//this basically stops the spring panel storing it pitot point as an offset when the screen is disabled,
		//and deactivated text labels getting offset and never coming back
		foreach (SpringPanel sp in ScrollingText.GetComponentsInChildren<SpringPanel>())
		{
			sp.enabled = false;
			sp.enabled = true;
		}
        
        //bounce the scroll to its pivot point
        UIScrollBar scrollBar = ScrollingText.GetComponent<UIScrollBar>();
        scrollBar.alpha = 0.0f;
        // Starts at 0.75. Update ends the credits under 0.035, and each touch adds 0.012.
        scrollBar.scrollValue = 0.75f;

        //fade in scrollbar
        StateEntityHelpers.FadeIn(scrollBar.gameObject, 1.0f, null);

        MainMenu mm = MainMenuObject.GetComponent<MainMenu>();

        TouchInterface ti = mm.MenuCam.gameObject.GetComponent<TouchInterface>();
        // Each SetupScreen adds another subscription. Only Update removes them, once the end is
        // reached.
        ti.OnTouchStart += OnTouch;
        ti.OnTouchSimpleSlash += OnTouch;
    }

    void Update()
    {
         UIScrollBar scrollBar = ScrollingText.GetComponent<UIScrollBar>();
         scrollBar.scrollValue -= ScrollSpeed * Time.deltaTime;
         if (scrollBar.scrollValue < 0.035f)
         {
            MainMenu mm = MainMenuObject.GetComponent<MainMenu>();
            TouchInterface ti = mm.MenuCam.gameObject.GetComponent<TouchInterface>();
            ti.OnTouchStart -= OnTouch;
            ti.OnTouchSimpleSlash -= OnTouch;
            // Sent by message name, so MainMenu must keep a method named CreditsFinished.
            mm.SendMessage("CreditsFinished");
            enabled = false;
         }
    }

    void OnTouch(ControlManagerBase.TouchInfo touch)
    {
        UIScrollBar scrollBar = ScrollingText.GetComponent<UIScrollBar>();
        scrollBar.scrollValue += 0.012f;
    }
}
