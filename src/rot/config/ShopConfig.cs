/*
 * Holds the general shop tables and answers lookups over them. Product types are matched by name
 * for the arena and crusade shops. Incremental price tiers are chosen by series and purchase
 * count. Reset and lucky coin products are found by fixed type strings. Lookups through
 * TryGetValue or scans return null on a miss, while the id indexers throw KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace rot.config
{
	public class ShopConfig : IConfig
	{
		public Dictionary<string, ShopProductType> types = new Dictionary<string, ShopProductType>();

		public Dictionary<string, MerchantInfos> merchantData = new Dictionary<string, MerchantInfos>();

		public Dictionary<string, ItemIncrementalPriceData> incrementalPrices = new Dictionary<string, ItemIncrementalPriceData>();

		public Dictionary<string, ResetProductInfo> resetProducts = new Dictionary<string, ResetProductInfo>();

		public Dictionary<string, LuckyCoinProductInfo> luckyCoinProducts = new Dictionary<string, LuckyCoinProductInfo>();

		public Dictionary<string, InventorySlotProduct> heroSlotProducts = new Dictionary<string, InventorySlotProduct>();

		public Dictionary<string, InventorySlotProduct> equipmentSlotProducts = new Dictionary<string, InventorySlotProduct>();

		public Dictionary<string, ResetProductInfo> rechargeProducts = new Dictionary<string, ResetProductInfo>();

		public Dictionary<string, BuyStreakInfo> streaks = new Dictionary<string, BuyStreakInfo>();

		public Dictionary<string, ShopFreeTrialInfo> freeTrials = new Dictionary<string, ShopFreeTrialInfo>();

		/// <summary>
		/// Returns null when no free trial has that id.
		/// </summary>
		public ShopFreeTrialInfo GetShopFreeTrialInfo(int freeTrialId)
		{
			freeTrials.TryGetValue(freeTrialId.ToString(), out var value);
			return value;
		}

		/// <summary>
		/// Logs the id before the lookup; an unknown id then throws KeyNotFoundException.
		/// </summary>
		public ShopProductType GetProductType(int typeId)
		{
			DLog.Log(typeId);
			return types[typeId.ToString()];
		}

		/// <summary>
		/// Linear scan for an exact, case-sensitive name match; it returns null when none matches,
		/// and the arena and crusade shops read .group from the result.
		/// </summary>
		public ShopProductType GetProductTypeByName(string _name)
		{
			foreach (ShopProductType value in types.Values)
			{
				if (value.name.Equals(_name))
				{
					return value;
				}
			}
			return null;
		}

		/// <summary>
		/// Picks the tier in the series with the largest first purchaseCount value not above count.
		/// For tiers starting at 0, 5 and 10 with count 7, tier 5 wins, because 10 exceeds 7 and 5
		/// beats 0. It returns null when no tier qualifies. Only element 0 of purchaseCount is
		/// read.
		/// </summary>
		public ItemIncrementalPriceData GetIncrementalPrice(int incrementalSeries, int count)
		{
			ItemIncrementalPriceData itemIncrementalPriceData = null;
			foreach (ItemIncrementalPriceData value in incrementalPrices.Values)
			{
				if (value.series == incrementalSeries && value.purchaseCount[0] <= count && (itemIncrementalPriceData == null || value.purchaseCount[0] > itemIncrementalPriceData.purchaseCount[0]))
				{
					itemIncrementalPriceData = value;
				}
			}
			return itemIncrementalPriceData;
		}

		/// <summary>
		/// Builds seven entries, ids 1 to 7, with the generated names "Gem N" and descriptions
		/// "Description N" and a price of 100.0, without reading any table; gem stays 0.
		/// </summary>
		public List<ShopGemItemInfo> GetShopGemItemInfos()
		{
			List<ShopGemItemInfo> list = new List<ShopGemItemInfo>();
			for (int i = 0; i < 7; i++)
			{
				ShopGemItemInfo shopGemItemInfo = new ShopGemItemInfo();
				shopGemItemInfo.id = i + 1;
				shopGemItemInfo.itemName = "Gem " + shopGemItemInfo.id;
				shopGemItemInfo.itemDesc = "Description " + shopGemItemInfo.id;
				shopGemItemInfo.price = 100.0;
				list.Add(shopGemItemInfo);
			}
			return list;
		}

		/// <summary>
		/// Returns the first reset product whose type is exactly "SecretReset", or null.
		/// </summary>
		public ResetProductInfo GetSecretShopResetInfo()
		{
			foreach (ResetProductInfo value in resetProducts.Values)
			{
				if (value.type.Equals("SecretReset"))
				{
					return value;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first lucky coin product typed exactly "SlotMachineLuckyCoin", or null.
		/// </summary>
		public LuckyCoinProductInfo GetSlotMachineTokenInfo()
		{
			foreach (LuckyCoinProductInfo value in luckyCoinProducts.Values)
			{
				if (value.type.Equals("SlotMachineLuckyCoin"))
				{
					return value;
				}
			}
			return null;
		}

		public BuyStreakInfo GetBuyStreakInfo(int id)
		{
			return streaks[id.ToString()];
		}

		public void MapValue()
		{
		}
	}
}
