/*
 * Runs the front end's opening camera move and the door slam. StartCamIntro turns touch handling
 * on, hands the view to the cinematic camera with controls locked, plays the camera tween and
 * schedules CinematicEnded 9 seconds later, which turns both cameras off and gives the controls
 * back. Start must have run first, because it fetches the control manager and camera controller
 * the other methods use.
 */
using UnityEngine;

[RequireComponent(typeof(TouchInterface))]
[AddComponentMenu("BoxGame/Game/Front End Game Controller")]
public class FrontEndGameController : MonoBehaviour
{
    public  Face        FrontEndFace        = null;
	public  Camera 		CineCam				= null;
    public  Animation   DoorAnim             = null;
		
	private ControlManagerBase 		ControlManager;
	
	private CameraController 	camControl;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        ControlManager = ControlManagerBase.Instance;
        camControl = CameraControllers.GetControllerInstance();
    }

	void CinematicEnded()
	{
        camControl._cam.enabled = false;
		CineCam.enabled = false;
		
		ControlManager.ControlsEnabled = true;
	}

	public void StartCamIntro()
	{
        TouchInterface ti = this.gameObject.GetComponent<TouchInterface>();
        ti.HandlingEnabled = true;

        camControl._cam.enabled = true;
		ControlManager.ControlsEnabled = false; //disable controls until cutscene is over
		
		//enable cinematic cam and play cinematic
		CineCam.enabled = true;
		camControl._cam.enabled = false;
		iTweenEvent.GetEvent("MainCam", "CameraIntro").Play();
		
		// Invoke finds the method by its name string, so renaming CinematicEnded breaks this
		// without a compile error.
		Invoke("CinematicEnded", 9.0f);
	}

    public void SlamDoor()
    {
        DoorAnim.Play("GameStart MainMenu");

        GameObject audioObject = GameObject.Find("MainMenuAudioManager");
        // Each call adds another AudioSource to the found object. Its volume is the product of the
        // two option volumes, so 0.8 and 0.5 give 0.4.
        AudioSource audioSource = audioObject.AddComponent<AudioSource>();

        audioSource.clip = Resources.Load("Audio/Sound Effects/Room Amb/doorSLAM") as AudioClip;

        audioSource.volume = OptionsManager.Instance.VolClips.SfxVol * OptionsManager.Instance.VolClips.RoomAmbienceVol;

        audioSource.Play();
    }
}
