/*
 * Builds a ShopGemContainer by hand with an instant table and a monthly table, swaps in a small
 * ShopPremium config built by Map, and calls Show to fill both tables. Rows are gathered with
 * inactive ones included and then filtered to active ones, so spare hidden rows can be counted
 * apart from shown ones. Dispose puts back the user's shop data and empties the bought monthly
 * list. It also remaps the shipped ShopPremium text from resources and runs a frame so the
 * destroyed container is gone before the next test.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.giftbox;
using rot.net;
using UnityEngine;
using Xunit;

// The gem shop's lists: a row per instant and monthly product, spare rows hidden, a running pack masked.
[Collection("game")]
public class GemListTests : IDisposable
{
    readonly UserData user = Service.Get<UserData>();
    readonly ShopData saved;
    readonly GameObject go = new GameObject("ShopGemContainer");
    readonly ShopGemContainer container;

    public GemListTests(GameFixture game)
    {
        saved = user.shopData;
        user.shopData = new ShopData();
        container = go.AddComponent<ShopGemContainer>();
        container.instantTable = new GameObject("instant").AddComponent<UITable>();
        container.monthlyTable = new GameObject("monthly").AddComponent<UITable>();
        container.instantTable.transform.parent = go.transform;
        container.monthlyTable.transform.parent = go.transform;
    }

    public void Dispose()
    {
        user.shopData = saved;
        Service.Get<GiftBoxEventTelvoDexager>().boughtMonthlyGems.Clear();
        Service.Get<ConfigManager>().MapValue("ShopPremium", Resources.Load<TextAsset>("Config/ShopPremium").text);
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
    }

    /// <summary>
    /// The instants argument is a JSON fragment of product entries ending in a comma. The monthly
    /// product 10090031 and the value rows for ids 1, 2 and 10090031 are always added after it.
    /// </summary>
    static void Map(string instants)
    {
        Service.Get<ConfigManager>().MapValue("ShopPremium", "{\"premiumProducts\": {" + instants
            + "\"10090031\": {\"id\": 10090031, \"type\": \"MonthlyGem\", \"availability\": \"Enabled\", \"sku\": \"m\", \"realMoney\": 4.99}},"
            + "\"productValues\": {\"1\": {\"id\": 1, \"instantGem\": 100}, \"2\": {\"id\": 2, \"instantGem\": 300},"
            + "\"10090031\": {\"id\": 10090031, \"dailyGem\": 10, \"duration\": 30, \"instantGem\": 50}}}");
    }

    static GemShopItemView[] Shown(UITable table)
    {
        return table.GetComponentsInChildren<GemShopItemView>(true).Where(r => r.gameObject.activeSelf).ToArray();
    }

    [Fact]
    public void EachProductGetsARowWithItsGemsAndIcon()
    {
        Map("\"1\": {\"id\": 1, \"name\": \"Gem S\", \"type\": \"InstantGem\", \"availability\": \"Enabled\", \"realMoney\": 0.99},"
          + "\"2\": {\"id\": 2, \"name\": \"Gem L\", \"type\": \"InstantGem\", \"availability\": \"Enabled\", \"realMoney\": 9.99},");
        container.Show();
        GemShopItemView[] instants = Shown(container.instantTable);
        GemShopItemView monthly = Assert.Single(Shown(container.monthlyTable));
        Assert.Equal(new[] { "icon_gem_1", "icon_gem_2" }, instants.Select(r => r.sp_icon.spriteName).ToArray());
        // Gem L's value row gives 300 instant gems, shown with the gem icon key appended.
        Assert.Equal("300" + LocalKeys.ICON_GEM, instants[1].lb_bonusGem.text);
        Assert.Equal("icon_ticket_1", monthly.sp_icon.spriteName);
        // 350 is the 50 instant gems plus 10 daily gems over 30 days: 50 + 10 × 30.
        Assert.Equal("350", monthly.lb_bonusGem.text);
    }

    [Fact]
    public void AShorterListHidesTheSpareRowAndARunningPackIsMaskedWithNoPrice()
    {
        Map("\"1\": {\"id\": 1, \"name\": \"Gem S\", \"type\": \"InstantGem\", \"availability\": \"Enabled\", \"realMoney\": 0.99},"
          + "\"2\": {\"id\": 2, \"name\": \"Gem L\", \"type\": \"InstantGem\", \"availability\": \"Enabled\", \"realMoney\": 9.99},");
        container.Show();
        // The second Show lists one instant product, so one of the two rows already built is
        // hidden rather than destroyed, which is why rows stays 2.
        Map("\"1\": {\"id\": 1, \"name\": \"Gem S\", \"type\": \"InstantGem\", \"availability\": \"Enabled\", \"realMoney\": 0.99},");
        // Recording product 10090031 as bought with 3 days left marks the monthly pack as running.
        Service.Get<GiftBoxEventTelvoDexager>().boughtMonthlyGems.Add(new BoughtMonthlyGem { productId = 10090031, remainingDays = 3 });
        container.Show();
        int rows = container.instantTable.GetComponentsInChildren<GemShopItemView>(true).Length;
        GemShopItemView monthly = Assert.Single(Shown(container.monthlyTable));
        Assert.Equal(2, rows);
        Assert.Single(Shown(container.instantTable));
        Assert.Equal(string.Empty, monthly.lb_price.text);
        Assert.True(monthly.mask.activeSelf);
    }
}
