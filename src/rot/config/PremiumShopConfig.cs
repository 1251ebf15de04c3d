/*
 * Answers premium store queries from two tables keyed by the product id's decimal string. The list
 * queries scan all products, filter on the exact strings "Enabled" and the type names, and return
 * results sorted by ascending realMoney. The single lookups return null when nothing matches
 * instead of throwing. MapValue does nothing, so the tables are usable as soon as they are filled.
 */
using System;
using System.Collections.Generic;

namespace rot.config
{
	public class PremiumShopConfig : IConfig
	{
		public Dictionary<string, PremiumProductInfo> premiumProducts = new Dictionary<string, PremiumProductInfo>();

		public Dictionary<string, PremiumProductValueInfo> productValues = new Dictionary<string, PremiumProductValueInfo>();

		/// <summary>
		/// Availability must be exactly "Enabled"; products marked "Disabled" or any other value
		/// are left out. Equals is called on the availability field, so every product needs it set.
		/// </summary>
		public List<PremiumProductInfo> GetEnabledProducts()
		{
			List<PremiumProductInfo> list = new List<PremiumProductInfo>();
			foreach (PremiumProductInfo value in premiumProducts.Values)
			{
				if (value.availability.Equals("Enabled"))
				{
					list.Add(value);
				}
			}
			list.Sort(new PremiumProductComparer());
			return list;
		}

		/// <summary>
		/// Passing false returns every InstantGem product regardless of availability, still sorted
		/// by price.
		/// </summary>
		public List<PremiumProductInfo> GetInstantGemProducts(bool checkEnable = true)
		{
			return GetProductsByType("InstantGem", checkEnable);
		}

		public List<PremiumProductInfo> GetMonthlyGemProducts()
		{
			return GetProductsByType("MonthlyGem");
		}

		/// <summary>
		/// The id literal equals NORMAL_MONTHLY_PACKAGE_ID, and the next method's id equals
		/// PREMIUM_MONTHLY_PACKAGE_ID.
		/// </summary>
		public PremiumProductInfo GetNormalMonthlyPackageProductInfo()
		{
			return GetPremiumProductInfoById(10090031);
		}

		public PremiumProductInfo GetPremiumMonthlyPackageProductInfo()
		{
			return GetPremiumProductInfoById(10090032);
		}

		/// <summary>
		/// Keyed the same way as premiumProducts, so a product id finds its value row directly; the
		/// result is null when no row exists.
		/// </summary>
		public PremiumProductValueInfo GetValueByProductId(int id)
		{
			PremiumProductValueInfo value = null;
			productValues.TryGetValue(id.ToString(), out value);
			return value;
		}

		public PremiumProductInfo GetPremiumProductInfoById(int id)
		{
			PremiumProductInfo value = null;
			premiumProducts.TryGetValue(id.ToString(), out value);
			return value;
		}

		/// <summary>
		/// Linear scan that returns the first product whose sku matches exactly, in dictionary
		/// enumeration order, or null when none does.
		/// </summary>
		public PremiumProductInfo GetPremiumProductInfoBySku(string sku)
		{
			foreach (PremiumProductInfo value in premiumProducts.Values)
			{
				if (value.sku.Equals(sku))
				{
					return value;
				}
			}
			return null;
		}

		/// <summary>
		/// The type must match exactly. With checkEnable false the availability test is skipped
		/// through the short-circuit, so disabled products are included.
		/// </summary>
		private List<PremiumProductInfo> GetProductsByType(string type, bool checkEnable = true)
		{
			List<PremiumProductInfo> list = new List<PremiumProductInfo>();
			foreach (PremiumProductInfo value in premiumProducts.Values)
			{
				if (value.type.Equals(type) && (!checkEnable || value.availability.Equals("Enabled")))
				{
					list.Add(value);
				}
			}
			list.Sort(new PremiumProductComparer());
			return list;
		}

		public void MapValue()
		{
		}
	}
}
