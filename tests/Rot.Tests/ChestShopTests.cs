/*
 * Maps a small vip chest table into the ChestShop config the way a downloaded config is mapped,
 * and splits its heroes into hot and not hot. The shipped table is mapped back before the asserts
 * so later tests see the real config.
 */
using drataTo.Utils.Core;
using rot.config;
using System.Linq;
using UnityEngine;
using Xunit;

// The chest shop table, mapped as the config download maps it: the vip chest's hot heroes.
[Collection("game")]
public class ChestShopTests
{
    public ChestShopTests(GameFixture game) { }

    [Fact]
    public void VipChestHeroesAtRateOneOrLessAreHotAndOthersNot()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // Hero 11 has rate 1 and is hot. Hero 12 has rate 5 and is not hot. Item 13 is a Scroll,
        // not a Hero, so it is in neither list.
        configs.MapValue("ShopChest", "{\"vipChestItems\": {"
            + "\"1\": {\"configId\": 11, \"type\": \"Hero\", \"rate\": 1},"
            + "\"2\": {\"configId\": 12, \"type\": \"Hero\", \"rate\": 5},"
            + "\"3\": {\"configId\": 13, \"type\": \"Scroll\", \"rate\": 1}}}");
        ChestShopConfig chests = configs.GetChestShopConfig();
        // Keys are configIds as strings.
        string[] hot = chests.GetHotHeroes().Keys.ToArray();
        string[] notHot = chests.GetNotHotHeroes().Keys.ToArray();
        configs.MapValue("ShopChest", Resources.Load<TextAsset>("Config/ShopChest").text);
        Assert.Equal(new string[] { "11" }, hot);
        Assert.Equal(new string[] { "12" }, notHot);
    }
}
