/*
 * Shows the serial main-quest reward track: up to ten entries marked done, current or future, a
 * progress bar toward the current entry, and a preview of the last entry in the series. Show picks
 * the current entry with GetCurrentGrandQuest and fills the displays. If the player already has
 * enough completed quests, it triggers the reward claim and calls itself again to rebuild.
 * GetGrandQuestState compares each entry's requirement with the current entry's. Holding the
 * preview button opens a chest detail panel for the current entry when that entry includes items
 * or scrolls.
 */
using UnityEngine;
using rot.config;
using rot.net;
using rot.utils;

namespace rot.main.view
{
	public class GrandRewardTableInfo : MonoBehaviour
	{
		public ButtonView closeButton;
		public UISprite rewardPreviewIcon;
		public UILabel rewardPreviewText;
		public MainquestRewardButtonView rewardPreviewBtnView;
		public UILabel progressLabel;
		public UIProgressBar progressBar;
		public UILabel curQuestLabel;
		public SerialMainquestChestInfo serialMainquestChestInfo;
		public GameObject rewardsContainer;

		private GrandRewardDisplay[] rewards;
		private int curGrandQuestId;
		private QuestSeriesRewardStats curGrandQuest;
		private int preGrandQuestRequire;
		private int curQuestArrayIndex;
		private int numOfReward;
		private MainQuestData mainQuestData;
		private MainQuestConfig mainQuestConfig;
		private QuestSeriesRewardStats lastQuestSeriesRewardStats;

		void Awake()
		{
			closeButton.clickSignal.AddListener(Hide);
			rewardPreviewBtnView.On_BtnDown = OnPreviewButtonDown;
			rewardPreviewBtnView.On_BtnRelease = OnPreviewButtonRelease;

			// Init rewards
			rewards = rewardsContainer.GetComponentsInChildren<GrandRewardDisplay>(true);
		}

		void OnDestroy()
		{
			closeButton.clickSignal.RemoveListener(Hide);
		}

		public void Show(MainQuestData mainQuestData)
		{
			NGUITools.SetActive(gameObject, true);
			this.mainQuestData = mainQuestData;
			mainQuestConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetMainQuestConfig();
			NGUITools.SetActive(serialMainquestChestInfo.gameObject, false);
			// preGrandQuestRequire receives the requirement of the entry listed just before the
			// chosen one; -1 comes back when no unclaimed entry has a requirement at or above the
			// completed count, so the view closes.
			curGrandQuestId = GetCurrentGrandQuest(mainQuestData, mainQuestConfig, ref preGrandQuestRequire);
			if (curGrandQuestId < 0)
			{
				Hide();
				return;
			}
			UnityEngine.DLog.Log("57398457 cur grand quest id: "+curGrandQuestId);
			curGrandQuest = mainQuestConfig.GetQuestSeries(curGrandQuestId);

			numOfReward = 0;
			foreach (QuestSeriesRewardStats rewardStats in mainQuestConfig.GetQuestSeriesRewardStatsList())
			{
				// Only the first ten entries get a display, which needs rewards to hold that many;
				// the loop keeps going so lastQuestSeriesRewardStats ends as the final entry of
				// the whole list.
				if (numOfReward < 10)
				{
					GrandRewardState state = GetGrandQuestState(rewardStats);
					rewards[numOfReward].SetInfo(LocalizationText.SERIAL_MAINQUEST_REWARD + (numOfReward + 1), state, rewardStats);
					rewards[numOfReward].serialMainquestChestInfo = serialMainquestChestInfo;
					if (state == GrandRewardState.CurReward)
					{
						curQuestArrayIndex = numOfReward;
					}
					numOfReward++;
				}
				lastQuestSeriesRewardStats = rewardStats;
			}

			for (int i = numOfReward; i < rewards.Length; ++i)
			{
				NGUITools.SetActive(rewards[i].gameObject, false);
			}

			curQuestLabel.text = LocalizationText.SERIAL_MAINQUEST_REWARD + (curQuestArrayIndex + 1);

			DLog.Log("AAAAAAAAAAAAAA cur grand quest id "+curGrandQuestId);
			DLog.Log("AAAAAAAAAA pregrand quest required "+ preGrandQuestRequire);

			// Progress is counted from the previous entry's requirement: with 12 completed,
			// previous requirement 10 and current requirement 15, the label reads 2/5 and the bar
			// 0.4.
			int curQuestCompleted = mainQuestData.completedQuests.Length - preGrandQuestRequire;
			int curRequire = curGrandQuest.completedQuestsCount - preGrandQuestRequire;

			// If player completed all
			if (curQuestCompleted >= curRequire)
			{
				Tools.ShowReceiveSerialMainquestReward(curGrandQuestId, curGrandQuest, mainQuestData);

				// Re-init the view and show the entire view
				Show(mainQuestData);
				return;
			}

			// Set progress bar
			progressLabel.text = LocalizationText.SERIAL_MAINQUEST_COMPLETEDQUEST + " " + curQuestCompleted + "/" + curRequire;
			// Multiplying by 1.0f forces floating-point division; integer division would give 0
			// until the entry is complete.
			progressBar.value = curQuestCompleted*1.0f/curRequire;
			
			// Set the grand reward preview data
			GrandRewardLineView[] previewLines = new GrandRewardLineView[]
			                                      {
													  new GrandRewardLineView
													  {
														  rewardIcon = rewardPreviewIcon,
														  rewardInfo = rewardPreviewText
													  }
			                                      };
			// Draws the last entry of the series as a future reward into the single preview line;
			// the text it writes is then prefixed with the grand-final caption.
			GrandRewardDisplay.SetDataForEachLine(GrandRewardState.FutureReward, ref previewLines, lastQuestSeriesRewardStats);
			rewardPreviewIcon.MakePixelPerfect();
			rewardPreviewText.text = LocalizationText.SERIAL_MAINQUEST_GRANDFINAL + "\n" + rewardPreviewText.text;

			NGUITools.SetActive(gameObject, true);
		}

		/// <summary>
		/// Walks the list in order, keeping the unclaimed entry with the smallest requirement not
		/// below the completed count; the strict less-than keeps the earlier entry on ties.
		/// Example: requirements 5, 10, 20 with 7 completed and nothing claimed picks the 10 entry
		/// and sets preGrandQuestRequire to 5. If nothing qualifies, the ref value is left
		/// unchanged.
		/// </summary>
		public static int GetCurrentGrandQuest(MainQuestData mainQuestData, MainQuestConfig mainQuestConfig, ref int preGrandQuestRequire)
		{
			int numOfCompletedMainQuest = mainQuestData.completedQuests.Length;
			int curGrandQuestId = -1;
			// Sentinel above any expected requirement, so the first qualifying entry is accepted.
			int curCheckPoint = 1000000000;

			int curCompletedCount = 0;
			foreach (QuestSeriesRewardStats stats in mainQuestConfig.GetQuestSeriesRewardStatsList())
			{
				if (numOfCompletedMainQuest <= stats.completedQuestsCount 
				    && stats.completedQuestsCount < curCheckPoint
				    && !mainQuestData.isSerialRewardClaimed(stats.id))
				{
					curGrandQuestId = stats.id;
					curCheckPoint = stats.completedQuestsCount;
					preGrandQuestRequire = curCompletedCount;
				}	
				curCompletedCount = stats.completedQuestsCount;
			}
			return curGrandQuestId;
		}

		/// <summary>
		/// Needs curGrandQuest set by Show: a lower requirement means done, an equal one means
		/// current, a higher one means future.
		/// </summary>
		public GrandRewardState GetGrandQuestState(QuestSeriesRewardStats stats)
		{
			if (stats.completedQuestsCount < curGrandQuest.completedQuestsCount)
			{
				return GrandRewardState.Done;
			}

			if (stats.completedQuestsCount == curGrandQuest.completedQuestsCount)
			{
				return GrandRewardState.CurReward;
			}

			return GrandRewardState.FutureReward;
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		public void OnPreviewButtonDown()
		{
			// The detail panel lists only items and scrolls, so it opens only if the current entry
			// has one of them; release uses the same test, so each hide matches a show.
			if (curGrandQuest.itemQuantity > 0 || curGrandQuest.scrollQuantity > 0)
			{
				serialMainquestChestInfo.SetInfo(curGrandQuest, rewardPreviewBtnView.gameObject);
			}
		}
		
		public void OnPreviewButtonRelease()
		{
			if (curGrandQuest.itemQuantity > 0 || curGrandQuest.scrollQuantity > 0)
			{
				serialMainquestChestInfo.Hide();
			}
		}
	}
}
