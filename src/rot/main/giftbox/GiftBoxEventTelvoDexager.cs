// The special treasure packs (monthly gem packs) and the event package of the gift box event.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.net;

namespace rot.main.giftbox
{
	public class GiftBoxEventTelvoDexager
	{
		// The monthly packs the player has bought, as the server last sent them.
		public List<BoughtMonthlyGem> boughtMonthlyGems = new List<BoughtMonthlyGem>();

		public GiftBoxEventTelvoDexager()
		{
			Service.Set(this);
		}

		// The event package is on sale while its config is loaded.
		public bool IsEnableEventPackage
		{
			get { return Service.Get<ConfigManager>().GetEventPremiumEventPackageConfig() != null; }
		}

		public PremiumProductInfo GetPremiumProductInfoByTreasurePackType(TreasurePackType type)
		{
			PremiumShopConfig shop = Service.Get<ConfigManager>().GetPremiumShopConfig();
			return type == TreasurePackType.Weekly ? shop.GetNormalMonthlyPackageProductInfo() : shop.GetPremiumMonthlyPackageProductInfo();
		}

		public PremiumProductValueInfo GetPremiumProductValueInfoByTreasurePackType(TreasurePackType type)
		{
			return Service.Get<ConfigManager>().GetPremiumShopConfig().GetValueByProductId(GetPremiumProductInfoByTreasurePackType(type).id);
		}

		// The running pack of that product, or null.
		public BoughtMonthlyGem GetBoughtMonthlyGem(int productId)
		{
			return boughtMonthlyGems.Find(pack => pack.productId == productId && pack.remainingDays > 0);
		}

		public BoughtMonthlyGem GetBoughtMonthlyGem(TreasurePackType type)
		{
			return GetBoughtMonthlyGem(GetPremiumProductInfoByTreasurePackType(type).id);
		}

		public bool HasBoughtOneTreasurePack()
		{
			return GetBoughtMonthlyGem(TreasurePackType.Weekly) != null || GetBoughtMonthlyGem(TreasurePackType.Monthly) != null;
		}

		public int GetMonthlyPackDayLeft(TreasurePackType type)
		{
			BoughtMonthlyGem pack = GetBoughtMonthlyGem(type);
			return pack == null ? 0 : pack.remainingDays;
		}

		// A pack bought today has given its first gems; the daily ones start tomorrow. An older running pack counts its days left.
		public MonthlyPackStatus GetMonthlyPackStatus(TreasurePackType type)
		{
			BoughtMonthlyGem pack = GetBoughtMonthlyGem(type);
			if (pack == null) return MonthlyPackStatus.AVAILABLE;
			return pack.remainingDays >= GetPremiumProductValueInfoByTreasurePackType(type).duration ? MonthlyPackStatus.AVAILABLE_TOMORROW : MonthlyPackStatus.BOUGHT;
		}
	}
}
