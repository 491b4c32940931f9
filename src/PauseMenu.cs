using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public GameObject       PauseMainScreen;
    public GameObject       PauseBackground;
    public GameObject       PauseQuitConfirmScreen;
    public GameObject       PauseRestartConfirmScreen;
    public UILabel          ProgressSavedLabel;
    public UILabel          ProgressNotSavedLabel;

    /// <summary>
    /// MenuCamera is private and not marked for serialization, so Unity never fills it from the
    /// Inspector; it has to be assigned at runtime.
    /// </summary>
    private Camera          MenuCamera;

    void Start()
    {
    }

    void Update()
    {
    }

    public void PausePressed()
    {
    }

    void OnResumePressed()
    {
    }

    void QuitPressed()
    {
    }

    void QuitNoPressed()
    {
    }

    void QuitYesPressed()
    {
    }

    void RestartPressed()
    {
    }

    void RestartNoPressed()
    {
    }

    void RestartYesPressed()
    {
    }

    /// <summary>
    /// Takes NGUI's AnimationOrTween direction and enable/disable conditions, the same arguments
    /// NGUI's animation playback uses.
    /// </summary>
    void PlayAnimWithNoCallbacks(Animation anim, string animName, AnimationOrTween.Direction dir, AnimationOrTween.EnableCondition enable, AnimationOrTween.DisableCondition disable)
    {
    }
}
