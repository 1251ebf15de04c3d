/*
 * Holds the secret shop's products keyed by id string. The lookup returns null for an unknown id.
 */
using System.Collections.Generic;

namespace rot.config
{
	public class SecretShopConfig : IConfig
	{
		public Dictionary<string, ShopItemProductInfo> secretProducts = new Dictionary<string, ShopItemProductInfo>();

		public ShopItemProductInfo GetSecretShopProductInfo(int id)
		{
			secretProducts.TryGetValue(id.ToString(), out var value);
			return value;
		}

		public void MapValue()
		{
		}
	}
}
