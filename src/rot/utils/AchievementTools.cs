/*
 * Static helpers that turn game events into achievement and main-quest metric signals through the
 * SignalManager service. Achievement metrics are dispatched with numeric ids chosen by grade or by
 * equipment type. Main-quest metrics go through SendMainQuestMetric, which dispatches only when
 * IsMetricForCurrentQuestOrbeginningQuest accepts the metric against the player's current quest.
 */
using System;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.telvodexager;
using rot.net;
using rot.config;
using rot.net.model.send;
using rot.net.model;
using rot.net.model.receive;
using rot.utils;

namespace rot.utils
{
	public static class AchievementTools
	{
		/// <summary>
		/// These are static, so their values are shared by all callers and nothing here resets
		/// them; the damage array has seven slots.
		/// </summary>
		public static int monsterHuntCount = 0;
		public static int[] selfCastCounterDamageCount = new int[7];

		public static void SendGetHeroMetricAchievementSignal(HeroAdvanceStats advanceStats)
		{
			SendGetHeroMetricAchievementSignal(advanceStats.grade);
		}

		public static void SendGetHeroMetricAchievementSignal(RewardInfo info)
		{
			SendGetHeroMetricAchievementSignal(info.grade);
		}

		public static void SendGetHeroMetricAchievementSignal(int grade)
		{
			// Grades 4, 5 and 6 map to achievement ids 11, 12 and 13; other grades send none of
			// these.
			switch (grade)
			{
				case 4:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(11, 1));
					break;
				case 5:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(12, 1));
					break;
				case 6:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(13, 1));
					break;
			}
			// Id 20 is sent for every grade, so grade 5 sends both 12 and 20, while grade 2 sends
			// only 20.
			Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(20, 1));

			// The grade is passed as the cookie for the star-specific quest metric.
			SendMainQuestMetric(MainQuestMetric.AcquireAHeroOfspecificStar, 1, grade);
		}

		public static void SendGetItemMetricAchievementSignal(EquipmentData equipmentData)
		{
			// Grades 4 to 6 map to ids 21 to 23; other grades send nothing.
			switch (equipmentData.GetGrade())
			{
				case 4:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(21, 1));
					break;
				case 5:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(22, 1));
					break;
				case 6:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(23, 1));
					break;
			}
		}

		public static void SendHeroMaxLevelAchievementSignal(int oldLevel, HeroData data)
		{
			// Sends two quest metrics per level gained. For oldLevel 3 and lv 5, levels 4 and 5
			// each send one plain level metric and one class-and-level metric, four calls in all.
			// If lv is below oldLevel, the loop does not run.
			if (oldLevel != data.lv)
			{
				var classType = (int)data.HeroSupportSkillData.GetHeroClassType();
				for (var level = oldLevel + 1; level <= data.lv; level++)
				{
                    SendMainQuestMetric(MainQuestMetric.LevelAHeroUptoSpecificLevel, 1, level);
                    SendMainQuestMetric(MainQuestMetric.LevelUpAHeroOfClassYToLevelZ, 1 , classType, level);
                }
			}
		}

		public static void SendMainQuestGiftFromScenario(RecUserScenarioEndBattle rec, ItemInfo.Type requiredType = ItemInfo.Type.Hero)
		{
		    // The pickup reward is checked first, then event drops, dungeon completion gifts and
		    // mystic chest rewards; each getter is called again on every loop pass.
		    SendMainQuestGiftFromScenario(rec.pickupReward, requiredType);
		    for (var i = 0; i < rec.EventDrops().Length; i++)
		    {
                SendMainQuestGiftFromScenario(rec.EventDrops()[i], requiredType);
            }
            for (var i = 0; i < rec.DungeonCompletionGiftRewards().Length; i++)
            {
                SendMainQuestGiftFromScenario(rec.DungeonCompletionGiftRewards()[i], requiredType);
            }
            for (var i = 0; i < rec.MysticChestRewards().Length; i++)
            {
                SendMainQuestGiftFromScenario(rec.MysticChestRewards()[i], requiredType);
            }
		}

	    private static void SendMainQuestGiftFromScenario(ItemInfo reward,
	        ItemInfo.Type requiredType = ItemInfo.Type.Hero)
	    {
	        // Null rewards are skipped, so a missing pickup reward sends nothing.
	        if (reward != null)
	        {
	            // Only rewards that match requiredType count. Hero looks up the hero's grade in
	            // the hero config and uses it as the cookie, Scroll sends the scroll metric
	            // without a cookie, and other types send nothing.
	            switch (requiredType)
	            {
	                case ItemInfo.Type.Hero:
	                    if (reward.type == ItemInfo.Type.Hero)
	                    {
	                        SendMainQuestMetric(MainQuestMetric.AcquireAnyHeroOfStarYFromScenario, 1,
	                            Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(reward.GetConfigId()).grade);
	                    }
                        break;
	                case ItemInfo.Type.Scroll:
	                    if (reward.type == ItemInfo.Type.Scroll)
	                    {
	                        SendMainQuestMetric(MainQuestMetric.AcquireAnyScrollFromElite, 1);
	                    }
                        break;
	            }
	        }
	    }

	    public static void SendMainQuestGiftFromDefenseMode(RecDefenseModeEndBattle rec)
	    {
	        // Result, pickup and event-drop items all count toward the same defense-mode metric.
	        var metric = MainQuestMetric.AcquireAnyItemOfStarYFromDefenseMode;
	        for (var i = 0; i < rec.result.Length; i++)
	        {
                SendMainQuestItemReward(rec.result[i], metric);
	        }
            for (var i = 0; i < rec.pickup.Length; i++)
            {
                SendMainQuestItemReward(rec.pickup[i], metric);
            }
            for (var i = 0; i < rec.eventDrops.Length; i++)
            {
                SendMainQuestItemReward(rec.eventDrops[i], metric);
            }
	    }

	    public static void SendMainQuestGiftFromDailyBoss(RecDailyBossEndBattle rec)
	    {
	        var metric = MainQuestMetric.AcquireAnyItemOfStarYFromDailyBoss;
	        for (var i = 0; i < rec.result.Length; i++)
	        {
	            SendMainQuestItemReward(rec.result[i], metric);
	        }
	        for (var i = 0; i < rec.eventDrops.Length; i++)
	        {
	            SendMainQuestItemReward(rec.eventDrops[i], metric);
	        }
	    }

	    private static void SendMainQuestItemReward(ItemInfo reward, MainQuestMetric  metric)
	    {
	        // Only equipment rewards count, with their grade as the cookie; reward is read
	        // directly, so it must not be null.
	        if (reward.type == ItemInfo.Type.Equipment)
	        {
	            SendMainQuestMetric(metric, 1, reward.GetEquipmentData().GetGrade());
	        }
	    }

	    public static void SendCraftEquipmentSignal(EquipmentData data)
		{
			// Grade 6 sends id 18 in addition to the type id, so a grade 6 weapon sends both 18
			// and 15.
			if (data.GetGrade() == 6)
			{
				Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(18, 1));
			}

			// Accessory, armor and weapon map to ids 17, 16 and 15; other types send nothing.
			switch (data.GetEquipmentType())
			{
				case EquipmentType.ACCESSORY:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(17, 1));
					break;
				case EquipmentType.ARMOR:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(16, 1));
					break;
				case EquipmentType.WEAPON:
					Service.Get<SignalManager>().metricAchievementSignal.Dispatch(new MetricAchievementSendingData(15, 1));
					break;
				default:
					break;
			}
		}

	    public static void SendMainQuestMetric(MainQuestMetric mainQuestMetric, int value = 1, params int[] cookies)
	    {
	        // Metrics with an enum value of 34 or above are also logged with their cookies; for
	        // example, cookies 5 and 2 appear as "{5,2,}".
	        if ((int)mainQuestMetric >= 34)
	        {
	            string cook = "{";
	            if(cookies != null)
	            {
    	            for (var i = 0; i < cookies.Length; i++)
    	            {
    	                cook += cookies[i] + ",";
    	            }
	            }
	            cook+="}";
	            DLog.Log("0000 Send mainQuestMetric: " + mainQuestMetric + " ,value " + value + " , cookie: " + cook, Color.green);
	        }
	        var mainQuestData = Service.Get<UserData>().mainQuestData;
	        var mainQuestConfig = Service.Get<ConfigManager>().GetMainQuestConfig();

	        // The metric is dispatched only if one of its property ids leads to a quest that the
	        // check accepts; otherwise the call does nothing beyond the log.
	        if (IsMetricForCurrentQuestOrbeginningQuest(mainQuestData.currentQuest, mainQuestConfig.GetMetrics((int)mainQuestMetric).propertyIds, mainQuestConfig))
	        {
                Service.Get<SignalManager>().sendUpdateQuestMetricSignal.Dispatch(new SendUpdateQuestMetric((int)mainQuestMetric, value, cookies));
	        }
	    }

	    public static bool IsMetricForCurrentQuestOrbeginningQuest(int curQuest, int[] listProperties, MainQuestConfig mainQuestConfig)
	    {
            int mainQuestId = -1;
            for (var i = 0; i < listProperties.Length; i++)
            {
                // Each property id can map to several quest ids, and the first accepted quest ends
                // the search with true.
                var listQuests = mainQuestConfig.PropertyIdToQuestId(listProperties[i]);
                for (var j = 0; j < listQuests.Count; j++)
                {
                    mainQuestId = listQuests[j];
                    if (curQuest == mainQuestId)
                    {
                        return true;
                    }
                    else
                    {
                        // A quest whose trackingMoment starts with 'B' counts even when it is not
                        // the current quest; an empty trackingMoment would throw here.
                        if (mainQuestConfig.GetMainQuest(mainQuestId).trackingMoment[0] == 'B')
                        {
                            return true;
                        }
                    }
                }
            }
            // Returns false when no property maps to an accepted quest, and also for an empty
            // property list.
            return false;
	    }
    }
}
