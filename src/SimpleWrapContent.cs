// Shows a list of WrapContentData on its WrapContentItemView children, recycling them as the list scrolls.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SimpleWrapContent : UIWrapContent
{
	List<WrapContentData> data = new List<WrapContentData>();

	// Each child row shows the entry at its place; rows past the end of the list are hidden. With an
	// anchor, the list snaps to it a frame later, as the other wrap contents do.
	public void Setup(List<WrapContentData> data, GameObject anchor = null)
	{
		this.data = data;
		this.anchor = anchor;
		lockUpdateItem = LockUpdateItem.NONE;
		CacheScrollView();
		Start();
		List<Transform> rows = mChildren.Count > 0 ? mChildren : Children();
		for (int i = 0; i < rows.Count; i++)
		{
			WrapContentItemView row = rows[i].GetComponent<WrapContentItemView>();
			if (i < data.Count)
			{
				row.Show(data[i], i);
			}
			else
			{
				row.index = i;
				NGUITools.SetActive(row.gameObject, false);
			}
		}
		if (anchor != null)
		{
			StartCoroutine(SnapToAnchor());
		}
	}

	IEnumerator SnapToAnchor()
	{
		yield return new WaitForEndOfFrame();
		transform.position = anchor.transform.position;
		if (mScroll != null)
		{
			mScroll.Press(true);
			mScroll.Press(false);
		}
	}

	List<Transform> Children()
	{
		List<Transform> rows = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			// Only the children that are rows: the anchor object may sit here too.
			if (transform.GetChild(i).GetComponent<WrapContentItemView>() != null) rows.Add(transform.GetChild(i));
		}
		return rows;
	}

	// A row that came round shows the entry next to the one its neighbour shows.
	protected override void UpdateItem(Transform item, int index, UpdateItemPivot pivot)
	{
		int entry = Neighbour(index, pivot).index + (pivot == UpdateItemPivot.TOP ? -1 : 1);
		item.GetComponent<WrapContentItemView>().Show(data[entry], entry);
	}

	// Rows stop coming round past the first entry at the top and the last at the bottom.
	protected override bool CheckUpdateItem(int index, UpdateItemPivot pivot)
	{
		int next = Neighbour(index, pivot).index;
		bool atEnd = pivot == UpdateItemPivot.TOP ? next <= 0 : next >= data.Count - 1;
		LockUpdateItem side = pivot == UpdateItemPivot.TOP ? LockUpdateItem.TOP : LockUpdateItem.BOTTOM;
		if (atEnd || lockUpdateItem == side)
		{
			lockUpdateItem = side;
			return false;
		}
		lockUpdateItem = LockUpdateItem.NONE;
		return true;
	}

	WrapContentItemView Neighbour(int index, UpdateItemPivot pivot)
	{
		int n = pivot == UpdateItemPivot.TOP ? (index + 1) % mChildren.Count : (index + mChildren.Count - 1) % mChildren.Count;
		return mChildren[n].GetComponent<WrapContentItemView>();
	}
}
