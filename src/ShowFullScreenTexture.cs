using UnityEngine;

public partial class ShowFullScreenTexture : MonoBehaviour
{
    /// <summary>
    /// A texture moves through these states in order: in, shown, out.
    /// </summary>
    enum eState { None, TransitionIn, Displaying, TransitionOut }

    public Texture[]    Textures;

    private eState      State;
    private int         ShowingTexture;
    private float       FadeTime;

    /// <summary>
    /// Listeners are told here when the texture sequence is done.
    /// </summary>
    public event ShowTextureFinished FinishedHandler;

    void Start()
    {
    }

    void TouchHandler(Vector2 pos)
    {
    }

    void FadeOutFinishedHandler()
    {
    }

    void FadeInFinishedHandler()
    {
    }

    public void ShowTexture(int texIndex, Color fadeColour, float fadeTime)
    {
    }

    /// <summary>
    /// Drawing happens in OnGUI, which can run several times per frame.
    /// </summary>
    void OnGUI()
    {
    }
}
