// The rows of an AbstractInventoryView: row n shows the view's n-th slice of the items.
using System.Collections.Generic;
using UnityEngine;

public class InventoryRowWrapContent : MonoBehaviour
{
	AbstractInventoryView view;
	readonly List<BaseInventoryRowView> rows = new List<BaseInventoryRowView>();

	// Shows the items from the top of the list.
	public void Setup(AbstractInventoryView view, List<ICollectData> collectData, int rowCount)
	{
		this.view = view;
		UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
		Fill(collectData, rowCount);
	}

	// Refreshes the rows in place, so the list keeps its scroll position.
	public void UpdateCurrentVisibleRow(List<ICollectData> collectData)
	{
		Fill(collectData, view.CalculateRowCount(collectData.Count));
	}

	void Fill(List<ICollectData> collectData, int rowCount)
	{
		while (rows.Count < rowCount)
		{
			rows.Add(NGUITools.AddChild(gameObject, Resources.Load<GameObject>(view.GetRowPath())).GetComponent<BaseInventoryRowView>());
		}
		for (int i = 0; i < rows.Count; i++)
		{
			NGUITools.SetActive(rows[i].gameObject, i < rowCount);
			if (i < rowCount)
			{
				rows[i].Show(view.GetRowData(collectData, i));
			}
		}
	}
}
