// The release-new-heroes event: while it runs, materials the player collects buy new heroes.
using System;
using drataTo.Utils.Core;
using rot.tools.gameEvent;

namespace rot.main.releaseNewHero
{
	public class ReleaseNewHeroTelvoDexager
	{
		public ReleaseNewHeroTelvoDexager()
		{
			// Constructing the object registers it with Service, which is how the popups reach it.
			Service.Set(this);
		}

		public bool IsEnableEvent()
		{
			// The event counts as enabled while GameEventTool has an info for it.
			return GameEventTool.GetEventInfo(GameEventType.ReleaseNewHeroes) != null;
		}

		// Seconds until the event ends.
		public long RemainTime
		{
			get
			{
				EventInfo info = GameEventTool.GetEventInfo(GameEventType.ReleaseNewHeroes);
				// The event's end time minus the current zone-adjusted time, in seconds truncated
				// toward zero and clamped at 0; 90.7 seconds left gives 90, and an end already
				// past gives 0.
				return info == null ? 0 : Math.Max(0, (long)(Utils.ConvertStringToDateTime(info.to) - RotTime.GetCurrentTimeWithTimeZone()).TotalSeconds);
			}
		}

		public int GetMaterialQuantity(int materialId)
		{
			return Service.Get<UserCollectData>().GetReleaseHeroMaterialQuantity(materialId);
		}

		public int GetMaterialAmountRequireToExchangeByGroupId(int groupId)
		{
			int price;
			// A group with no price listed costs 0.
			return Service.Get<ConfigManager>().GetShopReleaseNewHeroesConfig().exchangePrices.TryGetValue(groupId.ToString(), out price) ? price : 0;
		}
	}
}
