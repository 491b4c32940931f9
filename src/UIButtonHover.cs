using UnityEngine;

/// <summary>
/// While the pointer is over the button, hoverSprite shows texture (loaded from texturePath), when there is one, instead of its own.
/// </summary>
[AddComponentMenu("BoxGame/UI/Button Hover")]
public class UIButtonHover : MonoBehaviour
{
    public UITexture    hoverSprite = null;
    public Texture      texture     = null;
    public string       texturePath = "";

    Texture NormalTexture = null;

    void OnHover(bool isOver)
    {
        if (!enabled || hoverSprite == null || texture == null)
        {
            return;
        }
        if (isOver)
        {
            NormalTexture = hoverSprite.mainTexture;
            hoverSprite.mainTexture = texture;
        }
        else if (NormalTexture != null)
        {
            hoverSprite.mainTexture = NormalTexture;
        }
    }
}
