/*
 * Shows the event hub, reads the free-gem day quantities, switches to the newbie tab and claims
 * the first gift, answers with a gold reward, then closes the popup. A second test sends a refusal
 * notice and checks the error text. The first test replaces the check-in data with gift 1 received
 * and restores it, along with the gold, in finally. ShowAndClaim collects its values and asserts
 * only after closing the popup.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// The event hub from its signal: the free-gem event's days, and on the newbie tab a row a gift day
// with the claim of the day the player has received; its reply adds the gift and marks the row, a
// refusal shows its reason.
[Collection("game")]
public class EventPopupTests
{
    readonly GameServer server;

    public EventPopupTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void TheTabsListTheirDaysAndAReceivedNewbieGiftIsClaimed()
    {
        rot.net.EventData events = Service.Get<UserData>().eventData;
        rot.net.CheckInData saved = events.checkInData;
        // Gift 1 is received and none is claimed, so only the first row offers a claim.
        events.checkInData = new rot.net.CheckInData { receivedGifts = new[] { 1 } };
        int gold = Service.Get<UserData>().gold;
        try { ShowAndClaim(); } finally { events.checkInData = saved; Service.Get<UserData>().gold = gold; }
    }

    void ShowAndClaim()
    {
        Service.Get<SignalManager>().showEventPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        EventPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(EventPopup)].GetComponent<EventPopup>();
        string[] gems = popup.GetComponentsInChildren<FreeGemEventDayView>().Select(d => d.lb_quantity.text).ToArray();
        UICamera.Click(popup.transform.Find("table/newbie").gameObject);
        EngineLoop.RunFrame();
        NewbieGiftRowView[] rows = popup.GetComponentsInChildren<NewbieGiftRowView>();
        bool[] claimable = rows.Select(r => r.btn_claim.activeSelf).ToArray();
        // The request count before the click, so the claim is the request at this index.
        int sent = server.Requests.Count;
        UICamera.Click(rows[0].btn_claim);
        Assert.True(Host.RunUntil(() => server.Requests.Count > sent, 10));
        // Gold is read after the request and before the reply, so the 200 added is measured from
        // here.
        int gold = Service.Get<UserData>().gold;
        SFSObject gift = new SFSObject();
        gift.PutUtfString("type", "Gold");
        gift.PutInt("quantity", 200);
        SFSArray result = new SFSArray();
        result.AddSFSObject(gift);
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("result", result);
        server.Respond("CLAIM_NEWBIE_GIFT", reply);
        // Waits until the reply changes gold; the asserts below check the amount.
        Host.RunUntil(() => Service.Get<UserData>().gold != gold, 10);
        bool[] marked = { rows[0].claimed.activeSelf, rows[0].btn_claim.activeSelf };
        // Closed before asserting, so the popup is hidden even if an assert fails.
        UICamera.Click(popup.btn_close);
        Assert.Equal(gold + 200, Service.Get<UserData>().gold);
        Assert.Equal(new[] { 1 }, Service.Get<UserData>().eventData.checkInData.claimedGifts);
        Assert.Equal(new[] { true, false }, marked);
        Assert.Equal(new[] { "5", "10", "15", "20", "25", "30", "35" }, gems);
        Assert.Equal(new[] { true, false, false, false, false, false, false }, claimable);
        Assert.Equal(1, server.Requests[sent].Params.GetInt("giftId"));
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void ARefusedNewbieClaimShowsTheReason()
    {
        ErrorPopupParameter shown = null;
        System.Action<ErrorPopupParameter> onError = p => shown = p;
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onError);
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", "CLAIM_NEWBIE_GIFT");
        status.PutInt("statusCode", (int)StatusCode.ALREADY_CLAIMED_GIFT);
        // No claim is made first. The status notice alone, naming the command and code, raises the
        // error popup.
        server.Respond("NOTIFY_API_STATUS", status);
        Host.RunUntil(() => shown != null, 10);
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onError);
        Assert.Equal(Localization.Get("ALREADY_CLAIMED_GIFT"), shown.content);
    }
}
