// Stand-in for the NGUI widget kit: rects, widgets, sprites, textures, labels, atlases and fonts, which keep what is set on them
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    [System.Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }
    }

    public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    public abstract float alpha { get; set; }
    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }

    public void SetAnchor(GameObject go) { SetAnchor(go != null ? go.transform : null); }

    // Every edge follows the same edge of the target.
    public void SetAnchor(Transform t)
    {
        leftAnchor = new AnchorPoint(0f) { target = t };
        rightAnchor = new AnchorPoint(1f) { target = t };
        bottomAnchor = new AnchorPoint(0f) { target = t };
        topAnchor = new AnchorPoint(1f) { target = t };
        ResetAndUpdateAnchors();
    }

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        SetAnchor(go);
        leftAnchor.absolute = left;
        bottomAnchor.absolute = bottom;
        rightAnchor.absolute = right;
        topAnchor.absolute = top;
        ResetAndUpdateAnchors();
    }

    /// <summary>
    /// Empty here, so a rect that is not a UIWidget never moves or resizes with its anchors, unlike
    /// NGUI, where this call recomputes the anchored edges.
    /// </summary>
    public virtual void ResetAndUpdateAnchors() { }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;
    [SerializeField] protected AspectRatioSource mKeepAspect;
    [SerializeField] float aspectRatio = 1f;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }

    // A kept aspect ratio makes the other side follow the one it is based on.
    public int width
    {
        get { return mWidth; }
        set { mWidth = value; if (mKeepAspect == AspectRatioSource.BasedOnWidth) mHeight = Mathf.RoundToInt(value / aspectRatio); }
    }
    public int height
    {
        get { return mHeight; }
        set { mHeight = value; if (mKeepAspect == AspectRatioSource.BasedOnHeight) mWidth = Mathf.RoundToInt(value * aspectRatio); }
    }
    public AspectRatioSource keepAspectRatio
    {
        get { return mKeepAspect; }
        set { mKeepAspect = value; if (value != AspectRatioSource.Free && mHeight != 0) aspectRatio = (float)mWidth / mHeight; }
    }

    // Without art the native size is the current one; the widget is snapped to whole pixels.
    public virtual void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
    }

    // Anchored to a widget, the edges sit at the relative point of the target's size plus the offsets.
    public override void ResetAndUpdateAnchors()
    {
        // Only the size changes here, and only when both targets of an axis carry a UIWidget,
        // while NGUI also moves the widget so its edges land on the anchor points and can anchor
        // to targets without a widget.
        UIWidget l = Target(leftAnchor), r = Target(rightAnchor), b = Target(bottomAnchor), t = Target(topAnchor);
        if (l != null && r != null)
            width = Mathf.RoundToInt(r.width * rightAnchor.relative + rightAnchor.absolute - l.width * leftAnchor.relative - leftAnchor.absolute);
        if (b != null && t != null)
            height = Mathf.RoundToInt(t.height * topAnchor.relative + topAnchor.absolute - b.height * bottomAnchor.relative - bottomAnchor.absolute);
    }

    static UIWidget Target(AnchorPoint a) { return a.target != null ? a.target.GetComponent<UIWidget>() : null; }
}

public class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
    public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    [SerializeField] protected Type mType = Type.Simple;
    [SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
    [SerializeField] protected Flip mFlip = Flip.Nothing;

    public Type type { get { return mType; } set { mType = value; } }
    public FillDirection fillDirection { get { return mFillDirection; } set { mFillDirection = value; } }
    public Flip flip { get { return mFlip; } set { mFlip = value; } }
}

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] int mSpacingY;

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public int fontSize { get { return mFontSize; } set { mFontSize = value; } }
    public int spacingY { get { return mSpacingY; } set { mSpacingY = value; } }
}

// An atlas holds the sprites that UISprite.spriteName names; art is not loaded here.
public class UIAtlas : MonoBehaviour { }

public class UIFont : MonoBehaviour
{
    // Text drawn with this font uses the replacement when one is set.
    public UIFont replacement;
}
