using drataTo.Utils.Core;
using rot.config;
using System.Linq;
using UnityEngine;
using Xunit;

// The arena shop's product list, from the tables as the config download maps them.
[Collection("game")]
public class ArenaShopTests
{
    public ArenaShopTests(GameFixture game) { }

    [Fact]
    public void OnlyEnabledProductsAreListedByIdOrder()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        configs.MapValue("ShopConfig", "{\"types\": {\"1\": {\"name\": \"Gold\", \"group\": \"Gold\"}}}");
        configs.MapValue("ShopArena", "{\"arenaProducts\": {"
            + "\"3\": {\"id\": 3, \"type\": \"Gold\", \"availability\": \"Enabled\"},"
            + "\"2\": {\"id\": 2, \"type\": \"Gold\", \"availability\": \"Disabled\"},"
            + "\"1\": {\"id\": 1, \"type\": \"Gold\", \"availability\": \"Enabled\"}}}");
        int[] ids = configs.GetArenaShopConfig().GetArenaProducts().Select(p => p.id).ToArray();
        configs.MapValue("ShopConfig", Resources.Load<TextAsset>("Config/ShopConfig").text);
        configs.MapValue("ShopArena", Resources.Load<TextAsset>("Config/ShopArena").text);
        Assert.Equal(new int[] { 1, 3 }, ids);
    }
}
