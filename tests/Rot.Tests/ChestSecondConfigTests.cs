using drataTo.Utils.Core;
using rot.config;
using UnityEngine;
using Xunit;

// The second chest shop and secret shop tables, mapped as the config download maps them.
[Collection("game")]
public class ChestSecondConfigTests
{
    readonly ConfigManager configs = Service.Get<ConfigManager>();

    [Fact]
    public void ATabListsItsEnabledProductsById()
    {
        configs.MapValue("ShopChestSecond", "{\"chestProducts\": {"
            + "\"3\": {\"id\": 3, \"tab\": 0, \"availability\": \"Enabled\"},"
            + "\"1\": {\"id\": 1, \"tab\": 0, \"availability\": \"Enabled\"},"
            + "\"2\": {\"id\": 2, \"tab\": 0, \"availability\": \"Disabled\"},"
            + "\"4\": {\"id\": 4, \"tab\": 1, \"availability\": \"Enabled\"}},"
            + "\"bonuses\": {\"9\": {\"id\": 9, \"productId\": 3, \"type\": \"gem\"}}}");
        ShopChestSecondConfig config = configs.GetShopChestSecondConfig();
        ShopChestSecondItemProductInfo[] heroes = config.GetProductsByType(ShopChestSecondTabType.HERO);
        ShopChestSecondItemProductInfo[] equipment = config.GetProductsByType(ShopChestSecondTabType.EQUIPMENT);
        ShopChestSecondBonusInfo bonus = config.GetBonus(3), none = config.GetBonus(1);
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
        ShopItemProductInfo known = config.GetSecretShopProductInfo(5), unknown = config.GetSecretShopProductInfo(6);
        configs.MapValue("ShopSecret", Resources.Load<TextAsset>("Config/ShopSecret").text);
        Assert.Equal(40, known.gem);
        Assert.Null(unknown);
    }
}
