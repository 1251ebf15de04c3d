/*
 * A row that holds a fixed set of borrow item views found among its children. Show hides the whole
 * row for null or empty data. When the data fits the slots, it activates the row, fills the first
 * slots in order and hides the rest.
 */
using System;
using System.Collections.Generic;

namespace rot.main.view
{
	public class GuildBorrowRowItemView : UnityEngine.MonoBehaviour 
	{
		private GuildBorrowItemView[] itemViews;
		public int rowIndex;

        void Awake()
        {
            // The true argument includes inactive children, so slots that were hidden are still
            // found.
            itemViews = GetComponentsInChildren<GuildBorrowItemView>(true);
        }

        private void Active()
        {
            NGUITools.SetActive(gameObject, true);
        }

        private void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        public void Show(List<GuildBorrowItemData> collectData, int rowIndex)
        {
            if (collectData == null || collectData.Count == 0)
            {
                Hide();
            }
            else if (itemViews.Length >= collectData.Count)
            {
                Active();
                this.rowIndex = rowIndex;
                for (int i = 0; i < collectData.Count; i++)
                {
                    GuildBorrowItemData data = collectData[i];
                    itemViews[i].Show(data);
                }

                // Hides the slots left over from a longer earlier fill. For example, 2 items in a
                // 4-slot row hide slots 2 and 3.
                for (int i = collectData.Count; i < itemViews.Length; i++)
                {
                    itemViews[i].Hide();
                }
            }
        }
	}
}
