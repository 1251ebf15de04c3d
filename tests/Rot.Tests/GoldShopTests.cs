/*
 * Builds a GoldShopCardView by hand, with a child component for each field. It adds two gold
 * bundle rows to the shared chest config: 70001 with a bonus and 70002 without. Dispose removes
 * both rows and restores the feature tracking reason, which a buy overwrites. A buy is checked by
 * the BUY_ITEM request it sends and by WaitResponseShopData holding the gold shop's reply signal.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using UnityEngine;
using Xunit;

// A gold bundle card: its gold and bonus from the bundle table, and a buy waiting for the gold shop's reply.
[Collection("game")]
public class GoldShopTests : IDisposable
{
    readonly GameServer server;
    readonly GameObject go = new GameObject("GoldShopCard");
    readonly GoldShopCardView card;
    readonly ShopChestSecondConfig config = Service.Get<ConfigManager>().GetShopChestSecondConfig();
    readonly Reasons tracking = Service.Get<GameStaticData>().currentFeatureTracking;

    public GoldShopTests(GameFixture game)
    {
        server = game.server;
        go.SetActive(false);
        card = go.AddComponent<GoldShopCardView>();
        card.lbTitle = Child<UILabel>();
        card.lbPrice = Child<UILabel>();
        card.lbBonusTitle = Child<UILabel>();
        card.lbBonus = Child<UILabel>();
        card.lbNoBonus = Child<UILabel>();
        card.icon = Child<UISprite>();
        card.buyBtn = Child<UISprite>().gameObject;
        card.objBonus = Child<UISprite>().gameObject;
        card.noBonusContainer = Child<UISprite>().gameObject;
        go.SetActive(true);
        config.goldBundleValues["70001"] = new ShopChestSecondGoldBundleValue { id = 70001, baseGold = 1000, bonus = 15 };
        config.goldBundleValues["70002"] = new ShopChestSecondGoldBundleValue { id = 70002, baseGold = 500 };
    }

    public void Dispose()
    {
        config.goldBundleValues.Remove("70001");
        config.goldBundleValues.Remove("70002");
        Service.Get<GameStaticData>().currentFeatureTracking = tracking;
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
    }

    T Child<T>() where T : Component
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        return child.AddComponent<T>();
    }

    [Fact]
    public void ABundleShowsItsGoldAndBonusAndIsBoughtForTheGoldShopsReply()
    {
        card.Show(new ShopChestSecondItemProductInfo { id = 70001, gem = 30 }, 0);
        // Bonus 15 on 1000 base gold is 15%, so 150 gold, shown as +150 with the gold icon key.
        Assert.Equal("+" + Utils.NumberFormat(150) + LocalKeys.ICON_GOLD, card.lbBonus.text);
        // The price is the product's 30 gems followed by the literal sprite name icon_gem.
        Assert.Equal(Utils.NumberFormat(30) + "icon_gem", card.lbPrice.text);
        // Index 0 gives the icon gold1.
        Assert.Equal("gold1", card.icon.spriteName);
        Assert.True(card.objBonus.activeSelf);
        Assert.False(card.noBonusContainer.activeSelf);
        // Requests from before the click are skipped, so an older BUY_ITEM cannot match.
        int from = server.Requests.Count;
        UICamera.Click(card.buyBtn);
        EngineLoop.RunFrame();
        Assert.Equal(70001, server.Requests.Skip(from).Last(r => r.Command == "BUY_ITEM").Params.GetInt("itemId"));
        Assert.Same(Service.Get<SignalManager>().onGoldShopBuyRespondSignal, WaitResponseShopData.Instance.signal);
        // The buy sets the tracking reason to the gold mountain merchant, which Dispose undoes.
        Assert.Equal(Reasons.SHOP_MERCHANT_GOLD_MOUNTAIN, Service.Get<GameStaticData>().currentFeatureTracking);
    }

    [Fact]
    public void ABundleWithoutBonusShowsTheNoBonusText()
    {
        card.Show(new ShopChestSecondItemProductInfo { id = 70002, gem = 10 }, 1);
        Assert.False(card.objBonus.activeSelf);
        Assert.True(card.noBonusContainer.activeSelf);
        Assert.Equal(Localization.Get("SHOP_GOLD_70002"), card.lbNoBonus.text);
    }
}
