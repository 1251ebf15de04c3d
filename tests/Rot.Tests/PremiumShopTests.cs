/*
 * Tests the real-money product table by mapping a hand-written JSON through the same MapValue path
 * the config download uses and querying the resulting PremiumShopConfig. Each test maps Products,
 * collects its results, then calls Restore before asserting. That order reloads the bundled table
 * even when an assertion fails.
 */
using drataTo.Utils.Core;
using rot.config;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The real-money product table, mapped as the config download maps it.
[Collection("game")]
public class PremiumShopTests
{
    public PremiumShopTests(GameFixture game) { }

    static PremiumShopConfig Map(string json)
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // Replaces the premium shop entry in the shared ConfigManager, so every later reader sees
        // this table until Restore runs.
        configs.MapValue("ShopPremium", json);
        return configs.GetPremiumShopConfig();
    }

    static void Restore()
    {
        // Maps the bundled Config/ShopPremium asset back under the same key.
        Service.Get<ConfigManager>().MapValue("ShopPremium", Resources.Load<TextAsset>("Config/ShopPremium").text);
    }

    /// <summary>
    /// Products 3 ("Disabled") and 4 (lowercase "enabled") both count as not enabled, so the
    /// availability match is case-sensitive. Sorting the enabled ones by realMoney gives 2 (0.99),
    /// 10090031 (4.99), 1 (9.99).
    /// </summary>
    const string Products = "{\"premiumProducts\": {"
        + "\"10090031\": {\"id\": 10090031, \"type\": \"MonthlyGem\", \"availability\": \"Enabled\", \"sku\": \"m1\", \"realMoney\": 4.99},"
        + "\"1\": {\"id\": 1, \"type\": \"InstantGem\", \"availability\": \"Enabled\", \"sku\": \"g1\", \"realMoney\": 9.99},"
        + "\"2\": {\"id\": 2, \"type\": \"InstantGem\", \"availability\": \"Enabled\", \"sku\": \"g2\", \"realMoney\": 0.99},"
        + "\"3\": {\"id\": 3, \"type\": \"InstantGem\", \"availability\": \"Disabled\", \"sku\": \"g3\", \"realMoney\": 1.99},"
        + "\"4\": {\"id\": 4, \"type\": \"InstantGem\", \"availability\": \"enabled\", \"sku\": \"g4\", \"realMoney\": 2.99}}}";

    [Fact]
    public void EnabledProductsComeCheapestFirst()
    {
        PremiumShopConfig shop = Map(Products);
        int[] enabled = shop.GetEnabledProducts().Select(p => p.id).ToArray();
        Restore();
        Assert.Equal(new int[] { 2, 10090031, 1 }, enabled);
    }

    [Fact]
    public void TypeListsKeepOrDropDisabledProductsAsAsked()
    {
        PremiumShopConfig shop = Map(Products);
        int[] instant = shop.GetInstantGemProducts().Select(p => p.id).ToArray();
        // With false, disabled products are kept and sorted by price too: 2 (0.99), 3 (1.99), 4
        // (2.99), 1 (9.99).
        int[] all = shop.GetInstantGemProducts(false).Select(p => p.id).ToArray();
        int[] monthly = shop.GetMonthlyGemProducts().Select(p => p.id).ToArray();
        Restore();
        Assert.Equal(new int[] { 2, 1 }, instant);
        Assert.Equal(new int[] { 2, 3, 4, 1 }, all);
        Assert.Equal(new int[] { 10090031 }, monthly);
    }

    [Fact]
    public void LookupsByIdSkuAndMonthlyPackageFindTheProductOrNull()
    {
        PremiumShopConfig shop = Map(Products);
        PremiumProductInfo bySku = shop.GetPremiumProductInfoBySku("g3"), noSku = shop.GetPremiumProductInfoBySku("x");
        // The table holds one MonthlyGem product, m1. It is expected as the normal monthly
        // package, and no premium one is found, so the premium lookup returns null.
        PremiumProductInfo normal = shop.GetNormalMonthlyPackageProductInfo(), premium = shop.GetPremiumMonthlyPackageProductInfo();
        Restore();
        Assert.Equal(3, bySku.id);
        Assert.Null(noSku);
        Assert.Equal("m1", normal.sku);
        Assert.Null(premium);
    }
}
