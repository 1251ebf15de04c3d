/*
 * Opens event and shop screens through their own signals and reads what they display. Buttons and
 * cards are clicked through the UI camera, and the request each click sends is captured. Popup
 * runs a frame and takes the screen from the popup cache. Sent records the request count, acts,
 * runs a frame and picks out the one request of a given command. Items and BuyFirst read a shop's
 * visible rows and buy its first row through the hero confirm popup. Popups are hidden before the
 * asserts so a failure leaves no screen open.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Event and shop screens from their own signals on the started program: the slot machine's reels
// and spin, the two-of-a-kind board and flip, the Halloween shop's products, and the secret and
// crusade shops' items with a buy through its confirm.
[Collection("game")]
public class ShopEventScreenTests
{
    readonly GameServer server;
    readonly SignalManager signals = Service.Get<SignalManager>();

    public ShopEventScreenTests(GameFixture game)
    {
        server = game.server;
    }

    static T Popup<T>() where T : Component
    {
        // One frame lets the show signal's work complete before the cached popup is fetched.
        EngineLoop.RunFrame();
        return Service.Get<GameStaticData>().GetCachePopup(typeof(T)).GetComponent<T>();
    }

    GameServer.Request Sent(string cmd, Action act)
    {
        int before = server.Requests.Count;
        act();
        EngineLoop.RunFrame();
        // Returns null when the action sent no request of that command, so the asserts can tell no
        // request from a wrong one.
        return server.Requests.Skip(before).SingleOrDefault(r => r.Command == cmd);
    }

    static string[] Items(Component shop)
    {
        // Inactive children are collected and then filtered out, leaving only visible rows, each
        // as "name price", for example "Knight 30".
        return shop.GetComponentsInChildren<ShopItemView>(true).Where(v => v.gameObject.activeSelf).Select(v => v.itemName.text + " " + v.price.text).ToArray();
    }

    // A shop's first item clicked opens its confirm; the confirm's buy sends the product with its reply awaited.
    GameServer.Request BuyFirst(Component shop)
    {
        // Takes the first view among all children, including inactive ones.
        UICamera.Click(shop.GetComponentsInChildren<ShopItemView>(true)[0].gameObject);
        HeroBuyConfirmPopup confirm = UnityEngine.Object.FindObjectOfType<HeroBuyConfirmPopup>();
        return Sent("BUY_ITEM", () => UICamera.Click(confirm.buyBtn));
    }

    [Fact]
    public void TheSlotMachineShowsItsSixteenRewardsAndASpinIsSent()
    {
        signals.showSlotMachinePopupSignal.Dispatch();
        SlotMachinePopup popup = Popup<SlotMachinePopup>();
        SlotMachineItemView[] reels = popup.rouletteContainer.GetComponentsInChildren<SlotMachineItemView>(true);
        GameServer.Request spin = Sent("SLOT_MACHINE_DO_SPIN", () => UICamera.Click(popup.btnFree));
        // Clears the input block popup and hides the slot machine before the asserts run.
        signals.hideBlockInputPopupSignal.Dispatch();
        popup.Hide();
        // The available reels' ids, sorted, must be exactly 1 to 16.
        Assert.Equal(Enumerable.Range(1, 16), reels.Where(r => r.IsAvailable()).Select(r => r.GetID()).OrderBy(id => id));
        Assert.Contains(reels, r => r.GetID() == 9 && r.label.text == "1,500");
        Assert.NotNull(spin);
    }

    [Fact]
    public void TheTwoOfAKindBoardShowsTheGuestsCardsAndAFlipIsSentAfterItsConfirm()
    {
        signals.showTOAKPopupSignal.Dispatch();
        TwoOfAKindPopup popup = Popup<TwoOfAKindPopup>();
        TOAKCardView[] cards = popup.cardContainer.GetComponentsInChildren<TOAKCardView>(true);
        ConfirmPopupParameter asked = null;
        Action<ConfirmPopupParameter> listen = p => asked = p;
        signals.showConfirmPopupSignal.AddListener(listen);
        UICamera.Click(cards[1].gameObject);
        signals.showConfirmPopupSignal.RemoveListener(listen);
        // Runs the confirm callback that clicking the second card handed to the confirm popup. The
        // flip request then carries map item 2.
        GameServer.Request flip = Sent("TWO_OF_A_KIND_FLIP_CARD", () => asked.onConfirm.Execute());
        signals.hideBlockInputPopupSignal.Dispatch();
        popup.Hide();
        // All four cards still show their back sprite after the flip is sent.
        Assert.Equal(new[] { "card-bg", "card-bg", "card-bg", "card-bg" }, cards.Select(c => c.GetComponent<UISprite>().spriteName));
        Assert.Equal(2, flip.Params.GetInt("mapItemId"));
    }

    [Fact]
    public void TheHalloweenShopListsItsProducts()
    {
        GuildAccountRequestTests.Signal<rot.main.halloween.ShowHalloweenPopupSignal>().Dispatch();
        HalloweenShopPopup popup = Popup<HalloweenShopPopup>();
        string[] shown = popup.container.table.GetComponentsInChildren<HalloweenItemView>(true).Where(v => v.gameObject.activeSelf).Select(v => v.itemName.text).ToArray();
        popup.Hide();
        Assert.Equal(new[] { "Knight", "Archer" }, shown);
    }

    [Fact]
    public void TheSecretShopTheServerOpenedListsItsItemsAndABuyIsSentAfterItsConfirm()
    {
        ShopGeneralData shop = Service.Get<ShopGeneralData>();
        SFSObject notice = new SFSObject();
        // The server opens the secret shop with ids in the order 202, 201. The rows are expected
        // in that order: Archer 300, then Knight 30.
        notice.PutIntArray("secretShopProductIDs", new[] { 202, 201 });
        server.Respond("SECRET_SHOP_APPEAR", notice);
        EngineLoop.RunFrame();
        signals.showSecretShopPopupSignal.Dispatch();
        SecretShopPopup popup = Popup<SecretShopPopup>();
        bool open = popup.gameObject.activeSelf;
        string[] items = Items(popup);
        GameServer.Request buy = BuyFirst(popup);
        popup.Hide();
        // Clears the ids and open time the notice stored, so later tests do not find the secret
        // shop open.
        shop.secretShopProductIDs.Clear();
        shop.secretShopOpenTime = 0;
        Assert.True(open);
        Assert.Equal(new[] { "Archer 300", "Knight 30" }, items);
        Assert.Equal(202, buy.Params.GetInt("itemId"));
        // The buy waits on the secret shop's own response signal rather than a generic one.
        Assert.Same(signals.onSecretShopBuyRespondSignal, WaitResponseShopData.Instance.signal);
    }

    [Fact]
    public void TheCrusadeShopListsItsItemsAndABuyIsSentAfterItsConfirm()
    {
        signals.showCrusadeShopPopupSignal.Dispatch();
        CrusadeShopPopup popup = Popup<CrusadeShopPopup>();
        string[] items = Items(popup);
        GameServer.Request buy = BuyFirst(popup);
        popup.Hide();
        Assert.Equal(new[] { "Knight 50", "Archer 80" }, items);
        Assert.Equal(301, buy.Params.GetInt("itemId"));
        Assert.Same(signals.onCrusadeShopBuyRespondSignal, WaitResponseShopData.Instance.signal);
    }
}
