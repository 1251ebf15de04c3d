/*
 * Checks the shop and VIP config lookups and the buy-item path against the fixture's fake server.
 * Each config test maps a small JSON table into ConfigManager and reads its results. It then
 * remaps the shipped table from Resources before any assert, so a failing test still leaves the
 * shared config as shipped. The buy test dispatches the buy signal and waits until the server's
 * request list grows.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.net.model.send;
using Sfs2X;
using UnityHost;
using UnityEngine;
using Xunit;

// The shop and VIP tables, mapped as the config download maps them, and what the shop asks of them.
[Collection("game")]
public class ShopVipConfigTests
{
    readonly GameServer server;

    public ShopVipConfigTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void BuyingAnItemKeepsTheRequestAndSendsIt()
    {
        CacheServerRequestData requests = SessionStateTests.Signal<CacheServerRequestData>();
        SendBuyItem before = requests.buyItemRequest;
        // The request count before the dispatch makes index sent the request this buy produces, so
        // the wait and the asserts ignore earlier traffic.
        int sent = server.Requests.Count;
        SendBuyItem buy = new SendBuyItem(31);
        Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(buy);
        Assert.True(Host.RunUntil(() => server.Requests.Count > sent, 10));
        SendBuyItem kept = requests.buyItemRequest;
        // The previously cached request is put back before any assert can throw.
        requests.buyItemRequest = before;
        Assert.Same(buy, kept);
        Assert.Equal("BUY_ITEM", server.Requests[sent].Command);
        Assert.Equal(31, server.Requests[sent].Params.GetInt("itemId"));
    }

    [Fact]
    public void AVipLevelIsTheHighestWhosePointsAreMet()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        configs.MapValue("SecondVipConfig", "{\"vipLevels\": {\"1\": {\"level\": 1, \"requiredPoint\": 0}, \"2\": {\"level\": 2, \"requiredPoint\": 100}, \"3\": {\"level\": 3, \"requiredPoint\": 500}}}");
        SecondVipConfig vip = configs.GetSecondVipConfig();
        // Worked cases: 250 is at least 100 but below 500, so level 2. 500 meets level 3 exactly.
        // 99 is below 100, so level 1, whose requiredPoint is 0.
        int[] levels = { vip.GetLevelByVipPoint(250), vip.GetLevelByVipPoint(500), vip.GetLevelByVipPoint(99) };
        int min = vip.GetMinVipLevel(), max = vip.GetMaxVipLevel(), required = vip.GetRequiredVipPoint(2);
        configs.MapValue("SecondVipConfig", Resources.Load<TextAsset>("Config/SecondVipConfig").text);
        Assert.Equal(new int[] { 2, 3, 1 }, levels);
        Assert.Equal(1, min);
        Assert.Equal(3, max);
        Assert.Equal(100, required);
    }

    [Fact]
    public void AnIncrementalPriceIsTheSeriesTierReachedAndItsCurrencyTheStrongestSet()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        configs.MapValue("ShopConfig", "{\"incrementalPrices\": {"
            + "\"1\": {\"id\": 1, \"series\": 1, \"purchaseCount\": [0], \"gold\": 100},"
            + "\"2\": {\"id\": 2, \"series\": 1, \"purchaseCount\": [3], \"gold\": 200, \"gem\": 20},"
            + "\"3\": {\"id\": 3, \"series\": 1, \"purchaseCount\": [6], \"gem\": 50},"
            + "\"4\": {\"id\": 4, \"series\": 2, \"purchaseCount\": [4], \"gp\": 9}}}");
        ShopConfig shop = configs.GetShopConfig();
        // Series 1 after 4 purchases has reached the tier at 3 but not the one at 6, so id 2. Id 2
        // sets both gold and gem, and gem is the price expected. With 0 purchases id 1 is reached,
        // which has gold only. Series 2 after 3 purchases is below its only tier at 4, so the
        // lookup gives null.
        ItemIncrementalPriceData fourth = shop.GetIncrementalPrice(1, 4);
        ItemIncrementalPriceData first = shop.GetIncrementalPrice(1, 0);
        ItemIncrementalPriceData none = shop.GetIncrementalPrice(2, 3);
        configs.MapValue("ShopConfig", Resources.Load<TextAsset>("Config/ShopConfig").text);
        Assert.Equal(2, fourth.id);
        Assert.Equal(PriceType.GEM, fourth.GetPriceData().priceType);
        Assert.Equal(20.0, fourth.GetPriceData().value);
        Assert.Equal(PriceType.GOLD, first.GetPriceData().priceType);
        Assert.Null(none);
    }
}
