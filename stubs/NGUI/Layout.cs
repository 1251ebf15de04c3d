// Stand-in for the NGUI widget kit: panels, scroll views, grids, tables, wrapping lists and the spring that moves a panel
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    public OnClippingMoved onClipMove;
    public int depth;
    public int startingRenderQueue = 3000;
    // The clipped area: its centre, offset from the panel's origin, and its size.
    public Vector2 clipOffset;
    public Vector2 clipSize;
    [SerializeField] float mAlpha = 1f;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

    // Bottom-left, top-left, top-right, bottom-right corners of the clipped area, in world space.
    public Vector3[] worldCorners
    {
        get
        {
            float x0 = clipOffset.x - clipSize.x * 0.5f, x1 = x0 + clipSize.x, y0 = clipOffset.y - clipSize.y * 0.5f, y1 = y0 + clipSize.y;
            return new[] { transform.TransformPoint(new Vector3(x0, y0, 0f)), transform.TransformPoint(new Vector3(x0, y1, 0f)),
                transform.TransformPoint(new Vector3(x1, y1, 0f)), transform.TransformPoint(new Vector3(x1, y0, 0f)) };
        }
    }

    // Scrolling moves the contents while the clipped area stays where it is on screen.
    internal void MoveTo(Vector3 localPosition)
    {
        Vector3 d = localPosition - transform.localPosition;
        transform.localPosition = localPosition;
        clipOffset -= new Vector2(d.x, d.y);
        if (onClipMove != null) onClipMove(this);
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted }
    public enum DragEffect { None, Momentum, MomentumAndSpring }

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public float momentumAmount = 35f;
    public Vector3 currentMomentum;
    Vector3 mStart;
    bool mStartSet;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
    public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; } }
    public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted; } }

    void Awake() { mStart = transform.localPosition; mStartSet = true; }

    public void StopMove()
    {
        currentMomentum = Vector3.zero;
        SpringPanel spring = GetComponent<SpringPanel>();
        if (spring != null) spring.enabled = false;
    }

    // A press stops the motion; the release lets whatever follows the panel look at it again.
    public void Press(bool pressed)
    {
        if (pressed) StopMove();
        else if (panel != null && panel.onClipMove != null) panel.onClipMove(panel);
    }

    // Back to where the contents started.
    public void ResetPosition()
    {
        StopMove();
        if (mStartSet && panel != null) panel.MoveTo(mStart);
    }
}

// Forwards drags on an item to its scroll view; drags are not simulated.
public class UIDragScrollView : MonoBehaviour { }

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);
}

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target;
    public float strength = 10f;
    public OnFinished onFinished;

    // Moves the panel on go towards pos over the next frames.
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Vector3 p = Vector3.Lerp(transform.localPosition, target, Mathf.Clamp01(strength * Time.unscaledDeltaTime));
        bool done = (p - target).sqrMagnitude < 0.01f;
        if (done) p = target;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null) panel.MoveTo(p); else transform.localPosition = p;
        if (!done) return;
        enabled = false;
        if (onFinished != null) onFinished();
    }
}

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;

    // The children that take part in the layout, in layout order.
    public List<Transform> GetChildList()
    {
        List<Transform> list = NGUITools.LaidOutChildren(transform, hideInactive);
        if (sorting == Sorting.Alphabetic) NGUITools.SortStable(list, (a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) NGUITools.SortStable(list, (a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) NGUITools.SortStable(list, (a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        return list;
    }

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index < list.Count ? list[index] : null;
    }

    public void AddChild(Transform trans)
    {
        if (trans == null) return;
        trans.parent = transform;
        Reposition();
    }

    // Cells fill a line of maxPerLine (0: one line), then the next line.
    public void Reposition()
    {
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; i++)
        {
            int along = maxPerLine > 0 ? i % maxPerLine : i, across = maxPerLine > 0 ? i / maxPerLine : 0;
            float z = list[i].localPosition.z;
            list[i].localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(along * cellWidth, -across * cellHeight, z)
                : new Vector3(across * cellWidth, -along * cellHeight, z);
        }
    }

    void Start() { Reposition(); }
}

public class UITable : MonoBehaviour
{
    public enum Direction { Down, Up }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public int columns;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public Vector2 padding = Vector2.zero;
    public bool hideInactive = true;
    public bool repositionNow;

    public List<Transform> GetChildList()
    {
        List<Transform> list = NGUITools.LaidOutChildren(transform, hideInactive);
        if (sorting == Sorting.Alphabetic) NGUITools.SortStable(list, (a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) NGUITools.SortStable(list, (a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) NGUITools.SortStable(list, (a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        return list;
    }

    // Lays the children out in rows of `columns` cells (0: one row), each cell as big as the widgets under
    // the child and each row as tall as its tallest cell.
    public void Reposition()
    {
        List<Transform> list = GetChildList();
        int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
        float y = 0f;
        for (int row = 0; row * cols < list.Count; row++)
        {
            float x = 0f, rowHeight = 0f;
            for (int i = row * cols; i < list.Count && i < (row + 1) * cols; i++)
            {
                Vector2 size = NGUITools.SizeOf(list[i]);
                list[i].localPosition = new Vector3(x + padding.x, direction == Direction.Down ? -y - padding.y : y + padding.y, list[i].localPosition.z);
                x += size.x + padding.x * 2f;
                rowHeight = Mathf.Max(rowHeight, size.y + padding.y * 2f);
            }
            y += rowHeight;
        }
    }

    void Start() { Reposition(); }
    void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }
}

// A scrolled list that recycles a few children: one that leaves the view on one side comes back on the
// other and is filled again (UpdateItem), if CheckUpdateItem lets it.
public class UIWrapContent : MonoBehaviour
{
    public enum UpdateItemPivot { TOP, BOTTOM }
    public enum LockUpdateItem { NONE, TOP, BOTTOM }

    public int itemSize = 100;
    public GameObject anchor;
    protected LockUpdateItem lockUpdateItem = LockUpdateItem.NONE;
    protected Transform mTrans;
    protected UIPanel mPanel;
    protected UIScrollView mScroll;
    protected bool mHorizontal;
    protected List<Transform> mChildren = new List<Transform>();

    protected virtual void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        if (mPanel != null) mPanel.onClipMove = OnMove;
    }

    protected virtual void OnMove(UIPanel panel) { WrapContent(); }

    protected bool CacheScrollView()
    {
        mTrans = transform;
        mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        mScroll = mPanel != null ? mPanel.GetComponent<UIScrollView>() : null;
        if (mScroll == null) return false;
        mHorizontal = mScroll.movement == UIScrollView.Movement.Horizontal;
        return true;
    }

    public void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView()) return;
        mChildren = NGUITools.LaidOutChildren(transform, true);
        if (mHorizontal) NGUITools.SortStable(mChildren, (a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else NGUITools.SortStable(mChildren, (a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        ResetChildPositions();
    }

    public void SortAlphabetically()
    {
        if (!CacheScrollView()) return;
        mChildren = NGUITools.LaidOutChildren(transform, true);
        NGUITools.SortStable(mChildren, (a, b) => string.CompareOrdinal(a.name, b.name));
        ResetChildPositions();
    }

    void ResetChildPositions()
    {
        for (int i = 0; i < mChildren.Count; i++)
            mChildren[i].localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
    }

    // The ring of children spans 2 * extents; a child further than extents from the view's centre moves
    // across by the whole span. Moving up (or left) puts it at the TOP of the list.
    public void WrapContent()
    {
        if (mPanel == null || mChildren.Count == 0) return;
        float extents = itemSize * mChildren.Count * 0.5f;
        Vector3[] c = mPanel.worldCorners;
        Vector3 center = Vector3.Lerp(mTrans.InverseTransformPoint(c[0]), mTrans.InverseTransformPoint(c[2]), 0.5f);
        for (int i = 0; i < mChildren.Count; i++)
        {
            Transform t = mChildren[i];
            Vector3 p = t.localPosition;
            float d = mHorizontal ? p.x - center.x : p.y - center.y;
            if (d >= -extents && d <= extents) continue;
            float step = d < -extents ? extents * 2f : -extents * 2f;
            UpdateItemPivot pivot = (mHorizontal ? step < 0f : step > 0f) ? UpdateItemPivot.TOP : UpdateItemPivot.BOTTOM;
            if (!CheckUpdateItem(i, pivot)) continue;
            if (mHorizontal) p.x += step; else p.y += step;
            t.localPosition = p;
            UpdateItem(t, i, pivot);
        }
    }

    // Fills a child that came round; the lists built on this do the filling.
    protected virtual void UpdateItem(Transform item, int index, UpdateItemPivot pivot) { }

    protected virtual bool CheckUpdateItem(int index, UpdateItemPivot pivot) { return true; }
}
