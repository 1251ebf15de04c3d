/*
 * Holds chest shop tables and splits VIP chest heroes into two groups by rate. Product lookups go
 * by id through its decimal string. The hot and not-hot hero dictionaries are built together on
 * the first call to either getter, and they are kept from then on.
 */
using System.Collections.Generic;

namespace rot.config
{
	public class ChestShopConfig : IConfig
	{
		public Dictionary<string, ShopItemProductInfo> chestProducts = new Dictionary<string, ShopItemProductInfo>();

		public Dictionary<string, ChestItemConfigInfo> goldChestItems = new Dictionary<string, ChestItemConfigInfo>();

		public Dictionary<string, ChestItemConfigInfo> premiumChestItems = new Dictionary<string, ChestItemConfigInfo>();

		public Dictionary<string, ChestItemConfigInfo> vipChestItems = new Dictionary<string, ChestItemConfigInfo>();

		/// <summary>
		/// Null until SetupHotHeroList runs; the two getters use that null as their signal to build
		/// both dictionaries.
		/// </summary>
		private Dictionary<string, ChestItemConfigInfo> hotHeroes;

		private Dictionary<string, ChestItemConfigInfo> notHotHeroes;

		/// <summary>
		/// Returns null when no product has that id, because TryGetValue leaves the out value at
		/// its default.
		/// </summary>
		public ShopItemProductInfo GetChestShopProductInfo(int id)
		{
			chestProducts.TryGetValue(id.ToString(), out var value);
			return value;
		}

		public Dictionary<string, ChestItemConfigInfo> GetHotHeroes()
		{
			if (hotHeroes == null)
			{
				SetupHotHeroList();
			}
			return hotHeroes;
		}

		public Dictionary<string, ChestItemConfigInfo> GetNotHotHeroes()
		{
			if (notHotHeroes == null)
			{
				SetupHotHeroList();
			}
			return notHotHeroes;
		}

		public void MapValue()
		{
		}

		/// <summary>
		/// Built only from vipChestItems and only once, so later edits to that table do not change
		/// the cached split.
		/// </summary>
		private void SetupHotHeroList()
		{
			hotHeroes = new Dictionary<string, ChestItemConfigInfo>();
			notHotHeroes = new Dictionary<string, ChestItemConfigInfo>();
			foreach (ChestItemConfigInfo value in vipChestItems.Values)
			{
				// The check is an ordinal match on "Hero"; other types, including other casings,
				// are skipped.
				if (!(value.type != "Hero"))
				{
					// A rate of 1 or less counts as hot; for example, rate 1 goes to hotHeroes and
					// rate 5 to notHotHeroes. Dictionary.Add throws ArgumentException if two
					// heroes share a configId.
					if (value.rate <= 1)
					{
						hotHeroes.Add(value.configId.ToString(), value);
					}
					else
					{
						notHotHeroes.Add(value.configId.ToString(), value);
					}
				}
			}
		}
	}
}
