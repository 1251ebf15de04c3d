// The game's events: which runs now, the free-key windows of the day, and which event gifts wait
// to be claimed.
using System;
using Assets.Scripts.net.model.userdata;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.net;
using UnityEngine;
using Assets.Scripts.net.model.userdata;

namespace rot.tools.gameEvent
{
	public static class GameEventTool
	{
		// The event of that type that runs now, or null.
		public static EventInfo GetEventInfo(GameEventType type)
		{
			DateTime now = RotTime.GetCurrentTimeWithTimeZone();
			foreach (EventInfo info in Service.Get<ConfigManager>().GetEventConfig().GetEventInfoByType(type))
				if (Utils.ConvertStringToDateTime(info.from) <= now && now <= Utils.ConvertStringToDateTime(info.to)) return info;
			return null;
		}

		// The gift's icon, its quality background and its quantity (times mul).
		public static void SetGiftIcon(GiftInfo gift, UISprite icon, UISprite bg, UILabel quantity, int mul)
		{
			rot.utils.Tools.SetIcon(gift, ref icon);
			if (bg != null) bg.spriteName = Utils.GetQualityBg(GiftGrade(gift), bg);
			if (quantity != null) quantity.text = Utils.NumberFormat(gift.quantity * mul);
		}

		static int GiftGrade(GiftInfo gift)
		{
			ConfigManager config = Service.Get<ConfigManager>();
			switch (gift.type)
			{
				case GiftType.HERO: return config.GetHeroConfig().FindHeroAdvanceStats(gift.GetConfigId()).grade;
				case GiftType.ITEM: return gift.GetEquipmentConfigId().quality + 1;
				case GiftType.RANDOM_COUPON: return config.GetRandomCouponConfig().GetCouponInfoById(gift.GetConfigId()).MaxStar();
				default: return 1;
			}
		}

		// A free-key window is open from its hour, for its duration in hours, local time.
		public static bool InFreeKeyEventDuration(FreeKeyGift gift)
		{
			int hour = RotTime.GetCurrentTimeWithTimeZone().Hour;
			return gift.time <= hour && hour < gift.time + gift.duration;
		}

		// The id of the free-key window open now, -1 when none is.
		public static int GetFreeKeyIDInCurrentTime()
		{
			foreach (FreeKeyGift gift in Service.Get<ConfigManager>().GetEventConfig().GetFreeKeyGifts())
				if (InFreeKeyEventDuration(gift)) return gift.id;
			return -1;
		}

		public static bool HasClaimFreeKey(int id)
		{
			return Array.IndexOf(Events().freeKeyData.claimedIds, id) >= 0;
		}

		public static bool HasFreeKeyGiftCanClaim()
		{
			int id = GetFreeKeyIDInCurrentTime();
			return id != -1 && !HasClaimFreeKey(id);
		}

		// A check-in gift has come that the player has not claimed.
		public static bool HasNewbieGiftCanClaim()
		{
			CheckInData checkIn = Events().checkInData;
			return checkIn.receivedGifts.Length > checkIn.claimedGifts.Length;
		}

		// The server's user data in this code base carries no record of level-up gifts claimed.
		public static bool HasLevelUpGiftCanClaim()
		{
			return false;
		}

		public static bool HasScenarioClearGiftCanClaim()
		{
			ScenarioClearData clear = Events().scenarioClearData;
			foreach (int id in clear.receivedIds)
				if (!clear.CheckClaimed(id)) return true;
			return false;
		}

		// The first top-up is done and its reward not yet claimed.
		public static bool HasInchargeGiftCanClaim()
		{
			FirstTopUpData topUp = Events().firstTopUpData;
			return topUp.topupDone && !topUp.rewardClaimed;
		}

		static EventData Events()
		{
			return Service.Get<UserData>().eventData;
		}
	}
}
