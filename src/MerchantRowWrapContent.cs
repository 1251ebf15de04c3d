/*
 * Recycles a fixed pool of MerchantRowView children to scroll through a longer list of
 * MerchantInfos. Each child remembers the data index it shows in rowIndex. When the base
 * UIWrapContent moves a child to the top or bottom, the child takes its neighbour's index minus or
 * plus one. CheckUpdateItem stops wrapping at either end of the list and holds a lock on that end.
 * Setup must be called before scrolling. UpdateData redraws the visible row that shows a given
 * item id.
 */
using System.Collections.Generic;
using UnityEngine;
using rot.config;

using System.Collections;

public class MerchantRowWrapContent : UIWrapContent
{
	
	#region Varibales
	
	private int count;
	private bool isInit;
	List<MerchantInfos> data = new List<MerchantInfos>();

	#endregion

	#region Public Functions

	public void Setup (List<MerchantInfos> data)
	{
		CacheScrollView ();
		Start ();
		this.data = data;
		count = data.Count;
		isInit = true;
		StartCoroutine(WaitUpdate());
	}

	IEnumerator WaitUpdate ()
	{
		// At the end of the frame, snaps to the anchor and sends a press and release to the scroll
		// view.
		yield return new WaitForEndOfFrame ();
		if (anchor != null) {
			transform.position = anchor.transform.position;
			mScroll.Press (true);
			mScroll.Press (false);
		}
	}
	
	public void UpdateData (int itemId)
	{
		var index = -1;
		for (var i = 0; i < data.Count; i++) 
		{
			if (data [i].itemId == itemId) {
				index = i;
				break;
			}
		}
		// An item that no child currently shows is skipped here. Its row is filled by UpdateItem
		// when it wraps into view.
		if (index >= 0) {
			for (int i=0; i<mChildren.Count; i++) {
				MerchantRowView row = mChildren [i].GetComponent<MerchantRowView> ();
				if (row.rowIndex == index) {
					row.Show (this.data [index], index);
					break;
				}
			}
		}
	}

	#endregion

	#region Private Functions

	protected override void UpdateItem (Transform item, int index, UIWrapContent.UpdateItemPivot pivot)
	{
		base.UpdateItem(item, index, pivot);
		MerchantRowView row = item.GetComponent<MerchantRowView> ();
		int rowIndex = -1;
		switch (pivot) 
		{
			case UpdateItemPivot.TOP:
				// The children form a ring. The child after this index, wrapping to 0, sits
				// directly below, so this row takes that child's rowIndex minus one. With 5
				// children, index 4 looks at child 0.
				int indexPreRow = index == mChildren.Count - 1 ? 0 : index + 1;
				MerchantRowView preRow = mChildren [indexPreRow].GetComponent<MerchantRowView>();
				rowIndex = preRow.rowIndex - 1; 
				break;
			case UpdateItemPivot.BOTTOM:
				// This mirrors TOP: the child before this index, wrapping to the last child, sits
				// above, so this row takes that child's rowIndex plus one.
				int indexNextRow = index == 0 ? mChildren.Count - 1 : index -1;
				MerchantRowView nextRow = mChildren [indexNextRow].GetComponent<MerchantRowView> ();
				rowIndex = nextRow.rowIndex + 1;
				break;
		}

		row.Show (data [rowIndex], rowIndex);
	}

	protected override bool CheckUpdateItem (int index, UIWrapContent.UpdateItemPivot pivot)
	{
		if (pivot == UIWrapContent.UpdateItemPivot.TOP) {
			int indexPreRow = index == mChildren.Count - 1 ? 0 : index + 1;
			MerchantRowView preRow = mChildren [indexPreRow].GetComponent<MerchantRowView>();	
			// Refuses to wrap above data row 0 and sets the TOP lock. Any call that reaches the
			// end of this method clears the lock.
			if (preRow.rowIndex <= 0 || lockUpdateItem == UIWrapContent.LockUpdateItem.TOP) {
				lockUpdateItem = LockUpdateItem.TOP;			
				return false;
			} 
		}
			
		if (pivot == UIWrapContent.UpdateItemPivot.BOTTOM) {
			int indexNextRow = index == 0 ? mChildren.Count - 1 : index -1;
			MerchantRowView nextRow = mChildren [indexNextRow].GetComponent<MerchantRowView> ();
			// count - 1 is the last data index, so a list of 20 items stops wrapping at row 19.
			if (nextRow.rowIndex >= count - 1 || lockUpdateItem == UIWrapContent.LockUpdateItem.BOTTOM) {
				lockUpdateItem = LockUpdateItem.BOTTOM;
				return false;
			}
		}
			
		lockUpdateItem = LockUpdateItem.NONE;
		return true;
	}

	#endregion
}
