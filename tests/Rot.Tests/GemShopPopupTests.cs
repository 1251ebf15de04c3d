/*
 * Opens the gem shop through its signal and reads the cached popup's active rows, built from the
 * shipped premium table. It then clicks the second instant pack and closes the popup. The user's
 * gem count must be unchanged after the buy, and the close button must hide the popup.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// The gem shop from its signal: the shipped premium table's instant packs and monthly tickets, a pack
// bought up to the billing stand-in, which answers unpaid (no gems come).
[Collection("game")]
public class GemShopPopupTests
{
    public GemShopPopupTests(GameFixture game) { }

    [Fact]
    public void TheShopListsThePremiumPacksAndABuyReachesTheStoreUnpaid()
    {
        Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
        GemShopPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(GemShopPopup)].GetComponent<GemShopPopup>();
        GemShopItemView[] instants = popup.container.instantTable.GetComponentsInChildren<GemShopItemView>(true).Where(v => v.gameObject.activeSelf).ToArray();
        GemShopItemView[] monthlys = popup.container.monthlyTable.GetComponentsInChildren<GemShopItemView>(true).Where(v => v.gameObject.activeSelf).ToArray();
        // The payment service comes from the main context's binder. Its payment model lists the
        // skus it was asked for, so the clicked pack's gem.pack.2 can be read back.
        IPaymentService store = ((MVCSContext)GameObject.Find("MainBoostrap").GetComponent<rot.main.MainBoostrap>().context).injectionBinder.GetInstance<IPaymentService>();
        int gem = Service.Get<UserData>().gem;
        UICamera.Click(instants[1].gameObject);
        EngineLoop.RunFrame();
        UICamera.Click(popup.btn_close);
        Assert.Equal(new[] { "60 " + LocalKeys.ICON_GEM, "330 " + LocalKeys.ICON_GEM }, instants.Select(v => v.lb_itemName.text));
        Assert.Equal(new[] { "60" + LocalKeys.ICON_GEM, "330" + LocalKeys.ICON_GEM }, instants.Select(v => v.lb_bonusGem.text));
        Assert.Equal(new[] { "350", "3000" }, monthlys.Select(v => v.lb_bonusGem.text));
        Assert.Equal("gem.pack.2", store.GetPaymentModel().requestedItems.Last());
        Assert.Equal(gem, Service.Get<UserData>().gem);
        Assert.False(popup.gameObject.activeSelf);
    }
}
