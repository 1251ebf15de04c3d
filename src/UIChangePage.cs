using UnityEngine;

[AddComponentMenu("NGUI/Custom Behaviour/Change Page")]
public class UIChangePage : MonoBehaviour
{ 
    public delegate void OnCenterCallback(GameObject centeredObject);
	
    public UIScrollView mScrollView;
    public UIGrid grid;
    /// <summary>
	/// Threshold for how far the panel must be dragged to move to the next page
	/// </summary>
	public float nextPageThreshold;
	
	/// <summary>
	/// Custom calback to invoke when the dragging stops and the elastic motion
	/// comes to a stop.
	/// </summary>
	public SpringPanel.OnFinished onFinished;

		/// <summary>
	/// Custom callback to be invoked when an object gets centered
	/// </summary>
	public UICenterOnChild.OnCenterCallback onCenter;

    /// <summary>
	/// Currently centered object
	/// </summary>
	GameObject mCenteredObject = null;

    public GameObject centeredObject
    {
        get { return mCenteredObject;}
    }

    float delta = 0f;

    public float springStrength = 8f;

    void Start () {
        Recenter();
    }


    /// <summary>
    /// A negative threshold typed in the inspector becomes its absolute value.
    /// </summary>
    void OnValidate() {
        delta = 0f;
        nextPageThreshold = Mathf.Abs(nextPageThreshold);
    }

    void OnDrag (Vector2 delta) {
        // Only the horizontal part of the latest drag step is kept; vertical drags never trigger a
        // page move.
        this.delta = delta.x;
    }

    void OnDragEnd() {
        Recenter();
    }

    public void Recenter () {
        if (mScrollView.panel == null) return;
        if (grid.transform.childCount == 0) return;

        // Calculate the panel's center in world coordinates
		Vector3[] corners = mScrollView.panel.worldCorners;
		Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;

		// Offset this value by the momentum
		Vector3 momentum = mScrollView.currentMomentum * mScrollView.momentumAmount;
		Vector3 momentumOffset = NGUIMath.SpringDampen(ref momentum, 9f, 2f);
		// Momentum moves the picking point against the drag by 1% of the damped offset.
		Vector3 pickingPoint = panelCenter - momentumOffset*.01f ;

        // go through list of children to find the nearest child
        float min = float.MaxValue;
        Transform closest = null;
        int currentChild = 0;
        int closestChild = 0;
        // currentChild counts active children only, while closestChild is the raw child index. The
        // page move indexes GetChildList with currentChild.
        int activeIndex = 0;
        for (int i = 0, imax = grid.GetChildList().Count; i < imax; ++i) {
            Transform t = grid.GetChild(i);
            // Skip hidden items
			if (!t.gameObject.activeInHierarchy) continue;
            float sqrDist = Vector3.SqrMagnitude(t.position - pickingPoint);
            // If this child is closer than the documented nearest, mark it so
			if (sqrDist < min) {
				min = sqrDist;
				closest = t;
                closestChild = i;
                 currentChild = activeIndex;
			}
            ++activeIndex;
        }

        // page threshold support - use the current page if user hasn't dragged far enough to center a new one.
        // NOTE! nextPageThreshold requires that your items are sorted alphabetically in your UIGrid and in your grid hierarchy in the inspector!
        if (nextPageThreshold > 0 && mCenteredObject != null && Mathf.Abs(delta) > nextPageThreshold) {
            if (grid != null && grid.sorting != UIGrid.Sorting.None) {

                var gridTransforms = grid.GetChildList();
                // A positive delta picks the previous item, clamped at index 0. A negative delta
                // picks the next item, clamped at the last one.
                if (delta > nextPageThreshold) { // delta positive, list up.
                    if (currentChild > 0) {
                        closest = gridTransforms[currentChild - 1];
                    } else {
                        closest = gridTransforms[0];
                    }
                } 
                else if (delta < -nextPageThreshold) {
                    if (currentChild < gridTransforms.Count-1) {
                        closest = gridTransforms[currentChild + 1];
                    } else {
                        closest = gridTransforms[gridTransforms.Count-1];
                    }
                }
                    
                
            } else {
                DLog.LogWarning ("Next Page Threshold requires a sorted UIGrid in order to work properly", this);
            }

        }

        CenterOn(closest, panelCenter);
        // Reset so a later Recenter without a drag snaps to the nearest child.
        delta = 0f;
    }

    void CenterOn (Transform target, Vector3 panelCenter) {
        if (target != null && mScrollView != null && mScrollView.panel != null) {
            Transform panelTrans = mScrollView.panel.cachedTransform;
            mCenteredObject = target.gameObject;
            // Figure out the difference between the chosen child and the panel's center in local coordinates
            Vector3 cp = panelTrans.InverseTransformPoint(target.position);
            Vector3 cc = panelTrans.InverseTransformPoint(panelCenter);
            Vector3 localOffset = cp - cc;

            // Offset shouldn't occur if blocked
            if (!mScrollView.canMoveHorizontally) localOffset.x = 0f;
            if (!mScrollView.canMoveVertically) localOffset.y = 0f;
            localOffset.z = 0f;

            // Spring the panel to this calculated position
            SpringPanel.Begin(mScrollView.panel.cachedGameObject,
                panelTrans.localPosition - localOffset, springStrength).onFinished = onFinished;
        } else {
            mCenteredObject = null;
        }

        // onCenter also fires with null when there was no target.
        if (onCenter != null)
        {
            onCenter.Invoke(mCenteredObject);
        }
    }

    public void CenterOn (Transform target) {
        if (mScrollView != null && mScrollView.panel != null) {
            Vector3[] corners = mScrollView.panel.worldCorners;
            Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;
            CenterOn(target, panelCenter);
        }
    }

    public void MoveNextPage() {
        // With a threshold of 100 or more, this delta fails the check and the panel just recentres
        // on the nearest item.
        delta = -100f;
        Recenter();
    }

    public void MovePreviousPage() {
        delta = 100f;
        Recenter();
    }
}
