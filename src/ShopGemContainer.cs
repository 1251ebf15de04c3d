/*
 * Fills two NGUI tables with gem products from the premium shop config: instant packs use one
 * prefab and monthly tickets use another. Both lists go through AddChildrenToTable, which reuses
 * the child items already present and instantiates only the shortfall.
 */
using UnityEngine;
using System;
using drataTo.Utils.Core;
using rot.config;
using System.Collections.Generic;

public class ShopGemContainer : MonoBehaviour 
{

	public UITable instantTable;
	public UITable monthlyTable;

	void Awake () 
	{
		
	}

	public void Show() {
		PremiumShopConfig shopConfig = Service.Get<ConfigManager>().GetPremiumShopConfig();
		List<PremiumProductInfo> instants = shopConfig.GetInstantGemProducts(true);
		List<PremiumProductInfo> monthlys = shopConfig.GetMonthlyGemProducts();
		AddChildrenToTable(instantTable, instants, shopConfig, "GUIPrefabs/Shop/GemPackItem");
		AddChildrenToTable(monthlyTable, monthlys, shopConfig, "GUIPrefabs/Shop/GemTicketItem");
	}

	private void AddChildrenToTable(UITable table, List<PremiumProductInfo> itemInfos, PremiumShopConfig config, string path) {
		// Children are only ever added. With 2 children and 5 products, 3 prefabs are created;
		// surplus children stay in place and remain hidden.
		if (table.transform.childCount < itemInfos.Count) {
			DLog.Log(table.transform.childCount + "  " + itemInfos.Count);		
			GameObject gemShopItemPrefab = Resources.Load(path) as GameObject;
			int missingCount = itemInfos.Count - table.transform.childCount;
			for (int i = 0; i < missingCount; ++i) {
				NGUITools.AddChild(table.gameObject, gemShopItemPrefab);				
			}
		}

		GemShopItemView[] gemShopItems = table.GetComponentsInChildren<GemShopItemView>(true);
		for (int i = 0; i < gemShopItems.Length; ++i) {
			NGUITools.SetActive(gemShopItems[i].gameObject, false);
		}

		// Every item was deactivated above, so only the first min(items, products) are shown
		// again, each with its value looked up by product id and a 1-based position.
		for (int i = 0; i < Math.Min(gemShopItems.Length, itemInfos.Count); ++i) {
			PremiumProductInfo itemInfo = itemInfos[i];
			gemShopItems[i].Show(itemInfo, config.GetValueByProductId(itemInfo.id), i + 1);
		}
			
		table.Reposition();
	}

}
