/*
 * Renders one quest-series grand reward as a card with a title, a state-based background and
 * finish cover, and reward lines. Rewards fill the lines in a fixed order: VIP chest, random
 * coupon, hero, gem, gold. Absent rewards are skipped, and rewards beyond the available lines are
 * dropped. Holding the button shows chest details through serialMainquestChestInfo, but only when
 * the stats include items or scrolls.
 */
using System;
using UnityEngine;
using rot.config;
using rot.utils;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	/// <summary>
	/// One reward row. Being serializable lets the rows be assigned in the inspector.
	/// </summary>
	[Serializable]
	public class GrandRewardLineView
	{
		public UIWidget container;
		public UILabel rewardInfo;
		public UISprite rewardIcon;
	}
	
	public class GrandRewardDisplay : MonoBehaviour
	{
		public UILabel title;
		public GrandRewardLineView[] grandRewardList;
		public UISprite finishCover;
		public UISprite background;
		public UITable rewardTable;
		public MainquestRewardButtonView buttonView;

		/// <summary>
		/// Not assigned in this class; it must be set before a button press on a card with a chest
		/// line.
		/// </summary>
		[HideInInspector]
		public SerialMainquestChestInfo serialMainquestChestInfo;
		[HideInInspector]
		public int questId;
		
		/// <summary>
		/// SetInfo stores these stats, and both button handlers read them, so SetInfo must run
		/// first.
		/// </summary>
		QuestSeriesRewardStats questSeriesRewardStats;
		
		void Awake()
		{
			buttonView.On_BtnDown = OnButtonDown;
			buttonView.On_BtnRelease = OnButtonRelease;
		}

		public void SetInfo (string title, GrandRewardState state, QuestSeriesRewardStats questSeriesRewardStats)
		{
			this.questSeriesRewardStats = questSeriesRewardStats;
			this.title.text = title;
			// Done uses bg_7 with the cover, the current reward uses bg_9, and a future reward
			// uses bg_7 without the cover. Any other state leaves both unchanged.
			switch (state)
			{
			case GrandRewardState.Done:
				NGUITools.SetActive(finishCover.gameObject, true);
				background.spriteName = "bg_7";
				break;
				
			case GrandRewardState.CurReward:
				NGUITools.SetActive(finishCover.gameObject, false);
				background.spriteName = "bg_9";
				break;
				
			case GrandRewardState.FutureReward:
				NGUITools.SetActive(finishCover.gameObject, false);
				background.spriteName = "bg_7";
				break;
			}
			SetDataForEachLine(state, ref grandRewardList, questSeriesRewardStats);
			// Asks the table to lay out again after line visibility changes.
			rewardTable.repositionNow = true;
		}
		
		/// <summary>
		/// Each reward kind takes the next free line, counted by startIndex, and afterwards only
		/// lines below that count stay visible.
		/// </summary>
		public static void SetDataForEachLine(GrandRewardState state, ref GrandRewardLineView[] grandRewardList, QuestSeriesRewardStats questSeriesRewardStats)
		{
			
			int startIndex = 0;
			
			// Items and scrolls share one VIP chest line, always labeled as a single chest. Its
			// icon is an opened chest once the reward is Done.
			if ((questSeriesRewardStats.itemQuantity > 0 || questSeriesRewardStats.scrollQuantity > 0))
			{
				if (startIndex < grandRewardList.Length)
				{
					if (state == GrandRewardState.Done)
						grandRewardList[startIndex].rewardIcon.spriteName = "openedChest";
					else
						grandRewardList[startIndex].rewardIcon.spriteName = "closedChest";						
					// The chest sprite is scaled by Tools with 30 as its largest side.
					Tools.ScaleSpriteMaxSideTo(30, ref grandRewardList[startIndex].rewardIcon);	
					grandRewardList[startIndex].rewardInfo.text = LocalizationText.X + "1 VIP Chest";
					++startIndex;
				}
			}
			
			if (questSeriesRewardStats.randomCouponQuantity > 0)
			{
				if (startIndex < grandRewardList.Length)
				{
					Tools.SetIcon(new GiftInfo(GiftType.RANDOM_COUPON, 1, questSeriesRewardStats.randomCouponId.ToString()), ref grandRewardList[startIndex].rewardIcon);
					string randomCouponName = Utils.GetRandomCouponName(questSeriesRewardStats.randomCouponId);
					// The quantity prefix appears only above 1: quantity 3 gives the X text, "3 "
					// and the coupon name, while quantity 1 shows the name alone.
					grandRewardList[startIndex].rewardInfo.text = (questSeriesRewardStats.randomCouponQuantity > 1 ? LocalizationText.X + questSeriesRewardStats.randomCouponQuantity + " " : string.Empty) + randomCouponName;
					++startIndex;
				}
			}
			
			if (questSeriesRewardStats.heroQuantity > 0)
			{
				if (startIndex < grandRewardList.Length)
				{
					grandRewardList[startIndex].rewardIcon.spriteName = "smallCard";
					grandRewardList[startIndex].rewardInfo.text = Utils.GetHeroFullName(questSeriesRewardStats.heroId);
					++startIndex;
				}
			}
			
			if (questSeriesRewardStats.gem > 0)
			{
				if (startIndex < grandRewardList.Length)
				{
					grandRewardList[startIndex].rewardIcon.spriteName = "gemIcon";
					grandRewardList[startIndex].rewardInfo.text = LocalizationText.X + questSeriesRewardStats.gem;
					++startIndex;
				}
			}
			
			if (questSeriesRewardStats.gold > 0)
			{
				if (startIndex < grandRewardList.Length)
				{
					grandRewardList[startIndex].rewardIcon.spriteName = "coinIcon";
					grandRewardList[startIndex].rewardInfo.text = LocalizationText.X + questSeriesRewardStats.gold;
					++startIndex;
				}
			}
			
			// Lines in use are shown; lines from earlier calls beyond the new count are hidden. A
			// line with no container (the grand reward preview's) has nothing to show or hide.
			for (int i = 0; i < grandRewardList.Length; ++i)
				if (grandRewardList[i].container != null)
					NGUITools.SetActive(grandRewardList[i].container.gameObject, i < startIndex);
		}
		
		public void OnButtonDown()
		{		
			// This uses the same condition that creates the chest line, so details appear only for
			// cards that show a chest.
			if ((questSeriesRewardStats.itemQuantity > 0 || questSeriesRewardStats.scrollQuantity > 0))
			{
				serialMainquestChestInfo.SetInfo(questSeriesRewardStats, gameObject);
			}
		}
		
		public void OnButtonRelease()
		{
			// Hides the details under the same condition that showed them on press.
			if ((questSeriesRewardStats.itemQuantity > 0 || questSeriesRewardStats.scrollQuantity > 0))
			{
				serialMainquestChestInfo.Hide();
			}
		}
	}
}
