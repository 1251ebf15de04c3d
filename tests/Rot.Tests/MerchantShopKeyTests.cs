/*
 * Tests KeyShopCardView on a card assembled by hand from child labels and sprites, kept inactive
 * until every reference is set. Each test shows a ShopMerchantProducts and clicks buy. It then
 * reads the last BUY_ITEM request that reached the fixture's server after a frame. Dispose
 * restores the feature-tracking reason captured at construction and destroys the card, running a
 * frame so Unity's deferred destroy completes.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using UnityEngine;
using Xunit;

// A merchant (key shop) card: what it shows, and a buy paid in clover or in gems.
[Collection("game")]
public class MerchantShopKeyTests : IDisposable
{
    readonly GameServer server;
    readonly GameObject go = new GameObject("KeyShopCard");
    readonly KeyShopCardView card;
    /// <summary>
    /// Captured before any test runs, because a buy overwrites currentFeatureTracking.
    /// </summary>
    readonly Reasons tracking = Service.Get<GameStaticData>().currentFeatureTracking;

    public MerchantShopKeyTests(GameFixture game)
    {
        server = game.server;
        go.SetActive(false);
        card = go.AddComponent<KeyShopCardView>();
        card.lbTitle = Child<UILabel>();
        card.lbPrice = Child<UILabel>();
        card.lbStack = Child<UILabel>();
        card.icon = Child<UISprite>();
        card.buyBtn = Child<UISprite>().gameObject;
        card.objStack = new GameObject("stack");
        card.objUnlimited = new GameObject("unlimited");
        go.SetActive(true);
    }

    public void Dispose()
    {
        Service.Get<GameStaticData>().currentFeatureTracking = tracking;
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
    }

    /// <summary>
    /// Each call makes a new child named after the type, so lbTitle, lbPrice and lbStack are three
    /// separate objects that all share the name UILabel.
    /// </summary>
    T Child<T>() where T : Component
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        return child.AddComponent<T>();
    }

    /// <summary>
    /// Only requests after index from are searched, and the last BUY_ITEM among them wins. The
    /// result is -1 when none was sent, as when the gem shop opens instead.
    /// </summary>
    int Bought(int from)
    {
        EngineLoop.RunFrame();
        GameServer.Request buy = server.Requests.Skip(from).LastOrDefault(r => r.Command == "BUY_ITEM");
        return buy == null ? -1 : buy.Params.GetInt("itemId");
    }

    [Fact]
    public void ACloverKeyIsBoughtAtOnceAndTrackedAsTheKeyItIs()
    {
        card.Show(new ShopMerchantProducts { id = 10010003, name = "KEY_X", icon = "icon_key", quantity = 5, clover = 30, maxPurchase = 3, numOfPurchaseLeft = 2 });
        // The price label is the amount followed directly by the clover sprite name: "30" +
        // "icon_clover".
        Assert.Equal("30icon_clover", card.lbPrice.text);
        Assert.Equal(string.Format(LocalizationText.TODAY_AVAILABLE, 2), card.lbStack.text);
        // Here maxPurchase and numOfPurchaseLeft are set and the stack object shows; the gem test
        // sets neither and expects objUnlimited instead.
        Assert.True(card.objStack.activeSelf);
        Assert.False(card.objUnlimited.activeSelf);
        int from = server.Requests.Count;
        UICamera.Click(card.buyBtn);
        Assert.Equal(10010003, Bought(from));
        Assert.Equal(Reasons.SHOP_MERCHANT_DUNGEON_KEY, Service.Get<GameStaticData>().currentFeatureTracking);
        // The buy leaves the item id as the cookie on WaitResponseShopData, together with the
        // merchant buy-response signal.
        Assert.Equal(10010003, WaitResponseShopData.Instance.cookie);
        Assert.Same(Service.Get<SignalManager>().sendMerchantShopBuyRespondSignal, WaitResponseShopData.Instance.signal);
    }

    [Fact]
    public void AGemPriceIsShownFirstAndBoughtOnlyWithGemsEnoughElseTheGemShopOpens()
    {
        int gems = Service.Get<UserData>().gem;
        card.Show(new ShopMerchantProducts { id = 10019999, name = "KEY_X", quantity = 1, gem = gems + 1, clover = 5 });
        // With both gem and clover set, the label shows the gem price, which here is one more than
        // the user holds.
        Assert.Equal((gems + 1) + "icon_gem", card.lbPrice.text);
        Assert.True(card.objUnlimited.activeSelf);
        bool gemShop = false;
        Action<EventDelegate> listen = e => gemShop = true;
        Service.Get<SignalManager>().showGemShopPopupSignal.AddListener(listen);
        int from = server.Requests.Count;
        UICamera.Click(card.buyBtn);
        Service.Get<SignalManager>().showGemShopPopupSignal.RemoveListener(listen);
        Assert.True(gemShop);
        // The refused click sent no BUY_ITEM. Because from is reused below, the next Bought(from)
        // also spans this click, so its last BUY_ITEM can only come from the second click.
        Assert.Equal(-1, Bought(from));

        // A gem price exactly equal to the user's gems is enough for the buy to be sent.
        card.Show(new ShopMerchantProducts { id = 10019999, name = "KEY_X", quantity = 1, gem = gems });
        UICamera.Click(card.buyBtn);
        Assert.Equal(10019999, Bought(from));
        Assert.Equal(Reasons.SHOP_MERCHANT, Service.Get<GameStaticData>().currentFeatureTracking);
    }
}
