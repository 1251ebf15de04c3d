/*
 * Fills the special shop tab's table with one card per configured special product, creating only
 * the cards that are missing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.config;
using drataTo.Utils.Core;

namespace rot.main.view {
	public class SpecialShopTabContainer : NewShopTabContainer {
		private SpecialShopCardView[] cardViews;
		
		public override void Show() {
			ShopSpecialProductInfo[] products = Service.Get<ConfigManager>().GetShopSpecialConfig().GetProducts();
			this.AddChildrenToTable(container, products, "GUIPrefabs/Shop/SpecialShopCardView");
		}

		private void AddChildrenToTable(UITable table, ShopSpecialProductInfo[] products, string path) {
			if (table.transform.childCount < products.Length) {
				GameObject newGO = Resources.Load(path) as GameObject;
				int missingCount = products.Length - table.transform.childCount;
				for (int i = 0; i < missingCount; ++i) {
					NGUITools.AddChild(table.gameObject, newGO);				
				}
				
				// cardViews is collected only when cards are added, and it includes inactive cards
				// because Show may have hidden them; card i shows product i.
				this.cardViews = table.GetComponentsInChildren<SpecialShopCardView>(true);
			}

			for (int i = 0; i < products.Length; ++i) {
				ShopSpecialProductInfo productInfo = products[i];
				this.cardViews[i].Show(productInfo);
			}
				
			table.Reposition();
		}

	}
}
