/*
 * Maps small JSON tables over ShopConfig and ShopCrusade, reads the crusade product ids, then maps
 * the Config resource texts back before asserting, so the shared config is restored even when an
 * assert fails.
 */
using drataTo.Utils.Core;
using rot.config;
using System.Linq;
using UnityEngine;
using Xunit;

// The crusade shop's product list, from the tables as the config download maps them.
[Collection("game")]
public class CrusadeShopTests
{
    public CrusadeShopTests(GameFixture game) { }

    [Fact]
    public void ScrollsOfAHiddenGroupAreDroppedAndTheRestListedByIdOrder()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        configs.MapValue("ShopConfig", "{\"types\": {\"1\": {\"name\": \"Gold\", \"group\": \"Gold\"}, \"2\": {\"name\": \"Scroll\", \"group\": \"SCROLL\"}}}");
        configs.MapValue("ShopCrusade", "{\"crusadeProducts\": {"
            + "\"3\": {\"id\": 3, \"type\": \"Gold\", \"availability\": \"Enabled\"},"
            + "\"2\": {\"id\": 2, \"type\": \"Scroll\", \"configId\": 987654, \"availability\": \"Enabled\"},"
            + "\"1\": {\"id\": 1, \"type\": \"Gold\", \"availability\": \"Enabled\"}}}");
        // Products listed as 3, 2, 1 must come out as 1, 3: the Scroll product, whose type is in
        // the SCROLL group, is dropped and the rest are sorted by id.
        int[] ids = configs.GetCrusadeShopConfig().GetCrusadeProducts().Select(p => p.id).ToArray();
        configs.MapValue("ShopConfig", Resources.Load<TextAsset>("Config/ShopConfig").text);
        configs.MapValue("ShopCrusade", Resources.Load<TextAsset>("Config/ShopCrusade").text);
        Assert.Equal(new int[] { 1, 3 }, ids);
    }
}
