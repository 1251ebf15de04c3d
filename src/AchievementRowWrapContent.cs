/*
 * Recycles a fixed set of AchievementRowView children over a longer list of AchievementStats as
 * the NGUI wrap content scrolls. When a child wraps to one end, it takes its row index from its
 * neighbour in the circular child list: one lower at the top, one higher at the bottom.
 * CheckUpdateItem refuses any move past the first or last stats entry.
 */
using System.Collections;
using System.Collections.Generic;
using rot.config;

public class AchievementRowWrapContent : UIWrapContent
{

    private int count;
    private bool isInit = false;


    private List<AchievementStats> data = new List<AchievementStats>();
    public virtual void Setup(List<AchievementStats> data)
    {
        CacheScrollView();
        Start();
        // The stored count sets the bottom limit that CheckUpdateItem checks against.
        this.data = data;
        count = data.Count;
        isInit = true;
        StartCoroutine(WaitUpdate());
    }

    IEnumerator WaitUpdate()
    {
        // Waits until the end of the frame, then moves to the anchor and sends the scroll view a
        // press followed by a release.
        yield return new UnityEngine.WaitForEndOfFrame();
        if (anchor != null)
        {
            transform.position = anchor.transform.position;
            mScroll.Press(true);
            mScroll.Press(false);
        }
    }

    protected override void UpdateItem(UnityEngine.Transform item, int index, UpdateItemPivot pivot)
    {
        base.UpdateItem(item, index, pivot);
        var rowView = item.GetComponent<AchievementRowView>();
        var rowIndex = -1;
        switch (pivot)
        {
            case UpdateItemPivot.TOP:
                // The children form a ring: with 5 children, the item at index 4 takes its index
                // from child 0.
                int nextItem = index == mChildren.Count - 1 ? 0 : index + 1;
                var nextRow = mChildren[nextItem].GetComponent<AchievementRowView>();
                rowIndex = nextRow.rowIndex - 1;
                break;
            case UpdateItemPivot.BOTTOM:
                int preItem = index == 0 ? mChildren.Count - 1 : index - 1;
                var preRow = mChildren[preItem].GetComponent<AchievementRowView>();
                rowIndex = preRow.rowIndex + 1;
                break;
        }
        // Only the TOP and BOTTOM pivots set a row index.
        rowView.Show(data[rowIndex], rowIndex);
    }

    protected override bool CheckUpdateItem(int index, UpdateItemPivot pivot)
    {
        if (pivot == UpdateItemPivot.TOP)
        {
            int nextItem = index == mChildren.Count - 1 ? 0 : index + 1;
            var nextRow = mChildren[nextItem].GetComponent<AchievementRowView>();
            // Once a top move is refused, the lock keeps refusing top moves until a bottom move is
            // allowed, which resets it to NONE.
            if (nextRow.rowIndex <= 0 || lockUpdateItem == LockUpdateItem.TOP)
            {
                lockUpdateItem = LockUpdateItem.TOP;
                return false;
            }
        }

        if (pivot == UpdateItemPivot.BOTTOM)
        {
            int preItem = index == 0 ? mChildren.Count - 1 : index - 1;
            var preRow = mChildren[preItem].GetComponent<AchievementRowView>();
            if (preRow.rowIndex >= count - 1 || lockUpdateItem == LockUpdateItem.BOTTOM)
            {
                lockUpdateItem = LockUpdateItem.BOTTOM;
                return false;
            }
        }
        lockUpdateItem = LockUpdateItem.NONE;
        return true;
    }
}
