/*
 * Replaces the shop type table and the arena product table with three products, then opens the
 * arena shop popup. The test checks that each product gets its own row with its price and that the
 * row with a zero purchase limit is not clickable. The finally block maps the packaged tables back
 * and hides the popup whether or not an assert fails.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// A shop's rows: each product of the table in a row of its own, with its price.
[Collection("game")]
public class ShopItemRowTests
{
    [Fact]
    public void TheArenaShopListsEveryProduct()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // A single product type, Gold, so every arena product below resolves to a known type.
        configs.MapValue("ShopConfig", "{\"types\": {\"1\": {\"name\": \"Gold\", \"group\": \"Gold\"}}}");
        configs.MapValue("ShopArena", "{\"arenaProducts\": {"
            + "\"1\": {\"id\": 1, \"type\": \"Gold\", \"availability\": \"Enabled\", \"gp\": 40, \"maxPurchase\": -1},"
            + "\"2\": {\"id\": 2, \"type\": \"Gold\", \"availability\": \"Enabled\", \"gp\": 50, \"maxPurchase\": -1},"
            + "\"3\": {\"id\": 3, \"type\": \"Gold\", \"availability\": \"Enabled\", \"gp\": 60, \"maxPurchase\": 0}}}");
        GameObject popup = null;
        try
        {
            Service.Get<SignalManager>().showArenaShopPopupSignal.Dispatch();
            popup = Service.Get<GameStaticData>().GetCachePopup(typeof(ArenaShopPopup));
            ShopItemView[] rows = popup.GetComponent<ArenaShopPopup>().table.GetComponentsInChildren<ShopItemView>();
            // Rows appear in product id order, 1 to 3, as their prices 40, 50 and 60 show.
            Assert.Equal(new[] { "40", "50", "60" }, System.Array.ConvertAll(rows, r => r.price.text));
            Assert.True(rows[1].collider.enabled);
            Assert.False(rows[2].collider.enabled);
        }
        finally
        {
            configs.MapValue("ShopConfig", Resources.Load<TextAsset>("Config/ShopConfig").text);
            configs.MapValue("ShopArena", Resources.Load<TextAsset>("Config/ShopArena").text);
            if (popup != null) NGUITools.SetActive(popup, false);
        }
    }
}
