/*
 * Opens the coupon, hero and combine scroll confirm popups through their show signals with a
 * product and a response signal. The tests check the labels each popup fills, then click buy and
 * check the BUY_ITEM request. They also check the shop wait record: the response signal, and the
 * product id as its cookie. Gems are saved in the constructor and restored in Dispose, since two
 * tests set them.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using UnityEngine;
using Xunit;

// Confirming a shop buy: the popup shows the product (a scroll, what is held); a buy is sent with its reply awaited under the product id.
[Collection("game")]
public class ShopBuyConfirmTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly int savedGem;
    /// <summary>
    /// The response signal passed to each popup. Its identity is checked against the wait record
    /// after a buy.
    /// </summary>
    readonly Signal<ISFSObject> reply = new Signal<ISFSObject>();

    public ShopBuyConfirmTests(GameFixture game)
    {
        server = game.server;
        savedGem = user.gem;
    }

    public void Dispose()
    {
        user.gem = savedGem;
    }

    /// <summary>
    /// Runs one frame so the click's request goes out. Returns the single BUY_ITEM sent after index
    /// before, or null if none was sent; SingleOrDefault throws if more than one was sent.
    /// </summary>
    GameServer.Request Bought(int before)
    {
        EngineLoop.RunFrame();
        return server.Requests.Skip(before).SingleOrDefault(r => r.Command == "BUY_ITEM");
    }

    [Fact]
    public void ACouponIsShownWithItsTextAndPriceAndBoughtWithTheGemsHeld()
    {
        // Gems equal the price (30), so a gem check before sending would pass.
        user.gem = 30;
        Service.Get<SignalManager>().showCouponBuyConfirmPopupSignal.Dispatch(new ShopItemProductInfo { id = 77, configId = 1, gem = 30 }, reply);
        CouponBuyConfirmPopup popup = UnityEngine.Object.FindObjectOfType<CouponBuyConfirmPopup>();
        // The description label comes from the localized key built from the product's configId, 1.
        Assert.Equal(Localization.Get("COUPON_1_DESC"), popup.name.text);
        Assert.Equal(Utils.NumberFormat(30) + " " + LocalKeys.ICON_GEM, popup.lb_price.text);
        int before = server.Requests.Count;
        UICamera.Click(popup.buyBtn);
        Assert.Equal(77, Bought(before).Params.GetInt("itemId"));
        Assert.Same(reply, WaitResponseShopData.Instance.signal);
        Assert.Equal(77, WaitResponseShopData.Instance.cookie);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void AHeroIsBoughtWithoutAGemCheckAndShowsItsStats()
    {
        // With 0 gems against a price of 100, the buy still being sent shows the hero popup does
        // not check gems.
        user.gem = 0;
        Service.Get<SignalManager>().showHeroBuyConfirmPopupSignal.Dispatch(new ShopItemProductInfo { id = 78, configId = 1, gem = 100 }, reply);
        HeroBuyConfirmPopup popup = UnityEngine.Object.FindObjectOfType<HeroBuyConfirmPopup>();
        // Each stat label must end with its value right after a closing bracket, such as "]50" for
        // attack.
        Assert.EndsWith("]50", popup.lb_atk.text);
        Assert.EndsWith("]500", popup.lb_hp.text);
        Assert.EndsWith("]35", popup.lb_mobility.text);
        int before = server.Requests.Count;
        UICamera.Click(popup.buyBtn);
        Assert.Equal(78, Bought(before).Params.GetInt("itemId"));
        Assert.Equal(78, WaitResponseShopData.Instance.cookie);
        Assert.Equal(Reasons.SHOP_CHEST, Service.Get<GameStaticData>().currentFeatureTracking);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void AScrollShowsHowManyAreHeldAndNoneAsZero()
    {
        UserCollectData collect = Service.Get<UserCollectData>();
        ShopItemProductInfo scroll = new ShopItemProductInfo { id = 79, configId = 1, quantity = 2, gem = 10 };
        Service.Get<SignalManager>().showCombineScrollBuyConfirmPopupSignal.Dispatch(scroll, reply);
        CombineScrollBuyConfirmPopup popup = UnityEngine.Object.FindObjectOfType<CombineScrollBuyConfirmPopup>();
        // No scroll is held yet, so the held count reads 0. The name ends with the product
        // quantity as " x2".
        Assert.Equal(LocalizationText.IN_POSSESSION + "0", popup.quantity.text);
        Assert.EndsWith(" x2", popup.name.text);

        // Adds a held scroll of quantity 5 and shows the popup again with the same product. The
        // count label then reads 5, and the entry is removed before the assert.
        collect.combineScroll["s1"] = new CombineScrollCollectData { collectID = 901, ID = 1, quantity = 5 };
        Service.Get<SignalManager>().showCombineScrollBuyConfirmPopupSignal.Dispatch(scroll, reply);
        collect.combineScroll.Remove("s1");
        Assert.Equal(LocalizationText.IN_POSSESSION + "5", popup.quantity.text);
        popup.gameObject.SetActive(false);
    }
}
