/*
 * Fills a UITable with one shop row per crusade product from config and repositions it. This
 * happens whenever the table is enabled or refreshed with isRefresh true; otherwise existing rows
 * only refresh their state.
 */
using rot.main.telvodexager;
using UnityEngine;
using rot.config;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class CrusadeShopContainer : MonoBehaviour {

		public UITable table;
	
		void OnEnable ()
		{
			Show();
		}
	
		void Show ()
		{			
			ShopItemProductInfo[] products = Service.Get<ConfigManager>().GetCrusadeShopConfig().GetCrusadeProducts();
			// Rows are only added, never removed: with 2 rows and 5 products, 3 copies of the
			// ShopItem prefab are added.
			if (table.transform.childCount < products.Length) {
				GameObject prefab = Resources.Load<GameObject> ("GUIPrefabs/Shop/ShopItem");
				int missingCount = products.Length - table.transform.childCount;
				for (int i = 0; i < missingCount; i++) {
					NGUITools.AddChild(table.gameObject,prefab);
				}
			}
		
			// Passing true includes inactive rows; all are hidden first, so rows beyond the
			// product count stay hidden.
			ShopItemView[] items = table.GetComponentsInChildren<ShopItemView>(true);
			for (int i = 0; i < items.Length; i++) {
				NGUITools.SetActive (items [i].gameObject, false);
			}
		
			int itemCount = System.Math.Min (items.Length, products.Length);
			for (int i = 0; i < itemCount; i++) {
				ShopItemProductInfo product = products [i];
				items[i].Show(product, Service.Get<SignalManager>().onCrusadeShopBuyRespondSignal);
			}
			table.Reposition();
		}

		public void UpdateData (bool isRefresh)
		{
			if (isRefresh) {
				Show ();
			} else {
				ShopItemView[] items = table.GetComponentsInChildren<ShopItemView>(true);
				for (int i = 0; i < items.Length; i++) {
					items[i].RefreshItem();
				}
			}
		}
	}
}
