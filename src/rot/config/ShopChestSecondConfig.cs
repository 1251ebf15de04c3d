/*
 * Serves the second chest shop's tables. The tab query keeps enabled products and sorts them by
 * id. The id lookups use the dictionary indexer and throw when a key is absent, while the bonus
 * and preview queries return null or an empty preview instead.
 */
using System;
using System.Collections.Generic;

namespace rot.config
{
	public class ShopChestSecondConfig : IConfig
	{
		public Dictionary<string, ShopChestSecondItemProductInfo> chestProducts = new Dictionary<string, ShopChestSecondItemProductInfo>();

		public Dictionary<string, ShopChestSecondBonusInfo> bonuses = new Dictionary<string, ShopChestSecondBonusInfo>();

		public Dictionary<string, ShopChestSecondGoldBundleValue> goldBundleValues = new Dictionary<string, ShopChestSecondGoldBundleValue>();

		public Dictionary<string, ShopChestSecondPreviewInfo> previews = new Dictionary<string, ShopChestSecondPreviewInfo>();

		/// <summary>
		/// Both the tab and the exact "Enabled" availability must match. Sorting uses
		/// ShopChestSecondItemProductComparer, so results come back in ascending id order.
		/// </summary>
		public ShopChestSecondItemProductInfo[] GetProductsByType(ShopChestSecondTabType tab)
		{
			List<ShopChestSecondItemProductInfo> list = new List<ShopChestSecondItemProductInfo>();
			foreach (ShopChestSecondItemProductInfo value in chestProducts.Values)
			{
				if (value.tab == tab && value.availability.Equals("Enabled"))
				{
					list.Add(value);
				}
			}
			list.Sort(new ShopChestSecondItemProductComparer());
			return list.ToArray();
		}

		/// <summary>
		/// Unlike the TryGetValue lookups, an unknown id throws KeyNotFoundException here, as does
		/// an unknown id in GetGoldBundle.
		/// </summary>
		public ShopChestSecondItemProductInfo GetProductById(int id)
		{
			return chestProducts[id.ToString()];
		}

		public ShopChestSecondGoldBundleValue GetGoldBundle(int id)
		{
			return goldBundleValues[id.ToString()];
		}

		/// <summary>
		/// Copies the values and returns the first bonus whose productId matches, or null when none
		/// does.
		/// </summary>
		public ShopChestSecondBonusInfo GetBonus(int productId)
		{
			List<ShopChestSecondBonusInfo> list = new List<ShopChestSecondBonusInfo>(bonuses.Values);
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].productId == productId)
				{
					return list[i];
				}
			}
			return null;
		}

        /// <summary>
        /// Previews are keyed by the enum member name from ToString. When none is stored, callers
        /// get a fresh preview with an empty configIds array rather than null. When one is found,
        /// the stored instance itself is returned.
        /// </summary>
        public ShopChestSecondPreviewInfo GetPreviewInfoByType(rot.net.model.ItemInfo.Type _type)
        {
            ShopChestSecondPreviewInfo result = new ShopChestSecondPreviewInfo();
            result.configIds = new int[0];
            ShopChestSecondPreviewInfo found;
            if (previews.TryGetValue(_type.ToString(), out found))
            {
                result = found;
            }
            return result;
        }

		public void MapValue()
		{
		}
	}
}
