/*
 * Builds a MerchantRowView on one GameObject with its labels, icons and buy button, then shows a
 * MerchantInfos at index 0. The test sets the user's gems equal to the price and dispatches the
 * buy button's click signal. After a frame it expects exactly one BUY_ITEM request for the item,
 * plus the wait-response cookie, signal and tracking reason. Dispose restores the gem count taken
 * in the constructor and destroys the row, running a frame so the destroy completes.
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

// Buying from the merchant list: a row shows its item; a buy is sent and its reply awaited by item.
[Collection("game")]
public class MerchantShopTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly int savedGem;
    readonly GameObject row = new GameObject("MerchantRow");

    public MerchantShopTests(GameFixture game)
    {
        server = game.server;
        savedGem = user.gem;
    }

    public void Dispose()
    {
        user.gem = savedGem;
        UnityEngine.Object.Destroy(row);
        EngineLoop.RunFrame();
    }

    MerchantRowView Row(MerchantInfos item)
    {
        // The row is inactive while components are added and references assigned; Show runs only
        // after it is active again.
        row.SetActive(false);
        MerchantRowView view = row.AddComponent<MerchantRowView>();
        view.iconSprite = row.AddComponent<UISprite>();
        view.itemName = new GameObject("name").AddComponent<UILabel>();
        view.itemDescription = new GameObject("desc").AddComponent<UILabel>();
        view.numOfPurchaseLeft = new GameObject("left").AddComponent<UILabel>();
        view.price = new GameObject("price").AddComponent<UILabel>();
        view.goldIcon = new GameObject("gold").AddComponent<UISprite>();
        view.gemIcon = new GameObject("gem").AddComponent<UISprite>();
        view.buyButton = new GameObject("buy").AddComponent<ButtonView>();
        row.SetActive(true);
        view.Show(item, 0);
        return view;
    }

    [Fact]
    public void AGemItemIsBoughtWhenTheGemsSufficeAndTheReplyIsAwaitedByItem()
    {
        // 50 gems against a gemPrice of 50 is exactly enough.
        user.gem = 50;
        MerchantRowView view = Row(new MerchantInfos { itemId = MerchantInfos.DUNGEON_KEY, itemName = "Keys", gemPrice = 50, numOfPurchaseLeft = 2 });
        Assert.Equal("3", view.iconSprite.spriteName);
        Assert.Equal("2", view.numOfPurchaseLeft.text);
        // With only a gem price set, the gem icon shows and the gold icon is hidden.
        Assert.True(view.gemIcon.gameObject.activeSelf);
        Assert.False(view.goldIcon.gameObject.activeSelf);
        int before = server.Requests.Count;
        view.buyButton.clickSignal.Dispatch();
        EngineLoop.RunFrame();
        // Single fails if the click sent no BUY_ITEM or more than one after the recorded count.
        Assert.Equal(MerchantInfos.DUNGEON_KEY, server.Requests.Skip(before).Single(r => r.Command == "BUY_ITEM").Params.GetInt("itemId"));
        Assert.Same(Service.Get<SignalManager>().sendMerchantShopBuyRespondSignal, WaitResponseShopData.Instance.signal);
        Assert.Equal(MerchantInfos.DUNGEON_KEY, WaitResponseShopData.Instance.cookie);
        Assert.Equal(Reasons.SHOP_MERCHANT_DUNGEON_KEY, Service.Get<GameStaticData>().currentFeatureTracking);
    }
}
