/*
 * Builds the crusade shop's visible product list in the same way as the arena shop. It resolves
 * each product's group through the shop config, hides scroll and hero entries that HeroConfig
 * reports as not visible, and sorts the rest with ShopItemProductInfoComparer.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.config
{
	public class CrusadeShopConfig : IConfig
	{
		public Dictionary<string, ShopItemProductInfo> crusadeProducts = new Dictionary<string, ShopItemProductInfo>();

		private static Dictionary<string, int> sortGroup;

		public ShopItemProductInfo[] GetCrusadeProducts()
		{
			List<ShopItemProductInfo> list = new List<ShopItemProductInfo>();
			HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();
			foreach (KeyValuePair<string, ShopItemProductInfo> crusadeProduct in crusadeProducts)
			{
				bool flag = true;
				// The group string is lower-cased before matching, so only "scroll" and "hero"
				// groups get a visibility test; all others pass.
				string group = Service.Get<ConfigManager>().GetShopConfig().GetProductTypeByName(crusadeProduct.Value.type).group;
				switch (group.ToLower())
				{
				case "scroll":
					if (!heroConfig.IsVisibleGroup(crusadeProduct.Value.configId))
					{
						flag = false;
					}
					break;
				case "hero":
				{
					HeroAdvanceStats heroAdvanceStats = heroConfig.FindHeroAdvanceStats(crusadeProduct.Value.configId);
					if (!heroAdvanceStats.IsVisible())
					{
						flag = false;
					}
					break;
				}
				}
				// Unlike the arena list, availability is not tested, so a product passes on its
				// visibility checks alone.
				if (flag)
				{
					list.Add(crusadeProduct.Value);
				}
			}
			list.Sort(new ShopItemProductInfoComparer());
			return list.ToArray();
		}

		public void MapValue()
		{
		}
	}
}
