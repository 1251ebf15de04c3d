using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using UnityHost;
using Xunit;

// The event hub from its signal: the free-gem event's days, and on the newbie tab a row a gift day
// with the claim of the day the player has received.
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
        events.checkInData = new rot.net.CheckInData { receivedGifts = new[] { 1 } };
        try { ShowAndClaim(); } finally { events.checkInData = saved; }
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
        int sent = server.Requests.Count;
        UICamera.Click(rows[0].btn_claim);
        Assert.True(Host.RunUntil(() => server.Requests.Count > sent, 10));
        UICamera.Click(popup.btn_close);
        Assert.Equal(new[] { "5", "10", "15", "20", "25", "30", "35" }, gems);
        Assert.Equal(new[] { true, false, false, false, false, false, false }, claimable);
        Assert.Equal(1, server.Requests[sent].Params.GetInt("giftId"));
        Assert.False(popup.gameObject.activeSelf);
    }
}
