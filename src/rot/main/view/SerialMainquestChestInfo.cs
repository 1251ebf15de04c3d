/*
 * Fills a small panel with up to two reward rows, equipment first and then scroll, from a quest
 * series reward and moves it to the chest's world position. Rows fill from index 0 in order, and
 * every row past the filled count is hidden.
 */
using UnityEngine;
using rot.config;

namespace rot.main.view
{
	public class SerialMainquestChestInfo : MonoBehaviour
	{
		public UITable rewardTable;
		public GrandRewardLineView[] grandRewardList;

		private int count;

		public void SetInfo(QuestSeriesRewardStats questSeriesRewardStats, GameObject chest)
		{
			this.count = 0;
			// When both items and scrolls are present, grandRewardList needs at least two rows.
			if (questSeriesRewardStats.itemQuantity > 0)
			{
				EquipmentData data = new EquipmentData(questSeriesRewardStats.itemId, 0, 0);
				grandRewardList[this.count].rewardIcon.spriteName = Utils.GetEquipmentIcon(data.GetConfigId(), grandRewardList[this.count].rewardIcon);
				grandRewardList[this.count].rewardInfo.text = LocalizationText.X + questSeriesRewardStats.itemQuantity;
				this.count++;
			}
			if (questSeriesRewardStats.scrollQuantity > 0)
			{
				grandRewardList[this.count].rewardIcon.spriteName = Utils.GetScrollIcon(questSeriesRewardStats.scrollId, grandRewardList[this.count].rewardIcon);
				grandRewardList[this.count].rewardInfo.text = LocalizationText.X + questSeriesRewardStats.scrollQuantity;
				this.count++;
			}
			// Rows in use are shown, unused rows hidden.
			for (int i = 0; i < grandRewardList.Length; ++i)
			{
				NGUITools.SetActive(grandRewardList[i].container.gameObject, i < this.count);
			}
			// The flag makes the table lay out again on its next update, after the row visibility
			// changes above.
			rewardTable.repositionNow = true;

			gameObject.transform.position = chest.transform.position;
			NGUITools.SetActive(gameObject, true);
		}


		public void Hide()
		{
			NGUITools.SetActive(this.gameObject, false);
		}
	}
}
