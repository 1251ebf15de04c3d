/*
 * Builds a GemShopCardView by hand, with a UILabel or UISprite child for each field, and calls
 * Show with a product, its value row and an index. The object stays inactive while fields are
 * assigned, so by Unity's activation rules the card's Awake and OnEnable, if any, run only once
 * every field is set. Dispose restores the user's shop data, destroys the card and runs a frame so
 * the destroy takes effect.
 */
using System;
using drataTo.Utils.Core;
using rot.command;
using rot.config;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using UnityEngine;
using Xunit;

// A gem (IAP) shop card: the first-purchase bonus while the product was never bought, and the buy.
[Collection("game")]
public class GemShopTests : IDisposable
{
    readonly UserData user = Service.Get<UserData>();
    readonly ShopData saved;
    readonly GameObject go = new GameObject("GemShopCard");
    readonly GemShopCardView card;
    readonly PremiumProductInfo product = new PremiumProductInfo { id = 10090003, sku = "gem.pack.3", priceLocalizationKey = "PRICE_3" };

    public GemShopTests()
    {
        saved = user.shopData;
        go.SetActive(false);
        card = go.AddComponent<GemShopCardView>();
        card.lbTitle = Child<UILabel>();
        card.lbPrice = Child<UILabel>();
        card.lbBonusTitle = Child<UILabel>();
        card.lbBonus = Child<UILabel>();
        card.lbNoBonus = Child<UILabel>();
        card.icon = Child<UISprite>();
        card.buyBtn = Child<UISprite>().gameObject;
        card.hot_deal = Child<UISprite>().gameObject;
        card.guaranteeContainer = Child<UISprite>().gameObject;
        card.noBonusContainer = Child<UISprite>().gameObject;
        go.SetActive(true);
    }

    public void Dispose()
    {
        user.shopData = saved;
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
    }

    /// <summary>
    /// Makes a child object named after the component type and returns the component added to it.
    /// </summary>
    T Child<T>() where T : Component
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        return child.AddComponent<T>();
    }

    [Fact]
    public void ANeverBoughtPackShowsTheFirstPurchaseBonusAndBuysItsSku()
    {
        user.shopData = new ShopData();
        card.Show(product, new PremiumProductValueInfo { instantGem = 100, instantGemBonus = 10 }, 3);
        // The expected fraction is the first-purchase multiplier minus one, plus 0.1 for
        // instantGemBonus 10. With a multiplier of 2 that is 1.1, so 100 gems would show +110.
        float bonus = Service.Get<ConfigManager>().GetConstantConfig().eventFirstPurchaseGemMulValue - 1 + 0.1f;
        Assert.Equal("+" + Utils.NumberFormat(Mathf.RoundToInt(100 * bonus)) + LocalKeys.ICON_GEM, card.lbBonus.text);
        Assert.Equal(LocalizationText.FIRST_TIME_BONUS_TITLE, card.lbBonusTitle.text);
        Assert.True(card.hot_deal.activeSelf);
        // Index 3 selects the icon gem3.
        Assert.Equal("gem3", card.icon.spriteName);
        BuyIAPParameter bought = null;
        Action<BuyIAPParameter> listen = p => bought = p;
        Service.Get<SignalManager>().buyIAPSignal.AddListener(listen);
        UICamera.Click(card.buyBtn);
        Service.Get<SignalManager>().buyIAPSignal.RemoveListener(listen);
        Assert.Equal("gem.pack.3", bought.sku);
    }

    [Fact]
    public void ABoughtPackHasOnlyItsOwnBonusAndWithNoneShowsTheNoBonusText()
    {
        // A purchase record for 10090003 marks the product as bought, so the first-purchase bonus
        // and hot-deal mark are off.
        user.shopData = new ShopData { boughtProductDatas = new[] { new BoughtProductData { itemId = 10090003, purchasedCount = 1 } } };
        card.Show(product, new PremiumProductValueInfo { instantGem = 100 }, 1);
        Assert.Equal(LocalizationText.BONUS_TITLE, card.lbBonusTitle.text);
        Assert.False(card.hot_deal.activeSelf);
        Assert.False(card.guaranteeContainer.activeSelf);
        Assert.True(card.noBonusContainer.activeSelf);
        // With no bonus, the no-bonus label shows the localization entry keyed by the product id.
        Assert.Equal(Localization.Get("SHOP_GEM_10090003"), card.lbNoBonus.text);
    }
}
