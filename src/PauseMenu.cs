/*
 * The in-room pause menu. Pausing sets timeScale to 0 and shows the background and main screen,
 * with a saved or not-saved label. Resuming restores time and hides every pause screen. Quit and
 * restart each go through a confirm screen, and the yes answers restore time before swapping
 * rooms.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public GameObject       PauseMainScreen;
    public GameObject       PauseBackground;
    public GameObject       PauseQuitConfirmScreen;
    public GameObject       PauseRestartConfirmScreen;
    public UILabel          ProgressSavedLabel;
    public UILabel          ProgressNotSavedLabel;

    private Camera          MenuCamera;

    void Start()
    {
        // Resuming at Start leaves every pause screen hidden and time running.
        OnResumePressed();
    }

    void Update()
    {
        // The back key (Escape) pauses, and resumes from the main pause screen.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // On a confirm screen the background is still up, so Escape does nothing there.
            if (PauseMainScreen.activeSelf)
            {
                OnResumePressed();
            }
            else if (!PauseBackground.activeSelf)
            {
                PausePressed();
            }
        }
    }

    /// <summary>
    /// Stops game time and shows the pause screen, saying whether the game's progress has been saved.
    /// </summary>
    public void PausePressed()
    {
        Time.timeScale = 0.0f;
        PauseBackground.SetActive(true);
        PauseMainScreen.SetActive(true);
        ProgressSavedLabel.gameObject.SetActive(GameStateManager.GameStateExists);
        ProgressNotSavedLabel.gameObject.SetActive(!GameStateManager.GameStateExists);
    }

    void OnResumePressed()
    {
        Time.timeScale = 1.0f;
        PauseMainScreen.SetActive(false);
        PauseBackground.SetActive(false);
        PauseQuitConfirmScreen.SetActive(false);
        PauseRestartConfirmScreen.SetActive(false);
        ProgressSavedLabel.gameObject.SetActive(false);
        ProgressNotSavedLabel.gameObject.SetActive(false);
    }

    void QuitPressed()
    {
        PauseMainScreen.SetActive(false);
        PauseQuitConfirmScreen.SetActive(true);
    }

    void QuitNoPressed()
    {
        PauseQuitConfirmScreen.SetActive(false);
        PauseMainScreen.SetActive(true);
    }

    /// <summary>
    /// Back to the front end.
    /// </summary>
    void QuitYesPressed()
    {
        // timeScale is global and carries over into the next scene, so it goes back to 1 before
        // the swap.
        Time.timeScale = 1.0f;
        RoomStateLoader.Instance.SwapRoom(RoomStateLoader.FrontEndScene, false, false);
    }

    void RestartPressed()
    {
        PauseMainScreen.SetActive(false);
        PauseRestartConfirmScreen.SetActive(true);
    }

    void RestartNoPressed()
    {
        PauseRestartConfirmScreen.SetActive(false);
        PauseMainScreen.SetActive(true);
    }

    /// <summary>
    /// Deletes this room's saves and loads the room again from its start.
    /// </summary>
    void RestartYesPressed()
    {
        Time.timeScale = 1.0f;
        // Saves are deleted by the loaded scene's name, then that same scene is loaded again.
        SaveManager.Instance.DeleteAllSaveGames(Application.loadedLevelName);
        RoomStateLoader.Instance.SwapRoom(Application.loadedLevelName, false, false);
    }

    void PlayAnimWithNoCallbacks(Animation anim, string animName, AnimationOrTween.Direction dir, AnimationOrTween.EnableCondition enable, AnimationOrTween.DisableCondition disable)
    {
    }
}
