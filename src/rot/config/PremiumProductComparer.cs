/*
 * Orders premium products by ascending realMoney price.
 */
using System;
using System.Collections.Generic;

namespace rot.config
{
	public class PremiumProductComparer : IComparer<PremiumProductInfo>
	{
		public int Compare(PremiumProductInfo a, PremiumProductInfo b)
		{
			return a.realMoney.CompareTo(b.realMoney);
		}
	}
}
