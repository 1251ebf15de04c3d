/*
 * Checks the arena shop at two levels. The first test maps small ShopConfig and ShopArena JSON
 * into ConfigManager and expects only enabled products, sorted by id. It then maps the shipped
 * Resources text back so that later tests see the real tables. The other tests open the shop
 * through its signal and take it from GameStaticData's popup cache. They click rows to open each
 * product's confirm popup and check the price label or the BUY_ITEM requests that are sent.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.view;
using System.Linq;
using UnityEngine;
using Xunit;

// The arena shop's product list, from the tables as the config download maps them, and a row's
// confirm showing its price in arena points.
[Collection("game")]
public class ArenaShopTests
{
    readonly Sfs2X.GameServer server;

    public ArenaShopTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void OnlyEnabledProductsAreListedByIdOrder()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // Defines the Gold type that the three products below refer to.
        configs.MapValue("ShopConfig", "{\"types\": {\"1\": {\"name\": \"Gold\", \"group\": \"Gold\"}}}");
        // The keys are listed 3, 2, 1 and product 2 is disabled, so the expected ids 1, 3 test
        // both the filter and the sort.
        configs.MapValue("ShopArena", "{\"arenaProducts\": {"
            + "\"3\": {\"id\": 3, \"type\": \"Gold\", \"availability\": \"Enabled\"},"
            + "\"2\": {\"id\": 2, \"type\": \"Gold\", \"availability\": \"Disabled\"},"
            + "\"1\": {\"id\": 1, \"type\": \"Gold\", \"availability\": \"Enabled\"}}}");
        int[] ids = configs.GetArenaShopConfig().GetArenaProducts().Select(p => p.id).ToArray();
        // The shipped tables are restored before the asserts, so a failing assert still leaves the
        // config as other tests expect.
        configs.MapValue("ShopConfig", Resources.Load<TextAsset>("Config/ShopConfig").text);
        configs.MapValue("ShopArena", Resources.Load<TextAsset>("Config/ShopArena").text);
        Assert.Equal(new int[] { 1, 3 }, ids);
    }

    [Fact]
    public void TheCouponsConfirmShowsItsArenaPointPrice()
    {
        Service.Get<SignalManager>().showArenaShopPopupSignal.Dispatch();
        GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(ArenaShopPopup));
        // Picks the row whose name matches the localised COUPON_1_DESC text; Single throws if no
        // row or several rows match.
        ShopItemView row = popup.GetComponentsInChildren<ShopItemView>().Single(r => r.itemName.text == Localization.Get("COUPON_1_DESC"));
        UICamera.Click(row.gameObject);
        CouponBuyConfirmPopup confirm = Object.FindObjectOfType<CouponBuyConfirmPopup>();
        string price = confirm.lb_price.text;
        confirm.Hide();
        NGUITools.SetActive(popup, false);
        // The price is expected as 40 followed by the arena point icon key.
        Assert.Equal("40 " + LocalKeys.ICON_GP, price);
    }

    [Fact]
    public void EveryShippedRowShowsItsProductAndItsConfirmBuysIt()
    {
        Service.Get<SignalManager>().showArenaShopPopupSignal.Dispatch();
        GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(ArenaShopPopup));
        ShopItemView[] rows = popup.GetComponentsInChildren<ShopItemView>();
        int from = server.Requests.Count;
        // Rows 0, 1 and 2 are expected to open a hero confirm, a combine-scroll confirm and a
        // coupon confirm in turn, so the shipped table must list its products in that order.
        UICamera.Click(rows[0].gameObject);
        UICamera.Click(Object.FindObjectOfType<HeroBuyConfirmPopup>().buyBtn);
        UICamera.Click(rows[1].gameObject);
        UICamera.Click(Object.FindObjectOfType<CombineScrollBuyConfirmPopup>().buyBtn);
        UICamera.Click(rows[2].gameObject);
        UICamera.Click(Object.FindObjectOfType<CouponBuyConfirmPopup>().buyBtn);
        EngineLoop.RunFrame();
        NGUITools.SetActive(popup, false);
        // The second product is expected as scroll 1 in a quantity of 3, shown as the scroll's
        // full name plus x3.
        Assert.Equal(Utils.GetScrollFullName(1) + " x3", rows[1].itemName.text);
        Assert.All(rows, r => Assert.NotEmpty(r.itemName.text));
        // Each buy click must send one BUY_ITEM, with item ids 101, 102 and 103 in click order.
        Assert.Equal(new[] { 101, 102, 103 }, server.Requests.Skip(from).Where(r => r.Command == "BUY_ITEM").Select(r => r.Params.GetInt("itemId")));
    }
}
