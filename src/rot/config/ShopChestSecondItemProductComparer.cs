/*
 * Orders second-shop chest products by ascending id.
 */
using System;
using System.Collections.Generic;

namespace rot.config
{
	public class ShopChestSecondItemProductComparer : IComparer<ShopChestSecondItemProductInfo>
	{
		public int Compare(ShopChestSecondItemProductInfo a, ShopChestSecondItemProductInfo b)
		{
			return a.id.CompareTo(b.id);
		}
	}
}
