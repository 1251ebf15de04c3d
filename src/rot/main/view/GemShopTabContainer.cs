/*
 * Fills the gem shop tab's table with one card per instant gem product, creating any missing cards
 * from a prefab. itemViews is collected after new cards are added and is reused by later Show
 * calls. Cards receive 1-based indices for their icons.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

namespace rot.main.view
{
public class GemShopTabContainer : NewShopTabContainer
{
    private GemShopCardView[] itemViews;

    public override void Show()
    {
        PremiumShopConfig shopConfig = Service.Get<ConfigManager>().GetPremiumShopConfig();
        List<PremiumProductInfo> itemConfigs = shopConfig.GetInstantGemProducts(true);
        AddChildrenToTable(container, itemConfigs, shopConfig, "GUIPrefabs/Shop/GemShopCardView");
    }

    private void AddChildrenToTable(UITable table, List<PremiumProductInfo> itemInfos, PremiumShopConfig config, string path)
    {
        // This only adds cards when there are too few; extra children from earlier calls are left
        // as they are.
        if (table.transform.childCount < itemInfos.Count)
        {
            GameObject prefab = Resources.Load<GameObject>(path);
            int diff = itemInfos.Count - table.transform.childCount;
            for (int i = 0; i < diff; i++)
            {
                NGUITools.AddChild(table.gameObject, prefab);
            }

            itemViews = table.GetComponentsInChildren<GemShopCardView>(true);
        }

        for (int i = 0; i < itemInfos.Count; i++)
        {
            PremiumProductInfo itemInfo = itemInfos[i];
            itemViews[i].Show(itemInfo, config.GetValueByProductId(itemInfo.id), i + 1);
        }

        // The table is repositioned after every card is shown, so the layout uses the final set.
        table.Reposition();
    }
}
}
