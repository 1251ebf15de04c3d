/*
 * Builds the arena shop's visible product list from the arenaProducts table. Each product's type
 * name is resolved to a group through the shop config from ConfigManager. Scroll and hero products
 * are then checked against HeroConfig visibility, disabled products are dropped, and the survivors
 * are sorted with ShopItemProductInfoComparer. MapValue does nothing here, so no setup call is
 * needed before GetArenaProducts.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.config
{
	public class ArenaShopConfig : IConfig
	{
		/// <summary>
		/// Keyed by string; the keys are never read, because only the values are iterated.
		/// </summary>
		public Dictionary<string, ShopItemProductInfo> arenaProducts = new Dictionary<string, ShopItemProductInfo>();
        
		private static Dictionary<string, int> sortGroup;

		public ShopItemProductInfo[] GetArenaProducts()
		{
            List<ShopItemProductInfo> list = new List<ShopItemProductInfo>();
			HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();
			foreach (KeyValuePair<string, ShopItemProductInfo> arenaProduct in arenaProducts)
			{
				// A product starts as shown and any failing check clears this flag, so one
				// rejection is enough to exclude it.
				bool flag = true;
				// The group comes from matching the product's type string against
				// ShopProductType.name. The switch lower-cases it, so "Scroll" and "scroll" take
				// the same branch.
				string group = Service.Get<ConfigManager>().GetShopConfig().GetProductTypeByName(arenaProduct.Value.type).group;
				switch (group.ToLower())
				{
				case "scroll":
					if (!heroConfig.IsVisibleGroup(arenaProduct.Value.configId))
					{
						flag = false;
					}
					break;
				case "hero":
				{
					HeroAdvanceStats heroAdvanceStats = heroConfig.FindHeroAdvanceStats(arenaProduct.Value.configId);
					if (!heroAdvanceStats.IsVisible())
					{
						flag = false;
					}
					break;
				}
				}
				// Availability is checked after the group tests, so a hidden or disabled product
				// is excluded either way; for example, an enabled hero product whose advance stats
				// are not visible is still dropped.
				if (!arenaProduct.Value.Enable)
				{
					flag = false;
				}
				if (flag)
				{
					list.Add(arenaProduct.Value);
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
