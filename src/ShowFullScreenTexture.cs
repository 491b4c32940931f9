/*
 * Shows one of Textures full screen between fades, in a four-state cycle. ShowTexture fades
 * through a colour (TransitionIn). When that fade completes, the texture is drawn and a tap is
 * awaited through a touch hijack (Displaying). The tap releases the hijack and starts a fade
 * (TransitionOut), and when that fade completes the state returns to None and FinishedHandler is
 * raised.
 */
using UnityEngine;

public class ShowFullScreenTexture : MonoBehaviour
{
    enum eState { None, TransitionIn, Displaying, TransitionOut }

    public delegate void ShowTextureFinished();

    public Texture[]    Textures;

    private eState      State;
    private int         ShowingTexture;
    private float       FadeTime;

    public event ShowTextureFinished FinishedHandler;

    void Start()
    {
    }

    // A tap while the texture is shown fades it away.
    void TouchHandler(Vector2 pos)
    {
        if (State != eState.Displaying)
        {
            return;
        }
        ControlManagerBase.Instance.ReleaseHijack(TouchHandler);
        State = eState.TransitionOut;
        RenderFade.Instance.FullScreen(FadeTime, FadeInFinishedHandler);
    }

    /// <summary>
    /// Callback of the fade started by ShowTexture; from here the texture is displayed.
    /// </summary>
    void FadeOutFinishedHandler()
    {
        State = eState.Displaying;
        ControlManagerBase.Instance.HijackTouch(TouchHandler);
    }

    void FadeInFinishedHandler()
    {
        State = eState.None;
        if (FinishedHandler != null)
        {
            FinishedHandler();
        }
    }

    /// <summary>
    /// Fades through the colour to the texture, which stays until a tap fades it away.
    /// </summary>
    public void ShowTexture(int texIndex, Color fadeColour, float fadeTime)
    {
        ShowingTexture = texIndex;
        FadeTime = fadeTime;
        State = eState.TransitionIn;
        RenderFade.HelperColourSwitch = fadeColour;
        RenderFade.Instance.FullScreen(fadeTime, FadeOutFinishedHandler);
    }

    void OnGUI()
    {
        // Also drawn during TransitionOut, so the texture stays under the fade until it ends.
        if (State == eState.Displaying || State == eState.TransitionOut)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Textures[ShowingTexture]);
        }
    }
}
