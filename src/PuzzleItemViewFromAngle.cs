/*
 * Solves a puzzle when the player looks along ViewDirection, and optionally only while wearing the
 * goggles. Focus events on TargetFace switch the component on and off, so the view check runs only
 * while that face has focus. A matching view takes over the camera and touch input and starts a
 * full-screen fade; 1.5 seconds later it gives control back and fades again. It takes either a
 * flash path or a cinematic-look path. Solving happens in FadeInFinishedHandler, which is guarded
 * so it solves once even though the flash path reaches it twice.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoxGame/Puzzle Items/Puzzle Item View From Angle")]
public class PuzzleItemViewFromAngle : PuzzleItemBase 
{
	//settings
	public Face 		TargetFace;
	public Transform 	ViewDirection;
	public float		Tolerance = 20.0f;
	public bool			RequireGoggles = false;
	public float		SolvedTime = 2.0f;
	public float		LerpTime = 1.0f;	
	public Material		ProjectMaterial= null;
	public List<PuzzleItemBase>	RequiredPuzzles;
	public AudioClip    ViewedFromAngleAudio= null;
	public bool			DoCinematic = true;
	public bool			DoFlash = false;
	public bool			RemoveGoggles = false;
	public float 		FadeOutTime = 0.25f;
	public float		FadeInTime = 0.75f;

	bool 				HijackedCamera = false;
	
	float				solvedTimer = 0.0f;
	float				LerpTimer = 0.0f;
	
	public delegate void FadeInFinishedDelegate(object sender, System.EventArgs args);
	public event FadeInFinishedDelegate OnFadeInFinished;
	
	protected override void Start()
	{
		base.Start();
		
		// The handlers toggle this item's enabled flag, so Update only runs while the face has
		// focus.
		TargetFace.OnFaceFocus += OnFaceFocus;
		TargetFace.OnFaceUnfocus += OnFaceUnfocus;
		CameraControllers.GetControllerInstance().LookModeChangeCheck(0);
	}
	
	private void OnFaceFocus(object sender, System.EventArgs args)
	{
		enabled = true;
	}
	
	private void OnFaceUnfocus(object sender, System.EventArgs args)
	{
		enabled = false;
	}
	
	/// <summary>
	/// Reached when the trigger fade ends on the non-flash path; it turns the camera toward the
	/// puzzle and switches the look mode.
	/// </summary>
	private void FadeOutFinishedHandler()
	{
		// start looking at puzzle
		CameraControllers.GetControllerInstance().StartCinematicLook(properties.transform, 2.0f);
		CameraControllers.GetControllerInstance().LookModeChangeCheck(1);
	}
	
	private void FadeInFinishedHandler()
	{
		if (Solved)
			return;
		Solved = true;
		ItemSolved();
	}
	
	private void Update()
	{
		if(LerpTimer > 0.0f)
		{
			LerpTimer -= Time.deltaTime;
		}
		
		if(HijackedCamera)
		{
			// Counts down the 1.5 seconds set when the view matched.
			solvedTimer -= Time.deltaTime;
			if(solvedTimer < 0.0f)
			{
				// end of the line! Update stops here, so the trigger is not re-armed while the
				// solving fade and the returning view run.
				HijackedCamera = false;
				solvedTimer 	= 0;
				enabled = false;
				ControlManagerBase.Instance.ReleaseHijack(ControlHijackHandler);
				
				if(DoFlash)
				{
					// On the flash path this second white fade also ends in FadeInFinishedHandler,
					// which does nothing if the first flash already solved the puzzle.
					RenderFade.HelperColourSwitch = Color.white;
					Goggles.ForceLight();
					RenderFade.Instance.FullScreen(FadeOutTime, FadeInFinishedHandler);
					CameraControllers.GetControllerInstance().LookModeChangeCheck(0);
				}
				else
				{
					// On the non-flash path, this closing fade is the one that solves the puzzle.
					RenderFade.Instance.FullScreen(FadeOutTime, FadeInFinishedHandler);
					if(DoCinematic)
					{
						CameraControllers.GetControllerInstance().GetViewToAngleFinished -= FadeOutFinishedHandler;
						CameraControllers.GetControllerInstance().ReturnView(1.5f, 1.5f, 0);
					}
				}
			}
		}
		else
		{
			Transform camTrans = CameraControllers.GetControllerInstance().GameCamera.transform;
			
			// Goggles count as worn only when the equipped item's name is exactly "Goggles"; if
			// there is no inventory, no equipped item or no item properties, they count as not
			// worn.
			bool UsingGoggles = false;
			if(InventoryManager.Instance != null)
			{
				if(InventoryManager.Instance.GetEquippedItem() != null)
				{
					if(InventoryManager.Instance.GetEquippedItem().ItemProperties != null)
					{
						if(InventoryManager.Instance.GetEquippedItem().ItemProperties.ItemName == "Goggles")
						{
							UsingGoggles = true;
						}
					}
				}
			}
			
			if(!Solved && (!RequireGoggles || UsingGoggles))
			{
				// Vector3.Angle gives 0 to 180 degrees between the camera's forward and the target
				// view: with Tolerance 20, a view 15 degrees off triggers and one 25 degrees off
				// does not.
				float angle = Vector3.Angle(camTrans.forward, ViewDirection.forward);
				
				if(angle < Tolerance)
				{
					// hijack the camera and look at the puzzle
					bool res = CameraControllers.GetControllerInstance().StartLookingAtAngle(ViewDirection, 2.0f);
					
					// If StartLookingAtAngle reports false, the camera looks at the puzzle object
					// itself instead.
					if(res == false)
					{
						// start looking at puzzle
						CameraControllers.GetControllerInstance().StartCinematicLook(properties.transform, 2.0f);
					}
					else
					{
						// clear control
						ControlManager.StopAllControlForSeconds(0.5f);
						CameraControllers.GetControllerInstance().LockMode = true;
					}
					
					HijackedCamera = true;
					// The takeover lasts 1.5 seconds; SolvedTime only sets the lifetime of the
					// ball made below.
					solvedTimer = 1.5f;
					// Until ReleaseHijack runs when the timer ends, touches go to
					// ControlHijackHandler, which ignores them.
					ControlManagerBase.Instance.HijackTouch(ControlHijackHandler);
					
					if(DoFlash)
					{
						RenderFade.HelperColourSwitch = Color.white;
						Goggles.ForceLight();
						// With DoFlash, the puzzle solves as soon as this 0.1 second fade ends.
						RenderFade.Instance.FullScreen(0.1f, FadeInFinishedHandler);
                        GlobalAudioPlayer.SwitchPlayer.Play(882, 1, 0.0f, 0.0f, 0.0f);
					}
					else
					{
						RenderFade.Instance.FullScreen(0.25f, FadeOutFinishedHandler);
					}
					
					// disable ordinary controls
					CameraControllers.GetControllerInstance().LookModeChangeCheck(0);
					
					// nice ball to look at
					if(ProjectMaterial)
					{
						// A small sphere placed 10 units along ViewDirection from the camera and
						// scaled to 0.05 marks the spot. It is destroyed SolvedTime + 2 seconds
						// later, which is 4 seconds with the default.
						GameObject ball = GameObject.CreatePrimitive(PrimitiveType.Sphere);
						MeshRenderer rend = ball.GetComponent<MeshRenderer>();
						rend.material = ProjectMaterial;
						
						ball.transform.position = camTrans.position + ViewDirection.forward * 10;
						ball.transform.rotation = camTrans.rotation;
						ball.transform.localScale = Vector3.one * 0.05f;
						
						// destruct the ball at the end of solved time
						Destroy(ball, SolvedTime + 2.0f);
					}
					
					// special case - remove goggles
					if(RemoveGoggles)
					{
						if(InventoryManager.Instance != null)
						{
							InventoryManager.Instance.EquipItem(-1);
							InventoryManager.Instance.RemoveFromInventory(-2);
						}
					}
				}
			}
		}
	}
	
	private void ControlHijackHandler(Vector2 position)
	{
		// Taps are swallowed while the camera is hijacked.
	}
}
