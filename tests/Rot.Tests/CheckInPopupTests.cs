/*
 * Shows the check-in popup through its signal and checks its day rows. Days 1 and 2 are received
 * and day 1 is claimed, so day 2 is the one to claim. The test taps that row and waits until a new
 * CLAIM_CHECK_IN_GIFT request is logged. Then it closes the popup and checks the rows, labels,
 * backgrounds and mask. The user's CheckInData is swapped in and always restored in a finally
 * block.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using UnityHost;
using UnityEngine;
using Xunit;

// The daily check-in from its signal: a row a day of the shipped month, the claimed day masked, the
// next received day highlighted, and a tap on it sends its claim.
[Collection("game")]
public class CheckInPopupTests
{
    readonly GameServer server;

    public CheckInPopupTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void TheMonthIsListedAndTheReceivedDayIsClaimed()
    {
        rot.net.EventData events = Service.Get<UserData>().eventData;
        rot.net.CheckInData saved = events.checkInData;
        // Received 1 and 2, claimed 1: day 2 is the next day that can be claimed.
        events.checkInData = new rot.net.CheckInData { receivedGifts = new[] { 1, 2 }, claimedGifts = new[] { 1 } };
        try { ShowAndClaim(); } finally { events.checkInData = saved; }
    }

    void ShowAndClaim()
    {
        Service.Get<SignalManager>().showCheckInPopupSignal.Dispatch(new ShowPopupNotifyParameter(null, null));
        CheckInPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(CheckInPopup)].GetComponent<CheckInPopup>();
        // true includes inactive rows, so all 28 days are counted.
        CheckInRewardView[] days = popup.table.GetComponentsInChildren<CheckInRewardView>(true);
        int sent = server.Requests.Count(r => r.Command == "CLAIM_CHECK_IN_GIFT");
        // Index 1 is day 2, the received but unclaimed day.
        UICamera.Click(days[1].gameObject);
        // Waits, with a bound of 10, until the claim request has been logged.
        Assert.True(Host.RunUntil(() => server.Requests.Count(r => r.Command == "CLAIM_CHECK_IN_GIFT") > sent, 10));
        UICamera.Click(popup.btn_close);
        Assert.Equal(28, days.Length);
        Assert.Equal(new[] { "100 gold", "5 gems" }, days.Take(2).Select(d => d.lb_name.text));
        // Day 1 (claimed) and day 3 use bg_2; day 2, the claimable day, is highlighted with bg_3.
        Assert.Equal(new[] { "bg_2", "bg_3", "bg_2" }, days.Take(3).Select(d => d.sp_bg.spriteName));
        // Only the claimed day 1 is masked.
        Assert.True(days[0].mask.activeSelf);
        Assert.Equal(2, server.Requests.Last(r => r.Command == "CLAIM_CHECK_IN_GIFT").Params.GetInt("giftId"));
        Assert.False(popup.gameObject.activeSelf);
    }
}
