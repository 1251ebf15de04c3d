using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using UnityHost;
using Xunit;

// Buying slot-machine tokens from their signal: the VIP day limit and the incremental gem price of
// the shipped tables, two purchases priced one by one, and the buy sends the token product.
[Collection("game")]
public class SlotMachineTokenTests
{
    readonly GameServer server;

    public SlotMachineTokenTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void TwoPurchasesArePricedAndTheFirstIsSent()
    {
        Service.Get<SignalManager>().showBuySlotMachineTokenPopupSignal.Dispatch();
        BuySlotMachineTokenPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(BuySlotMachineTokenPopup)].GetComponent<BuySlotMachineTokenPopup>();
        string available = popup.lbAvailable.text;
        UICamera.Click(popup.btnPlus);
        string cost = popup.lbCost.text;
        string amount = popup.lbAmount.text;
        int sent = server.Requests.Count(r => r.Command == "BUY_ITEM");
        UICamera.Click(popup.btnBuy);
        Assert.True(Host.RunUntil(() => server.Requests.Count(r => r.Command == "BUY_ITEM") > sent, 10));
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
        UICamera.Click(popup.btnClose);
        Assert.Equal("5/5 left today", available);
        Assert.Equal("20 gems", cost);
        Assert.Equal("10", amount);
        Assert.Equal(80001, server.Requests.Last(r => r.Command == "BUY_ITEM").Params.GetInt("itemId"));
    }
}
