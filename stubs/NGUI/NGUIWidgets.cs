// Stand-in for NGUI's widgets, panels and helpers: they keep colour, alpha, size, depth, pivot and text; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
    public enum EnableCondition { DoNothing = 0, EnableThenPlay, IgnoreDisabledState }
    public enum DisableCondition { DisableAfterReverse = -1, DoNotDisable = 0, DisableAfterForward = 1 }
}

public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Color color { get; set; } = Color.white;
    public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public Pivot pivot { get; set; } = Pivot.Center;
    public Texture mainTexture { get; set; }

    // Where the pivot sits in the widget's rectangle: (0,0) bottom-left to (1,1) top-right.
    protected Vector2 pivotOffset
    {
        get
        {
            int p = (int)pivot;
            return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
        }
    }
}

// A label; minX/maxX/minY/maxY are its local extents around the pivot.
public class UILabel : UIWidget
{
    public string text { get; set; } = "";
    public float minX { get { return -pivotOffset.x * width; } }
    public float maxX { get { return minX + width; } }
    public float minY { get { return -pivotOffset.y * height; } }
    public float maxY { get { return minY + height; } }
}

public class UISprite : UIWidget { }
public class UITexture : UIWidget { }

public class UIPanel : MonoBehaviour
{
    public float alpha { get; set; } = 1f;
}

public class UIScrollBar : MonoBehaviour
{
    float m_scrollValue;
    public float alpha { get; set; } = 1f;
    public float scrollValue { get { return m_scrollValue; } set { m_scrollValue = Mathf.Clamp01(value); } }
}

public class SpringPanel : MonoBehaviour { }

public class UISpriteAnimation : MonoBehaviour
{
    // Rebuilds the frame list from the atlas's sprite names; there is no atlas here, so there are no frames to list.
    public void RebuildSpriteList() { }
}

public static class NGUITools
{
    static Texture2D s_blank;

    public static Texture2D blankTexture
    {
        get
        {
            if (s_blank == null)
            {
                s_blank = new Texture2D(2, 2);
                s_blank.name = "Blank";
            }
            return s_blank;
        }
    }

    // The direct children of go.
    public static GameObject[] FindChildren(GameObject go)
    {
        List<GameObject> children = new List<GameObject>();
        foreach (Transform t in go.transform)
            children.Add(t.gameObject);
        return children.ToArray();
    }
}
