/*
 * Lists secret shop products in a table. On each enable it maps the product ids in ShopGeneralData
 * to config entries, keeps those that pass Validate, adds ShopItem prefabs until there is one view
 * per product, hides every view and then shows one per product before repositioning. UpdateData
 * rebuilds the whole list on refresh; otherwise it only tells each view to refresh its item.
 */
using rot.config;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace rot.main.view
{
	public class SecretShopContainer : MonoBehaviour
	{
		public UITable table;

		void OnEnable()
		{
			Show();
		}

		void Show()
		{
			SecretShopConfig config = Service.Get<ConfigManager>().GetSecretShopConfig();
			System.Collections.Generic.List<ShopItemProductInfo> products = new System.Collections.Generic.List<ShopItemProductInfo>();
			System.Collections.Generic.List<int> secretShopItems = Service.Get<ShopGeneralData>().secretShopProductIDs;
			for (int i = 0; i < secretShopItems.Count; i++)
			{
				ShopItemProductInfo productInfo = config.GetSecretShopProductInfo(secretShopItems[i]);
				if(Validate(productInfo)) products.Add(productInfo);
			}
			// For example, 6 products and 4 children add 2 prefab views.
			if (table.transform.childCount < products.Count)
			{
				GameObject prefab = Resources.Load<GameObject> ("GUIPrefabs/Shop/ShopItem");
				for (int i = 0, count = products.Count - table.transform.childCount; i < count; i++)
				{
					NGUITools.AddChild (table.gameObject, prefab);
				}
			}
			ShopItemView[] views = table.GetComponentsInChildren<ShopItemView>(true);
			for (int i = 0, length = views.Length; i < length; i++)
			{
				// Hiding every view first keeps views left over from a longer earlier list out of
				// sight.
				NGUITools.SetActive (views [i].gameObject, false);
			}
			for (int i = 0, length = Mathf.Min(views.Length, products.Count); i < length; i++)
			{
				ShopItemProductInfo info = products [i];
				views [i].Show (info,Service.Get<SignalManager>().onSecretShopBuyRespondSignal);
			}

			table.Reposition ();
		}

		public void UpdateData(bool isRefresh)
		{
			if (isRefresh)
			{
				Show();
				return;
			}
			ShopItemView[] views = table.GetComponentsInChildren<ShopItemView>(true);
			for(int i = 0, length = views.Length; i < length; i++)
			{
				views[i].RefreshItem();
			}
		}

        /// <summary>
        /// Scroll products must belong to a visible group and hero products need visible advance
        /// stats; any other group passes. The group name is compared in lower case.
        /// </summary>
        private bool Validate(ShopItemProductInfo productInfo)
        {
            string group = Service.Get<ConfigManager>().GetShopConfig().GetProductTypeByName(productInfo.type).group;
            HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();
            switch (group.ToLower())
            {
                case "scroll":
                    return heroConfig.IsVisibleGroup(productInfo.configId);
                case "hero":
                    return heroConfig.FindHeroAdvanceStats(productInfo.configId).IsVisible();
                default:
                    return true;
            }
        }
	}
}
