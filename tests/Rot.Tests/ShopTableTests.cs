/*
 * Maps small JSON tables into the shop configs with MapValue, as the config download does. Each
 * test queries the lookups and maps the packaged table back from resources before asserting, so
 * later tests see the real data. The cases covered are tab filtering and id ordering, bonus lookup
 * by product, lookups by id and by exact name, picking a product by type, and the null or
 * exception returned for a missing row.
 */
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;
using Xunit;

// The shop tables (shared, second chest shop, secret shop), mapped as the config download maps them, and their lookups.
[Collection("game")]
public class ShopTableTests
{
    readonly ConfigManager configs = Service.Get<ConfigManager>();

    [Fact]
    public void ATabListsItsEnabledProductsById()
    {
        // Products 3 and 1 are enabled on tab 0, product 2 is disabled on tab 0, and product 4 is
        // on tab 1. Bonus 9 belongs to product 3.
        configs.MapValue("ShopChestSecond", "{\"chestProducts\": {"
            + "\"3\": {\"id\": 3, \"tab\": 0, \"availability\": \"Enabled\"},"
            + "\"1\": {\"id\": 1, \"tab\": 0, \"availability\": \"Enabled\"},"
            + "\"2\": {\"id\": 2, \"tab\": 0, \"availability\": \"Disabled\"},"
            + "\"4\": {\"id\": 4, \"tab\": 1, \"availability\": \"Enabled\"}},"
            + "\"bonuses\": {\"9\": {\"id\": 9, \"productId\": 3, \"type\": \"gem\"}}}");
        ShopChestSecondConfig config = configs.GetShopChestSecondConfig();
        // Tab 0 is read as heroes. The result [1, 3] drops disabled product 2 and sorts by id,
        // although 3 comes first in the JSON.
        ShopChestSecondItemProductInfo[] heroes = config.GetProductsByType(ShopChestSecondTabType.HERO);
        ShopChestSecondItemProductInfo[] equipment = config.GetProductsByType(ShopChestSecondTabType.EQUIPMENT);
        // A bonus is looked up by the product it belongs to. Product 3 finds bonus 9 and product 1
        // finds none.
        ShopChestSecondBonusInfo bonus = config.GetBonus(3), none = config.GetBonus(1);
        // There is no preview table in this JSON, so Gold has zero preview config ids.
        int previews = config.GetPreviewInfoByType(rot.net.model.ItemInfo.Type.Gold).configIds.Length;
        configs.MapValue("ShopChestSecond", Resources.Load<TextAsset>("Config/ShopChestSecond").text);
        Assert.Equal(new[] { 1, 3 }, System.Array.ConvertAll(heroes, p => p.id));
        Assert.Equal(4, Assert.Single(equipment).id);
        Assert.Equal(9, bonus.id);
        Assert.Null(none);
        Assert.Equal(0, previews);
    }

    [Fact]
    public void ASecretShopProductIsFoundByIdAndAnUnknownOneIsNull()
    {
        configs.MapValue("ShopSecret", "{\"secretProducts\": {\"5\": {\"id\": 5, \"gem\": 40}}}");
        SecretShopConfig config = configs.GetSecretShopConfig();
        // Id 5 is in the table; id 6 is not, and looking it up returns null rather than throwing.
        ShopItemProductInfo known = config.GetSecretShopProductInfo(5), unknown = config.GetSecretShopProductInfo(6);
        configs.MapValue("ShopSecret", Resources.Load<TextAsset>("Config/ShopSecret").text);
        Assert.Equal(40, known.gem);
        Assert.Null(unknown);
    }

    [Fact]
    public void TheSharedShopLookupsMatchExactlyAndAnAbsentRowIsNullOrAnError()
    {
        // Two reset products of different types. The secret shop reset lookup must pick the
        // SecretReset one, which costs 20 gems.
        configs.MapValue("ShopConfig", "{\"types\": {\"1\": {\"name\": \"Hero\"}},"
            + "\"resetProducts\": {\"1\": {\"id\": 1, \"type\": \"Recharge\"}, \"2\": {\"id\": 2, \"type\": \"SecretReset\", \"gem\": 20}},"
            + "\"luckyCoinProducts\": {\"3\": {\"id\": 3, \"type\": \"SlotMachineLuckyCoin\"}},"
            + "\"freeTrials\": {\"4\": {\"id\": 4, \"resetTime\": 24}},"
            + "\"streaks\": {\"5\": {\"id\": 5, \"discountPercent\": 10}}}");
        ShopConfig shop = configs.GetShopConfig();
        // Name lookup is case-sensitive: "Hero" returns the type object itself, and "hero" returns
        // null.
        ShopProductType hero = shop.GetProductTypeByName("Hero"), lower = shop.GetProductTypeByName("hero");
        int reset = shop.GetSecretShopResetInfo().gem, token = shop.GetSlotMachineTokenInfo().id;
        ShopFreeTrialInfo trial = shop.GetShopFreeTrialInfo(4), noTrial = shop.GetShopFreeTrialInfo(9);
        int discount = shop.GetBuyStreakInfo(5).discountPercent;
        // A missing free trial returns null, but a missing streak id throws KeyNotFoundException,
        // as the asserts record.
        System.Exception noStreak = Record.Exception(() => shop.GetBuyStreakInfo(9));
        // An empty object gives a table with no rows, so the reset and token lookups return null.
        configs.MapValue("ShopConfig", "{}");
        ShopConfig empty = configs.GetShopConfig();
        ResetProductInfo noReset = empty.GetSecretShopResetInfo();
        LuckyCoinProductInfo noToken = empty.GetSlotMachineTokenInfo();
        configs.MapValue("ShopConfig", Resources.Load<TextAsset>("Config/ShopConfig").text);
        Assert.Same(shop.types["1"], hero);
        Assert.Null(lower);
        Assert.Equal(20, reset);
        Assert.Equal(3, token);
        Assert.Equal(24, trial.resetTime);
        Assert.Null(noTrial);
        Assert.Equal(10, discount);
        Assert.IsType<System.Collections.Generic.KeyNotFoundException>(noStreak);
        Assert.Null(noReset);
        Assert.Null(noToken);
    }
}
